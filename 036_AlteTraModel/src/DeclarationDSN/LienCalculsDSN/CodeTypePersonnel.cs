/*
 * Describes one DUCS code, read either from an XML element or from an IFormatCodeDUCS, and turns
 * payslip rubric values into rate, base-amount and contribution-amount figures for each descriptif
 * index. The XML constructor reads the attributes, then walks the child elements recursively. Each
 * "bas" block gets its own flag entry in TypeCode, and those flags later choose which
 * ValeursBulletinRubrique values are summed and whether they are negated. Unrecognised format,
 * complement and type codes are appended once to caller-supplied lists, so one set of lists can
 * gather them across many instances. For transport entries, the deplafonnee state comes from a
 * field set by the last amount computation, so call order matters.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using AlteTra.Model.PlanPaie;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDUCS;

// ReSharper disable CheckNamespace
namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
    // ReSharper restore CheckNamespace
{
    internal class CodeTypePersonnel
    {
        /// <summary>
        /// The three lists belong to the caller and only ever grow. The steps run in this order:
        /// date, code, format codes, then the descriptif walk that fills Libelle and TypeCode.
        /// </summary>
        public CodeTypePersonnel(XmlElement element, List<String> codesFormat, List<String> codesFormatComplement, List<String> codesType)
        {
            // An XML-built instance has no IFormatCodeDUCS to take an id from, so the id is
            // Guid.Empty.
            IdFormatCodeDucs = Guid.Empty;

            _setDateEffetFromXml(element);
            _setCodeFromXml(element);
            _setFormatFromXml(element, codesFormat);
            _setFormatComplementFromXml(element, codesFormatComplement);

            // Starts at -1 so that the first "bas" block met by _litDescriptif raises it to 0. A
            // "ligne" found before any "bas" would index TypeCode at -1 and throw.
            int indice = -1;
            _litDescriptif(element, codesType, ref indice);
        }

        /// <summary>
        /// Fills the id, Code and Libelle from the given object. TypeCode receives no entries on
        /// this path.
        /// </summary>
        public CodeTypePersonnel(IFormatCodeDUCS formatCodeDucs)
        {
            IdFormatCodeDucs = formatCodeDucs.InstanceId;
            _setCodeFromEsp(formatCodeDucs);
            _setFormatFromEsp(formatCodeDucs);
            _setFormatComplementFromEsp(formatCodeDucs);
            _setLibelleFromEsp(formatCodeDucs);
        }

        public String Code { get; private set; }

        private void _setCodeFromXml(XmlElement element)
        {
            Code = element.GetAttribute("code");
        }

        private void _setCodeFromEsp(IFormatCodeDUCS formatCodeDucs)
        {
            Code = formatCodeDucs.Code;
        }

        public String Libelle { get; private set; }

        private void _setLibelleFromXml(XmlElement element)
        {
            // InnerText joins the text of all descendants. If several "lib" elements are read, the
            // last one wins.
            Libelle = element.InnerText;
        }

        private void _setLibelleFromEsp(IFormatCodeDUCS formatCodeDucs)
        {
            Libelle = formatCodeDucs.Libelle;
        }

        public DateTime DateEffet { get; private set; }

        private void _setDateEffetFromXml(XmlElement element)
        {
            DateEffet = DecodeDateEffet(element.GetAttribute("dtef"));
        }

        private DateTime DecodeDateEffet(string dateEffet)
        {
            // ParseExact throws FormatException when the text does not match the yyyyMMdd pattern,
            // so a malformed "dtef" makes the XML constructor fail. The null provider means the
            // current culture is used.
            DateTime? date = DateTime.ParseExact(dateEffet, "yyyyMMdd", null);
            if (date != null) return date.Value;

            return DateTime.MinValue;
        }

        public FormatEnum Format { get; private set; }

        private void _setFormatFromXml(XmlElement element, List<String> codesFormat)
        {
            var format = element.GetAttribute("fmtco");
            // Four codes map to enum values. Any other code leaves Format at its current value and
            // is recorded for the caller.
            switch (format)
            {
                case "000":
                    Format = FormatEnum.Aucun;
                    return;
                case "DED":
                    Format = FormatEnum.Deduction;
                    return;
                case "EXO":
                    Format = FormatEnum.Exoneration;
                    return;
                case "BFI":
                    Format = FormatEnum.BFI;
                    return;
                default:
                    // Checking Contains before Add keeps each unrecognised code only once in the
                    // shared list.
                    if (!codesFormat.Contains(format))
                    {
                        codesFormat.Add(format);
                    }
                    return;
            }
        }

        private void _setFormatFromEsp(IFormatCodeDUCS formatCodeDucs) { }

        public FormatComplementEnum FormatComplement { get; private set; }

        private void _setFormatComplementFromXml(XmlElement element, List<String> codesFormatComplement)
        {
            var format = element.GetAttribute("fmtcp");
            // Same scheme as the format switch, applied to the "fmtcp" attribute and the
            // complement list.
            switch (format)
            {
                case "0000":
                    FormatComplement = FormatComplementEnum.Aucun;
                    return;
                case "COMM":
                    FormatComplement = FormatComplementEnum.Commune;
                    return;
                case "RISQ":
                    FormatComplement = FormatComplementEnum.Risque;
                    return;
                case "NBRE":
                    FormatComplement = FormatComplementEnum.Nombre;
                    return;
                default:
                    if (!codesFormatComplement.Contains(format))
                    {
                        codesFormatComplement.Add(format);
                    }
                    return;
            }
        }

        private void _setFormatComplementFromEsp(IFormatCodeDUCS formatCodeDucs) { }

        /// <summary>
        /// Holds one flag set per "bas" block, in reading order. Several "ligne" elements in the
        /// same block OR their flags into one entry.
        /// </summary>
        public List<TypeCodeEnum> TypeCode { get; } = new List<TypeCodeEnum>();

        private bool _estTauxAT(int indice)
        {
            return (TypeCode[indice] & TypeCodeEnum.TauxAT) == TypeCodeEnum.TauxAT;
        }

        private bool _estTransport(int indice)
        {
            // The Taux flag is what marks an entry as transport throughout this class.
            return (TypeCode[indice] & TypeCodeEnum.Taux) == TypeCodeEnum.Taux;
        }

        public bool EstTransport()
        {
            // Returns true as soon as one entry has Taux, and false when the list is empty.
            for (var indice = 0; indice < TypeCode.Count; indice++)
            {
                if (_estTransport(indice))
                {
                    return true;
                }
            }

            return false;
        }

        public bool GetAfficherTaux(int indice)
        {
            if (_estTauxAT(indice))
            {
                // && binds tighter than ||. For TauxAT|Plafonne without Taux, _estDeplafonnee is
                // false but the right side is true, so the result is true. For TauxAT|Taux, the
                // result equals _estDeplafonneeTransport.
                return (_estDeplafonnee(indice) || !_estTransport(indice) && (TypeCode[indice] & TypeCodeEnum.Plafonne) == TypeCodeEnum.Plafonne);
            }
            else if (_estTransport(indice))
            {
                return true;
            }
            return false;
        }

        private void _setTypeCodeFromXml(XmlElement element, List<string> codesType, int indice)
        {
            // At most one entry is added here, so indice must be the last existing index or the
            // next one.
            if (TypeCode.Count <= indice)
            {
                TypeCode.Add(TypeCodeEnum.NonRenseigne);
            }

            var type = element.GetAttribute("tpcode");
            switch (type)
            {
                case "A":
                    TypeCode[indice] |= TypeCodeEnum.TauxAT;
                    break;
                case "D":
                    TypeCode[indice] |= TypeCodeEnum.Deplafonne;
                    break;
                case "P":
                    TypeCode[indice] |= TypeCodeEnum.Plafonne;
                    break;
                case "T":
                    // "T" also sets Deplafonne, so such an entry is never exactly Taux after this
                    // line.
                    TypeCode[indice] |= TypeCodeEnum.Taux | TypeCodeEnum.Deplafonne;
                    break;
                default:
                    // For an unrecognised type, the entry added above stays NonRenseigne or keeps
                    // the flags of earlier lines, and the code is recorded once.
                    if (!codesType.Contains(type))
                    {
                        codesType.Add(type);
                    }
                    return;
            }
        }

        public Guid IdFormatCodeDucs { get; }

        public static void AddNullableValue(ref decimal? result, decimal? value)
        {
            // Null and zero values are skipped. The first non-zero value replaces a null result,
            // and later ones are added. Example: null, then 0 gives null; then 2.5 gives 2.5; then
            // 1 gives 3.5. Inputs that are all zero therefore give null, not 0.
            if (!value.HasValue || value.Value == default(decimal)) return;
            result = result == null ? value : result + value;
        }

        private decimal? _signeValeur(decimal? valeur, IInfoDucsRubriqueProvider parametrageDUCS, bool deuxiemeParametrage = false)
        {
            var signe = -1;
            // sens is true for any direction other than Debit, read from the second setting when
            // deuxiemeParametrage is set.
            var sens = deuxiemeParametrage ? parametrageDUCS.SensRubrique2 != SensEnum.Debit : parametrageDUCS.SensRubrique != SensEnum.Debit;

            // Only the Deduction format is negated. Example: 100 with a non-Debit direction
            // becomes -100, while the same value under Exoneration stays 100.
            if (Format == FormatEnum.Deduction && sens)
            {
                return valeur * signe;
            }
            return valeur;
        }

        /// <summary>
        /// Récupère les valeurs des soldes de Taux ou de l'Assiette pour un montant sur le descriptif
        /// </summary>
        private decimal? _getValeur(ValeursBulletinRubrique bulletinRubriqueDUCS, IInfoDucsRubriqueProvider parametrageDUCS, int indice, bool taux, bool deuxiemeParametrage)
        {
            decimal? valeurResultat = null;
            if (taux)
            {
                // For rates, the taux, deplafonne and plafonne element sets are merged. Salarial
                // and patronal rates are then summed when flagged, for example 0.75 + 1.2 = 1.95.
                var elementsTauxPlafonneDeplafonne = deuxiemeParametrage
                    ? parametrageDUCS.ElementsTaux2
                        | parametrageDUCS.ElementsDeplafonne2
                        | parametrageDUCS.ElementsPlafonne2
                    : parametrageDUCS.ElementsTaux
                        | parametrageDUCS.ElementsDeplafonne
                        | parametrageDUCS.ElementsPlafonne;

                if ((elementsTauxPlafonneDeplafonne & ElementInfoDucsRubrique.TauxSalarial) == ElementInfoDucsRubrique.TauxSalarial)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.TauxSalarial);
                }
                if ((elementsTauxPlafonneDeplafonne & ElementInfoDucsRubrique.TauxPatronal) == ElementInfoDucsRubrique.TauxPatronal)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.TauxPatronal);
                }
            }
            else
            {
                var elementsMontantParametre = ElementInfoDucsRubrique.NonRenseigne;
                // Transport entries use all three element sets. This branch also stores the
                // transport deplafonnee state that _estDeplafonnee, GetQualifiantAssiette and
                // GetAfficherTaux read later.
                if (_estTransport(indice))
                {
                    // Deplafonnee when Base is in the deplafonne set or absent from the plafonne
                    // set. Only the plafonne set holding Base without the deplafonne set doing so
                    // gives false.
                    _estDeplafonneeTransport = (deuxiemeParametrage
                                        ? (parametrageDUCS.ElementsDeplafonne2 & ElementInfoDucsRubrique.Base) == ElementInfoDucsRubrique.Base
                                            || !((parametrageDUCS.ElementsPlafonne2 & ElementInfoDucsRubrique.Base) == ElementInfoDucsRubrique.Base)
                                        : (parametrageDUCS.ElementsDeplafonne & ElementInfoDucsRubrique.Base) == ElementInfoDucsRubrique.Base
                                            || !((parametrageDUCS.ElementsPlafonne & ElementInfoDucsRubrique.Base) == ElementInfoDucsRubrique.Base));
                    elementsMontantParametre = deuxiemeParametrage
                        ? parametrageDUCS.ElementsTaux2 | parametrageDUCS.ElementsDeplafonne2 | parametrageDUCS.ElementsPlafonne2
                        : parametrageDUCS.ElementsTaux | parametrageDUCS.ElementsDeplafonne | parametrageDUCS.ElementsPlafonne;
                }
                else if (_estDeplafonnee(indice))
                {
                    // A deplafonnee entry merges the taux and deplafonne sets, and a plafonne
                    // entry merges taux and plafonne.
                    elementsMontantParametre = deuxiemeParametrage
                        ? parametrageDUCS.ElementsTaux2 | parametrageDUCS.ElementsDeplafonne2
                        : parametrageDUCS.ElementsTaux | parametrageDUCS.ElementsDeplafonne;
                }
                else
                {
                    elementsMontantParametre = deuxiemeParametrage
                        ? parametrageDUCS.ElementsTaux2 | parametrageDUCS.ElementsPlafonne2
                        : parametrageDUCS.ElementsTaux | parametrageDUCS.ElementsPlafonne;
                }

                // Each flagged field is added through AddNullableValue. With Base 3000 and
                // Assiette 2800 both flagged, the result is 5800.
                if ((elementsMontantParametre & ElementInfoDucsRubrique.Base) == ElementInfoDucsRubrique.Base)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.Base);
                }
                if ((elementsMontantParametre & ElementInfoDucsRubrique.ValeurSalariale) == ElementInfoDucsRubrique.ValeurSalariale)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.ValeurSalariale);
                }
                if ((elementsMontantParametre & ElementInfoDucsRubrique.ValeurPatronale) == ElementInfoDucsRubrique.ValeurPatronale)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.ValeurPatronale);
                }
                if ((elementsMontantParametre & ElementInfoDucsRubrique.Nombre) == ElementInfoDucsRubrique.Nombre)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.Nombre);
                }
                if ((elementsMontantParametre & ElementInfoDucsRubrique.Assiette) == ElementInfoDucsRubrique.Assiette)
                {
                    AddNullableValue(ref valeurResultat, bulletinRubriqueDUCS.Assiette);
                }
            }

            // Null when no field is flagged or every flagged value is null or zero.
            return valeurResultat;
        }

        /// <summary>
        /// Récupère les valeurs des soldes de Taux ou de l'Assiette pour un montant sur le descriptif avec le signe en fonction du sens de rubrique
        /// </summary>
        private decimal? _getValeurSignee(ValeursBulletinRubrique bulletinRubriqueDUCS, IInfoDucsRubriqueProvider parametrageDUCS, int indice, bool taux, bool deuxiemeParametrage)
        {
            var valeur = _getValeur(bulletinRubriqueDUCS, parametrageDUCS, indice, taux, deuxiemeParametrage);

            return _signeValeur(valeur, parametrageDUCS, deuxiemeParametrage);
        }

        /// <summary>
        /// Qualifiant de la ligne getMontantAssiette
        /// </summary>
        internal string GetQualifiantAssiette(int indice)
        {
            // Chooses between two qualifier strings from the deplafonnee state. For transport
            // entries this depends on the last amount computation.
            return _estDeplafonnee(indice) ? "920" : "921";
        }

        // Récupère les informations nécessaires pour la ligne getTaux en fonction de l'indice du descriptif : Taux, Assiette, nbre bulletin
        internal decimal? GetTaux(ValeursBulletinRubrique bulletinRubriqueDUCS,
            IInfoDucsRubriqueProvider parametrageDUCS, int indice,
            out decimal? tauxSalarial, out decimal? tauxPatronal, bool deuxiemeParametrage)
        {
            // The out rates are zero under the Deduction format and copied from the rubric
            // otherwise. They are set before the type check, so they are filled even when the
            // method returns null.
            tauxSalarial = default(decimal);
            tauxPatronal = default(decimal);
            if (Format != FormatEnum.Deduction)
            {
                tauxSalarial = bulletinRubriqueDUCS.TauxSalarial;
                tauxPatronal = bulletinRubriqueDUCS.TauxPatronal;
            }

            // Null unless the entry has TauxAT or Taux. The returned rate is not passed through
            // _signeValeur.
            if ((TypeCode[indice] & TypeCodeEnum.TauxAT) != TypeCodeEnum.TauxAT
                && (TypeCode[indice] & TypeCodeEnum.Taux) != TypeCodeEnum.Taux)
            {
                return null;
            }
            return _getValeur(bulletinRubriqueDUCS, parametrageDUCS, indice, true, deuxiemeParametrage);
        }

        // Récupère le montant pour la ligne getMontantAssiette ou getMontantCotisation en fonction de l'indice du descriptif
        private decimal? _getMontant(ValeursBulletinRubrique bulletinRubriqueDUCS,
            IInfoDucsRubriqueProvider parametrageDUCS, int indice, bool deuxiemeParametrage)
        {
            // Null unless the entry has Deplafonne or Plafonne. Otherwise the amount is signed
            // according to Format and direction.
            if ((TypeCode[indice] & TypeCodeEnum.Deplafonne) != TypeCodeEnum.Deplafonne
                && (TypeCode[indice] & TypeCodeEnum.Plafonne) != TypeCodeEnum.Plafonne)
            {
                return null;
            }
            return _getValeurSignee(bulletinRubriqueDUCS, parametrageDUCS, indice, false, deuxiemeParametrage);
        }

        // récupère la valeur pour le montant assiette en fonction du type de format (cf 14.4.6.1)
        internal decimal? GetMontantAssiette(ValeursBulletinRubrique bulletinRubriqueDUCS,
            IInfoDucsRubriqueProvider parametrageDUCS, int indice, bool deuxiemeParametrage = false)
        {
            // GetMontantAssiette and GetMontantCotisation split on Deduction, so for a given
            // Format at most one of them returns a value. Since signing applies only to Deduction,
            // an assiette amount is never negated.
            if (Format == FormatEnum.Deduction)
            {
                return null;
            }
            return _getMontant(bulletinRubriqueDUCS, parametrageDUCS, indice, deuxiemeParametrage);
        }

        // récupère la valeur pour le montant cotisation en fonction du type de format (cf 14.4.6.1)
        internal decimal? GetMontantCotisation(ValeursBulletinRubrique bulletinRubriqueDUCS,
            IInfoDucsRubriqueProvider parametrageDUCS, int indice, bool deuxiemeParametrage = false)
        {
            if (Format != FormatEnum.Deduction)
            {
                return null;
            }
            return _getMontant(bulletinRubriqueDUCS, parametrageDUCS, indice, deuxiemeParametrage);
        }

        private bool _estDeplafonnee(int indice)
        {
            // A non-transport entry is deplafonnee when Plafonne is absent: TauxAT alone gives
            // true, TauxAT|Plafonne gives false. A transport entry uses the stored field instead.
            return _estTransport(indice) ? _estDeplafonneeTransport : !((TypeCode[indice] & TypeCodeEnum.Plafonne) == TypeCodeEnum.Plafonne);
        }
        /// <summary>
        /// Starts true, so transport entries count as deplafonnee until a non-rate _getValeur call
        /// updates it. The value is shared by every index.
        /// </summary>
        private bool _estDeplafonneeTransport = true;

        private void _litDescriptif(XmlElement elementParent, List<String> codesType, ref int indice)
        {
            // Recursive walk: any element other than "lib" and "ligne" is descended into with the
            // same ref index, so wrapper elements do not change the numbering.
            foreach (XmlNode noeud in elementParent)
            {
                if (noeud.NodeType != XmlNodeType.Element) continue;

                var elementFils = (XmlElement)noeud;

                if (elementFils.Name == "lib")
                {
                    _setLibelleFromXml(elementFils);
                }
                else if (elementFils.Name == "ligne")
                {
                    _setTypeCodeFromXml(elementFils, codesType, indice);
                }
                else
                {
                    if (elementFils.Name == "bas")
                    {
                        // The index is raised before descending, so every "ligne" inside this
                        // block writes to the new entry.
                        indice = indice + 1;
                    }

                    _litDescriptif(elementFils, codesType, ref indice);

                    // After a block is read, an entry that is exactly TauxAT or exactly Taux also
                    // gets Deplafonne, while entries with other flags are left as they are. Each
                    // "bas" block needs a "ligne", otherwise this index has no entry in TypeCode.
                    if (elementFils.Name == "bas" && ((TypeCode[indice] == TypeCodeEnum.TauxAT) || (TypeCode[indice] == TypeCodeEnum.Taux)))
                    {
                        TypeCode[indice] |= TypeCodeEnum.Deplafonne;
                    }
                }
            }
        }
    }
}
