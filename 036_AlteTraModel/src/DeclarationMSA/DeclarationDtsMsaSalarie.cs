/*
 * Represents one employee of an MSA declaration and owns that employee's situation changes,
 * remunerations and hardship-risk entries; situation changes add themselves here when built.
 * Setters for the identity fields push changes to the declaration through
 * MiseAJourInfosEnteteSalarie. The month filters return the entries whose key date falls in a
 * given month. CompareTo orders employees by code, surname and first name, and CompareCodeArticle
 * orders situation changes by article code, then by a per-article date.
 */
using System.Collections.Generic;
using AlteTra.Model.Main;
using System;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable()]
    public class DeclarationDtsMsaSalarie : DeclarationDtsMsaBase, IComparable
    {
        /// <summary>
        /// The DeclarationDtsMsaChangementSituation constructor adds each change created with this
        /// employee to this list; the property is getter-only, so the list instance stays fixed
        /// while its contents change.
        /// </summary>
        public List<DeclarationDtsMsaChangementSituation> ChangementsSituation { get; } = new List<DeclarationDtsMsaChangementSituation>();
        public List<DeclarationDtsMsaRemuneration> Remunerations { get; } = new List<DeclarationDtsMsaRemuneration>();
        public List<DeclarationDtsMsaRisquesFacteursPenibilite> FacteursRisquesPenibilite { get; } = new List<DeclarationDtsMsaRisquesFacteursPenibilite>();

        // Les champs de DeclarationDtsMsaSalarie
        public ChampsMSAString ChampsIdSalarie = new ChampsMSAString(13);
        /// <summary>
        /// Width 0; its value comes from the constructor's code argument, not from InitFromObject.
        /// </summary>
        public ChampsMSAString ChampsCodeSalarie = new ChampsMSAString(0);
        public ChampsMSAString ChampsNomSalarie = new ChampsMSAString(25);
        public ChampsMSAString ChampsPrenomSalarie = new ChampsMSAString(20);
        public ChampsMSADate ChampsDateNaissance = new ChampsMSADate(8);
        /// <summary>
        /// Not loaded by InitFromObject and not added to ListeChampsDTSMSA here; it changes only
        /// through UniteGestionMSA.
        /// </summary>
        public ChampsMSAString ChampsUniteGestionMSA = new ChampsMSAString(2);

        /// <summary>
        /// Cache for CodeEtablissement; it stays null until the owning establishment has been
        /// found.
        /// </summary>
        private string _codeEtablissement = null;
        /// <summary>
        /// Defaults to true; the public constructor overwrites it from its argument.
        /// </summary>
        private bool _aDeclarer = true;

        // Constructeur
        //=========================================================================================================
        private DeclarationDtsMsaSalarie(DeclarationDtsMsa declaration, Guid? idMSASalarie, ILigneMSAAncetre ligneDeclaration) : base(declaration, idMSASalarie, ligneDeclaration)
        {
        }

        /// <summary>
        /// The entity id is taken from ligneDeclaration.IdMSAEntite, so ligneDeclaration must not
        /// be null.
        /// </summary>
        public DeclarationDtsMsaSalarie(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaEtablissement etablissement,
            string code, bool aDeclarer)
            : this(declaration, ligneDeclaration.IdMSAEntite, ligneDeclaration)
        {
            // Registers with the establishment only when one is given.
            if (etablissement != null)
                etablissement.Salaries.Add(this);
            // Current and initial code start equal, so the code begins unmodified. Going through
            // the field rather than the Code setter avoids a MiseAJourInfosEnteteSalarie call
            // during construction.
            ChampsCodeSalarie.InitValeurs(code, code);
            ADeclarer = aDeclarer;
        }

        public int CompareTo(object other)
        {
            // Expects other to be a DeclarationDtsMsaSalarie. It compares code, then surname, then
            // first name through PaieOutils.CompareNullableProperty, and the first non-zero result
            // decides; for example, codes A1 and A2 decide the order without looking at names.
            DeclarationDtsMsaSalarie otherSalarie = other as DeclarationDtsMsaSalarie;
            int result = PaieOutils.CompareNullableProperty(this.Code, otherSalarie.Code);
            if (result != 0) return result;
            result = PaieOutils.CompareNullableProperty(this.Nom, otherSalarie.Nom);
            if (result != 0) return result;
            result = PaieOutils.CompareNullableProperty(this.Prenom, otherSalarie.Prenom);
            return result;
        }

        #region Properties
        //=========================================================================================================
        public override string Libelle => (Code + " " + Nom + " " + Prenom);
        //=========================================================================================================
        public bool ADeclarer
        {
            get { return _aDeclarer; }
            set { _aDeclarer = value; }
        }
        //=========================================================================================================
        public string CodeEtablissement
        {
            get
            {
                // The establishment is looked up on demand. A found code is cached and never
                // refreshed, while a failed lookup leaves null and is retried on the next read.
                if (_codeEtablissement == null && this.Declaration != null)
                {
                    // On recherche l'établissement du salarié
                    DeclarationDtsMsaEtablissement etab = this.Declaration.FindEtablissement(this);
                    if (etab != null)
                        _codeEtablissement = etab.Code;
                }

                return _codeEtablissement;
            }
        }

        // Les propriétés de DeclarationDtsMsaSalarie
        //=========================================================================================================
        public string IdSalarie
        {
            get { return ChampsIdSalarie.Valeur; }
            // The declaration is notified only for a non-empty value that differs from the stored
            // one, and before storing it; an empty or null id is stored without notification.
            set { if (!string.IsNullOrEmpty(value))
                {
                    if (ChampsIdSalarie.Valeur != value)
                    {
                        // The argument slots are id, code, surname, first name, birth date and
                        // management unit; each setter fills only its own slot and passes null in
                        // the others.
                        Declaration.MiseAJourInfosEnteteSalarie(this, value, null, null, null, null, null);
                    }
                }
                ChampsIdSalarie.Valeur = value;}
        }
        //=========================================================================================================
        public string Code
        {
            get { return ChampsCodeSalarie.Valeur; }
            // Stores first, then notifies for any non-empty value, even one equal to the old code.
            set {  ChampsCodeSalarie.Valeur = value;
                if (!string.IsNullOrEmpty(value))
                    Declaration.MiseAJourInfosEnteteSalarie(this, null, value, null, null, null, null);
            }
        }
        //=========================================================================================================
        public string CodeInitial
        { get { return ChampsCodeSalarie.ValeurInitiale; } set { ChampsCodeSalarie.ValeurInitiale = value; } }
        //=========================================================================================================
        public string Nom
        {
            get { return ChampsNomSalarie.Valeur; }
            // Same pattern as Code: store, then notify whenever the new surname is non-empty.
            set { ChampsNomSalarie.Valeur = value;
                if (!string.IsNullOrEmpty(value))
                    Declaration.MiseAJourInfosEnteteSalarie(this, null, null, value, null, null, null);
            }
        }
        //=========================================================================================================
        public string NomInitial
        { get { return ChampsNomSalarie.ValeurInitiale; } set { ChampsNomSalarie.ValeurInitiale = value; } }
        //=========================================================================================================
        public string Prenom
        {
            get { return ChampsPrenomSalarie.Valeur; }
            // Store, then notify for a non-empty first name, whether or not it changed.
            set { ChampsPrenomSalarie.Valeur = value;
                if (!string.IsNullOrEmpty(value))
                    Declaration.MiseAJourInfosEnteteSalarie(this, null, null, null, value, null, null);
            }
        }
        //=========================================================================================================
        public string PrenomInitial
        { get { return ChampsPrenomSalarie.ValeurInitiale; } set { ChampsPrenomSalarie.ValeurInitiale = value; } }
        //=========================================================================================================
        public DateTime? DateNaissance
        {
            get { return ChampsDateNaissance.Valeur; }
            set
            {
                DateTime? initial = ChampsDateNaissance.Valeur;
                // With nullable arguments this resolves to object.Equals on boxed values, so null
                // against null counts as equal and null against a date as different; a change to
                // or from null is notified before it is stored.
                if (!DateTime.Equals(initial, value))
                {
                    Declaration.MiseAJourInfosEnteteSalarie(this, null, null, null, null, value, null);
                }
                ChampsDateNaissance.Valeur = value;
            }
        }
        //=========================================================================================================
        public DateTime? DateNaissanceInitiale
        { get { return ChampsDateNaissance.ValeurInitiale; } set { ChampsDateNaissance.ValeurInitiale = value; } }
        //=========================================================================================================
        public string UniteGestionMSA
        {
            get { return ChampsUniteGestionMSA.Valeur; }
            set
            {
                // Compared by string inequality, so any change, including one to null or empty, is
                // notified before storing.
                if (ChampsUniteGestionMSA.Valeur != value)
                {
                    Declaration.MiseAJourInfosEnteteSalarie(this, null, null, null, null, null, value);
                }
                ChampsUniteGestionMSA.Valeur = value;
            }
        }
        //=========================================================================================================
        public bool AvecRemunerations
        {
            get
            {
                // True when at least one remuneration is held.
                return Remunerations != null && Remunerations.Count > 0;
            }
        }
        //=========================================================================================================
        public bool RemunerationModifiee
        {
            get
            {
                if (Remunerations != null)
                {
                    foreach (DeclarationDtsMsaRemuneration remu in Remunerations)
                    {
                        // Only PE31 entries that really are DeclarationDtsMsaRemuneration31 are
                        // inspected; other articles never count as modified.
                        if (remu.CodeArticle == "PE31")
                        {
                            DeclarationDtsMsaRemuneration31 rem31 = remu as DeclarationDtsMsaRemuneration31;
                            if (rem31 != null)
                            {
                                foreach (DeclarationDtsMsaElementCalcul dec in rem31.ListeRemunerations)
                                {
                                    // String.Contains on the literal list is a substring test, so
                                    // a TypeElement matches if it appears anywhere in that text;
                                    // the first modified match returns true at once.
                                    if ("01,02,09,12,14".Contains(dec.TypeElement) && dec.ValeurModifiee)
                                        return true;
                                }
                            }
                        }
                        

                    }
                    // No qualifying modified element, including an empty list, gives false.
                    return false;
                }
                else return false;
            }
        }
        //=========================================================================================================
        #endregion

        //=========================================================================================================
        public List<DeclarationDtsMsaChangementSituation> GetChangementsSituation(int mois)
        {
            // Each change type is matched on its own date: the end date for dates of activity, the
            // effect date for complementary elements and contract elements, and the end of
            // suspension for suspensions. Only the month number is compared, so mois 3 picks a
            // date in March of any year. Entries with a null date or another subtype are skipped.
            List<DeclarationDtsMsaChangementSituation> result = new List<DeclarationDtsMsaChangementSituation>();
            foreach (DeclarationDtsMsaChangementSituation changSit in ChangementsSituation)
            {
                if (changSit is DeclarationDtsMsaChgtSitu_DatesActivite)
                {
                    if ((changSit as DeclarationDtsMsaChgtSitu_DatesActivite).NouvelleDateFin != null)
                        if ((changSit as DeclarationDtsMsaChgtSitu_DatesActivite).NouvelleDateFin.Value.Month == mois)
                            result.Add(changSit);
                }
                else if (changSit is DeclarationDtsMsaChgtSitu_ElementsComplementaires)
                {
                    if ((changSit as DeclarationDtsMsaChgtSitu_ElementsComplementaires).DateEffet != null)
                        if ((changSit as DeclarationDtsMsaChgtSitu_ElementsComplementaires).DateEffet.Value.Month == mois)
                            result.Add(changSit);

                }
                else if (changSit is DeclarationDtsMsaChgtSitu_ElementsContrat)
                {
                    if ((changSit as DeclarationDtsMsaChgtSitu_ElementsContrat).DateEffet != null)
                        if ((changSit as DeclarationDtsMsaChgtSitu_ElementsContrat).DateEffet.Value.Month == mois)
                            result.Add(changSit);

                }
                else if (changSit is DeclarationDtsMsaChgtSitu_SuspensionContrat)
                {
                    if ((changSit as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateFinSuspension != null)
                        if ((changSit as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateFinSuspension.Value.Month == mois)
                            result.Add(changSit);

                }
            }

            return result;
        }
        /// <summary>
        /// Maps each article code to the date that orders entries of that article: new start date
        /// for PE21, start of suspension for PE22, effect date for PE23 and PE24, and end of period
        /// for PE31 and PE32; other codes give null. Each branch expects the object's type to match
        /// its article code.
        /// </summary>
        private static DateTime? GetDateSignificative(DeclarationDtsMsaBase elementDeclaration)
        {
            if (elementDeclaration.CodeArticle == "PE21")
            {
                return ((elementDeclaration as DeclarationDtsMsaChgtSitu_DatesActivite).NouvelleDateDebut);

            }
            else if (elementDeclaration.CodeArticle == "PE22")
            {
                return ((elementDeclaration as DeclarationDtsMsaChgtSitu_SuspensionContrat).DateDebutSuspension);

            }
            else if (elementDeclaration.CodeArticle == "PE23")
            {
                return ((elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsContrat).DateEffet);

            }
            else if (elementDeclaration.CodeArticle == "PE24")
            {
                return ((elementDeclaration as DeclarationDtsMsaChgtSitu_ElementsComplementaires).DateEffet);

            }
            else if (elementDeclaration.CodeArticle == "PE31")
            {
                return ((elementDeclaration as DeclarationDtsMsaRemuneration31).DateFinPeriode);

            }
            else if (elementDeclaration.CodeArticle == "PE32")
            {
                return ((elementDeclaration as DeclarationDtsMsaRemuneration32).DateFinPeriode);

            }
            else return null;
        }
        //=========================================================================================================
        public static int CompareCodeArticle(DeclarationDtsMsaChangementSituation x, DeclarationDtsMsaChangementSituation y)
        {
            // Article codes compare as strings first, so PE21 sorts before PE23; only equal codes
            // fall back to the significant date. The static Comparison-shaped signature lets it be
            // passed to List.Sort.
            int result = x.CodeArticle.CompareTo(y.CodeArticle);
            if (result == 0)
            {
                return PaieOutils.CompareNullableProperty(GetDateSignificative(x), GetDateSignificative(y));
            }
            return result;
        }
        //=========================================================================================================
        public List<DeclarationDtsMsaRemuneration> GetRemunerations(int mois)
        {
            // Remunerations are matched on the start of their period, not the end that
            // GetDateSignificative uses. Only the month number is checked, and other remuneration
            // types are skipped.
            List<DeclarationDtsMsaRemuneration> result = new List<DeclarationDtsMsaRemuneration>();
            foreach (DeclarationDtsMsaRemuneration remun in Remunerations)
            {
                if (remun is DeclarationDtsMsaRemuneration31)
                {
                    if ((remun as DeclarationDtsMsaRemuneration31).DateDebutPeriode != null)
                        if ((remun as DeclarationDtsMsaRemuneration31).DateDebutPeriode.Value.Month == mois)
                            result.Add(remun);
                }
                else if (remun is DeclarationDtsMsaRemuneration32)
                {
                    if ((remun as DeclarationDtsMsaRemuneration32).DateDebutPeriode != null)
                        if ((remun as DeclarationDtsMsaRemuneration32).DateDebutPeriode.Value.Month == mois)
                            result.Add(remun);

                }
            }
            return result;
        }
        //=========================================================================================================
        public List<DeclarationDtsMsaRisquesFacteursPenibilite> GetRisquesFacteursPenibilite(int mois)
        {
            // The same month-only filter is applied to each hardship-risk entry's period start;
            // null start dates never match.
            List<DeclarationDtsMsaRisquesFacteursPenibilite> result = new List<DeclarationDtsMsaRisquesFacteursPenibilite>();
            foreach (DeclarationDtsMsaRisquesFacteursPenibilite facteur in FacteursRisquesPenibilite)
            {
                if (facteur.DateDebutPeriode != null)
                    if (facteur.DateDebutPeriode.Value.Month == mois)
                        result.Add(facteur);
            }
            return result;
        }
        //=========================================================================================================
        public override void Reinitialise()
        {
            // Base fields are reset first, then each situation change and each remuneration resets
            // itself; the hardship-risk list is not walked here.
            base.Reinitialise();

            foreach (DeclarationDtsMsaChangementSituation chg in ChangementsSituation)
            {
                chg.Reinitialise();
            }

            foreach (DeclarationDtsMsaRemuneration chg in Remunerations)
            {
                chg.Reinitialise();
            }
        }
        //=========================================================================================================
        public override void AjouteChampsListe()
        {
            // Base fields first, then id, code, surname, first name and birth date; the
            // management-unit field is not part of this list.
            base.AjouteChampsListe();

            // Les spécifiques de cette classe
            ListeChampsDTSMSA.Add(ChampsIdSalarie);
            ListeChampsDTSMSA.Add(ChampsCodeSalarie);
            ListeChampsDTSMSA.Add(ChampsNomSalarie);
            ListeChampsDTSMSA.Add(ChampsPrenomSalarie);
            ListeChampsDTSMSA.Add(ChampsDateNaissance);
        }
        //=========================================================================================================
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            base.InitFromObject(ligneDeclaration);

            // The persisted line must implement ILigneMSASalarie; code and management unit are not
            // loaded in this method.
            ILigneMSASalarie ligneDtsMSASalarie = ligneDeclaration as ILigneMSASalarie;
            // Fields are filled directly through InitValeurs, bypassing the property setters, so
            // loading makes no MiseAJourInfosEnteteSalarie calls.
            ChampsIdMSAEtablissement.InitValeurs(ligneDtsMSASalarie.IdentifiantEtablissement, ligneDtsMSASalarie.IdentifiantEtablissementInitial);
            ChampsIdSalarie.InitValeurs(ligneDtsMSASalarie.IdentifiantSalarie, ligneDtsMSASalarie.IdentifiantSalarieInitial);
            ChampsNomSalarie.InitValeurs(ligneDtsMSASalarie.NomSalarie, ligneDtsMSASalarie.NomSalarieInitial);
            ChampsPrenomSalarie.InitValeurs(ligneDtsMSASalarie.PrenomSalarie, ligneDtsMSASalarie.PrenomSalarieInitial);
            ChampsDateNaissance.InitValeurs(ligneDtsMSASalarie.DateNaissance, ligneDtsMSASalarie.DateNaissanceInitiale);
        }
        //=========================================================================================================
    }
}
