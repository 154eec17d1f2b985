/*
 * Holds one PE41 article of a declaration and turns it into fixed-width fields for the output
 * flux. Each value lives in a ChampsMSA* field object that keeps a current value and an initial
 * value. InitFromObject loads these from an ILigneMSAEtablissement and gathers up to seven
 * calculation elements per source line into CalculsAssiette. CopyToObject writes them back one
 * line at a time, seven elements per line. GetListeChampsFluxDTSMSA emits one flux line per group
 * of seven elements. SauveListeCalculAssiette snapshots the element list so that Reinitialise can
 * restore it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationMSA
{
    [Serializable]
    public class DeclarationDtsMsaEtablissement : DeclarationDtsMsaBase, IComparable
    {
        /// <summary>
        /// Orders instances by Code through PaieOutils.CompareNullableProperty. When other is not a
        /// DeclarationDtsMsaEtablissement, the `as` cast yields null, so null is passed as the
        /// second code.
        /// </summary>
        public int CompareTo(object other)
        {
            return PaieOutils.CompareNullableProperty(Code, (other as DeclarationDtsMsaEtablissement)?.Code);
        }

        /// <summary>
        /// The same "PE41" literal is written as a field of its own on every flux line in
        /// InitDebutLigne.
        /// </summary>
        public override string CodeArticle
        {
            get { return "PE41"; }
        }

        /// <summary>
        /// True only when the declaration has a LigneMSAEtablissementEntreprise whose
        /// IdMSAEtablissement equals this instance's. A missing entreprise line gives false rather
        /// than throwing.
        /// </summary>
        public bool EstEmetteurLUCEA
        {
            get
            {
                return Declaration.LigneMSAEtablissementEntreprise != null &&
                       IdMSAEtablissement == Declaration.LigneMSAEtablissementEntreprise.IdMSAEtablissement;
            }
        }

        /// <summary>
        /// Private, unlike the other field objects. AjouteChampsListe adds it to ListeChampsDTSMSA,
        /// but InitDebutLigne and FinishFinLigne never put it in the flux fields.
        /// </summary>
        private readonly ChampsMSAString _code = new ChampsMSAString(0);
        public string Code { get { return _code.Valeur; } set { _code.Valeur = value; } }
        public string CodeInitial { get { return _code.ValeurInitiale; } set { _code.ValeurInitiale = value; } }

        /// <summary>
        /// The constructor argument is the field width, matching how InitDebutLigne builds a blank
        /// field from ChampsIdMSAEtablissement.Longueur. Each field below pairs a current-value
        /// property with an Initial one that reads or writes ValeurInitiale.
        /// </summary>
        public ChampsMSAString ChampsIdentifiantMSA = new ChampsMSAString(14);
        public string IdentifiantMSA { get { return ChampsIdentifiantMSA.Valeur; } set { ChampsIdentifiantMSA.Valeur = value; } }
        public string IdentifiantMSAInitial { get { return ChampsIdentifiantMSA.ValeurInitiale; } set { ChampsIdentifiantMSA.ValeurInitiale = value; } }

        public ChampsMSAString ChampsUniteGestionMSA = new ChampsMSAString(2);
        /// <summary>
        /// When the value changes, Declaration.MiseAJourInfosEnteteEtablissement runs before the
        /// new value is stored, so that call still sees the old value in the field. Assigning an
        /// equal value skips the call.
        /// </summary>
        public string UniteGestionMSA { get { return ChampsUniteGestionMSA.Valeur; } set { if (ChampsUniteGestionMSA.Valeur != value) { Declaration.MiseAJourInfosEnteteEtablissement(this, null, null, value); } ChampsUniteGestionMSA.Valeur = value; } }
        public string UniteGestionMSAInitiale { get { return ChampsUniteGestionMSA.ValeurInitiale; } set { ChampsUniteGestionMSA.ValeurInitiale = value; } }

        public ChampsMSAString ChampsRaisonSocialeEtablissement = new ChampsMSAString(20);
        public string RaisonSocialeEtablissement { get { return ChampsRaisonSocialeEtablissement.Valeur; } set { ChampsRaisonSocialeEtablissement.Valeur = value; } }
        public string RaisonSocialeEtablissementInitiale { get { return ChampsRaisonSocialeEtablissement.ValeurInitiale; } set { ChampsRaisonSocialeEtablissement.ValeurInitiale = value; } }

        public ChampsMSADecimal ChampsMontantTotalSalaires = new ChampsMSADecimal(10);
        public decimal? MontantTotalSalaires { get { return ChampsMontantTotalSalaires.Valeur; } set { ChampsMontantTotalSalaires.Valeur = value; } }
        public decimal? MontantTotalSalairesInitial { get { return ChampsMontantTotalSalaires.ValeurInitiale; } set { ChampsMontantTotalSalaires.ValeurInitiale = value; } }

        public ChampsMSADate ChampsDateDebutPeriode = new ChampsMSADate(8);
        public DateTime? DateDebutPeriode { get { return ChampsDateDebutPeriode.Valeur; } set { ChampsDateDebutPeriode.Valeur = value; } }
        public DateTime? DateDebutPeriodeInitiale { get { return ChampsDateDebutPeriode.ValeurInitiale; } set { ChampsDateDebutPeriode.ValeurInitiale = value; } }

        public ChampsMSADate ChampsDateFinPeriode = new ChampsMSADate(8);
        public DateTime? DateFinPeriode { get { return ChampsDateFinPeriode.Valeur; } set { ChampsDateFinPeriode.Valeur = value; } }
        public DateTime? DateFinPeriodeInitiale { get { return ChampsDateFinPeriode.ValeurInitiale; } set { ChampsDateFinPeriode.ValeurInitiale = value; } }

        public ChampsMSAInt ChampsEffectifCICE = new ChampsMSAInt(10);
        public int? EffectifCICE { get { return ChampsEffectifCICE.Valeur; } set { ChampsEffectifCICE.Valeur = value; } }
        public int? EffectifCICEInitial { get { return ChampsEffectifCICE.ValeurInitiale; } set { ChampsEffectifCICE.ValeurInitiale = value; } }
        /// <summary>
        /// Position in this list fixes where an element lands: index / 7 gives the line and index %
        /// 7 gives the slot, both in CopyToObject and in the flux.
        /// </summary>
        public BindingList<DeclarationDtsMsaElementCalcul> CalculsAssiette { get; } = new BindingList<DeclarationDtsMsaElementCalcul>();

        /// <summary>
        /// Snapshot filled by SauveListeCalculAssiette and read back by Reinitialise.
        /// </summary>
        private readonly BindingList<DeclarationDtsMsaElementCalcul> _calculsAssietteInitial = new BindingList<DeclarationDtsMsaElementCalcul>();

        public BindingList<DeclarationDtsMsaSalarie> Salaries { get; } = new BindingList<DeclarationDtsMsaSalarie>();

        /// <summary>
        /// When the declaration reports a per-employee unit for this establishment, the unit is
        /// blanked while the base builds the line and then put back. Both assignments go through
        /// the property setter, so each one that changes the value also calls
        /// MiseAJourInfosEnteteEtablissement.
        /// </summary>
        public override string GetLigneFlux(ref int nbLignes)
        {
            string ligne = string.Empty;
            if (Declaration.UniteGestionMSASpecifiqueParSalarie(IdMSAEtablissement))
            {
                var saveUniteGestionMSA = UniteGestionMSA;
                UniteGestionMSA = string.Empty;
                ligne = base.GetLigneFlux(ref nbLignes);
                UniteGestionMSA = saveUniteGestionMSA;
            }
            else
            {
                ligne = base.GetLigneFlux(ref nbLignes);
            }
            return ligne;
        }

        /// <summary>
        /// Registers the new instance in the entreprise's MSAEtablissements when an entreprise
        /// exists. The add has no duplicate check.
        /// </summary>
        public DeclarationDtsMsaEtablissement(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration)
            : base(declaration, ligneDeclaration)
        {
            if (declaration.Entreprise != null)
                declaration.Entreprise.MSAEtablissements.Add(this);
        }



        /// <summary>
        /// Stops at the first element flagged Modified. An empty list gives false.
        /// </summary>
        public bool AssiettesModifiees()
        {
            bool result = false;
            foreach (var calculAssiette in CalculsAssiette)
            {
                if (calculAssiette.Modified)
                {
                    result = true;
                    break;
                }
            }
            return result;

        }

        /// <summary>
        /// Elements with a null or empty TypeElement are gathered first and removed afterwards,
        /// because removing items inside the foreach would invalidate the enumerator.
        /// </summary>
        public void SupprimeLignesAssietteVide()
        {
            if (CalculsAssiette != null && CalculsAssiette.Count > 0)
            {
                var aSupprimer = new List<DeclarationDtsMsaElementCalcul>();

                foreach (DeclarationDtsMsaElementCalcul elementCalcul in CalculsAssiette)
                {
                    if (string.IsNullOrEmpty(elementCalcul.TypeElement))
                    {
                        aSupprimer.Add(elementCalcul);
                    }
                }

                foreach (DeclarationDtsMsaElementCalcul element in aSupprimer)
                {
                    CalculsAssiette.Remove(element);
                }
            }
        }

        /// <summary>
        /// Records the line's InstanceId in IdsEntiteLigne only if it is absent, then asks
        /// GetValeurElementPE41 for slots 1 to 7. Each slot that returns true yields a new element,
        /// handed to AddTypeElement along with CalculsAssiette.
        /// </summary>
        public void UpdateElementsCalculAssiette(ILigneMSAEtablissement ligneDeclaration)
        {
            if (!IdsEntiteLigne.Contains(ligneDeclaration.InstanceId))
            {
                IdsEntiteLigne.Add(ligneDeclaration.InstanceId);
            }
            // Slots are 1-based here, while SetTypeElement and its sibling methods index from 0.
            int i = 1;
            string t = string.Empty;
            decimal? v;
            string l, lt;
            decimal? pm;
            string tel;
            // The ref variables are set once and not reset between iterations, so each call to
            // GetValeurElementPE41 starts from the values the previous slot left.
            v = 0;
            l = string.Empty;
            lt = string.Empty;
            pm = 0;
            tel = string.Empty;
            while (i <= 7)
            {
                if (Declaration.GetValeurElementPE41(ligneDeclaration, i, ref t, ref lt, ref l, ref tel, ref v, ref pm))
                {
                    var cal = new DeclarationDtsMsaElementCalcul();
                    // A null value or null pm becomes 0 before it is stored.
                    cal.SetValeurs(t, lt, l, tel, v.HasValue ? v.Value : 0, pm.HasValue ? pm.Value : 0);
                    Declaration.AddTypeElement(CalculsAssiette, cal, 0);
                }
                i++;
            }

        }

        /// <summary>
        /// Stores Clone() results rather than the same instances, so later edits to the live
        /// elements do not reach the snapshot.
        /// </summary>
        public void SauveListeCalculAssiette()
        {
            _calculsAssietteInitial.Clear();
            foreach (var calcul in CalculsAssiette)
            {
                _calculsAssietteInitial.Add(calcul.Clone());
            }
        }

        private BindingList<DeclarationDtsMsaSalarie> _salariesUI;
        /// <summary>
        /// Returns the Salaries list itself and keeps that reference in _salariesUI. No separate
        /// copy is made.
        /// </summary>
        public BindingList<DeclarationDtsMsaSalarie> SalariesUI
        {
            get
            {
                _salariesUI = Salaries;
                return _salariesUI;
            }
        }

        /// <summary>
        /// Returns the first employee whose IdSalarie and IdMSAEtablissement both match, or null
        /// when none matches.
        /// </summary>
        public DeclarationDtsMsaSalarie GetSalarie(string identifiantSalarie, string idMSAEtablissement)
        {
            DeclarationDtsMsaSalarie result = null;
            if (Salaries != null)
            {
                foreach (var msaSalarie in Salaries)
                {
                    if (msaSalarie.IdSalarie == identifiantSalarie &&
                        msaSalarie.IdMSAEtablissement == idMSAEtablissement)
                    {
                        result = msaSalarie;
                        break;
                    }
                }
                return result;
            }
            return null;
        }

        /// <summary>
        /// Matches on IdMSAEntite against the given employee's InstanceId. The first match wins,
        /// and the result is null when none is found.
        /// </summary>
        public DeclarationDtsMsaSalarie GetSalarie(IMSASalarie salarie)
        {
            DeclarationDtsMsaSalarie result = null;
            if (Salaries != null)
            {
                foreach (var msaSalarie in Salaries)
                {
                    if (msaSalarie.IdMSAEntite == salarie.InstanceId)
                    {
                        result = msaSalarie;
                        break;
                    }
                }
                return result;
            }
            return null;
        }


        /// <summary>
        /// Appends this article's eight field objects after those the base adds. The order here is
        /// separate from the flux order built by InitDebutLigne.
        /// </summary>
        public override void AjouteChampsListe()
        {
            base.AjouteChampsListe();
            ListeChampsDTSMSA.Add(ChampsRaisonSocialeEtablissement);
            ListeChampsDTSMSA.Add(_code);
            ListeChampsDTSMSA.Add(ChampsDateDebutPeriode);
            ListeChampsDTSMSA.Add(ChampsDateFinPeriode);
            ListeChampsDTSMSA.Add(ChampsMontantTotalSalaires);
            ListeChampsDTSMSA.Add(ChampsIdentifiantMSA);
            ListeChampsDTSMSA.Add(ChampsUniteGestionMSA);
            ListeChampsDTSMSA.Add(ChampsEffectifCICE);

        }

        /// <summary>
        /// Leading fields repeated at the start of every flux line. In LUCEA mode without
        /// SiretLUCEA, the establishment id is swapped for a blank field of the same width, so the
        /// line length does not change.
        /// </summary>
        private void InitDebutLigne(List<ChampsMSABase> result)
        {
            result.Add(ChampsIdMSAEntreprise);
            if (!Declaration.ModeLUCEA || Declaration.SiretLUCEA)
            {
                result.Add(ChampsIdMSAEtablissement);
            }
            else
            {
                result.Add(new ChampsMSAString(ChampsIdMSAEtablissement.Longueur));
            }
            result.Add(ChampsCodeActiviteProfessionnelle);
            result.Add(ChampsUniteGestionMSA);
            result.Add(new ChampsMSAString("PE41", "PE41".Length));
            result.Add(ChampsDateDebutPeriode);
            result.Add(ChampsDateFinPeriode);
            result.Add(ChampsMontantTotalSalaires);
        }

        /// <summary>
        /// Closes a flux line: effectif, a blank 43-wide field, then a CRLF field of width 2.
        /// </summary>
        private void FinishFinLigne(List<ChampsMSABase> result)
        {
            result.Add(ChampsEffectifCICE);
            result.Add(new ChampsMSAString(43));
            result.Add(new ChampsMSAString("\r\n", "\r\n".Length));
        }

        /// <summary>
        /// Appends to listeChamps when one is given, otherwise to a new list. Each element adds a
        /// 2-wide type and a 10-wide value, and a line closes after every seventh element. Example
        /// with 9 elements: at indice 7 the first line closes and a new header starts. Elements 7
        /// and 8 follow, giving indice 9. Padding adds five blank pairs to reach 14 and closes the
        /// line. The result is two lines, and nbLignes goes up by 2.
        /// </summary>
        public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
        {
            List<ChampsMSABase> result = null;
            if (listeChamps == null)
            {
                result = new List<ChampsMSABase>();
            }
            else
            {
                result = listeChamps;
            }
            var indice = 0;
            var first = true;
            InitDebutLigne(result);
            foreach (DeclarationDtsMsaElementCalcul calcul in CalculsAssiette)
            {
                // No line closes before the first element. Later, a multiple of 7 means the
                // previous line is full.
                if (!first && ((indice % 7) == 0))
                {
                    FinishFinLigne(result);
                    nbLignes++;
                    InitDebutLigne(result);
                }
                first = false;
                result.Add(new ChampsMSAString(calcul.TypeElement, 2));
                result.Add(new ChampsMSADecimal(calcul.ValeurElement, 10));
                indice++;
            }
            // With no elements, one blank pair is added. The padding below then completes a single
            // line of seven blank pairs.
            if (indice == 0)
            {
                indice = 1;
                result.Add(new ChampsMSAString(2));
                result.Add(new ChampsMSAString(10));
            }
            // With exactly seven elements, indice is already 7, so no padding is added.
            while ((indice % 7) != 0)
            {
                result.Add(new ChampsMSAString(2));
                result.Add(new ChampsMSAString(10));
                indice++;
            }

            FinishFinLigne(result);
            nbLignes++;
            return result;
        }

        /// <summary>
        /// Resets the base fields and each employee, then refills CalculsAssiette from the
        /// snapshot. It adds the snapshot's own objects rather than clones, so edits made after the
        /// restore change those snapshot objects until SauveListeCalculAssiette runs again.
        /// </summary>
        public override void Reinitialise()
        {
            base.Reinitialise();
            foreach (var salarie in Salaries)
            {
                salarie.Reinitialise();
            }
            CalculsAssiette.Clear();
            foreach (var calcul in _calculsAssietteInitial)
            {
                CalculsAssiette.Add(calcul);
            }
        }

        /// <summary>
        /// Loads each field's current and initial value from the source line. The establishment id
        /// comes from IdentifiantEtablissement. The line's calculation elements are then added to
        /// CalculsAssiette through UpdateElementsCalculAssiette.
        /// </summary>
        public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
        {
            base.InitFromObject(ligneDeclaration);
            var ligneMSA = ligneDeclaration as ILigneMSAEtablissement;
            _code.InitValeurs(ligneMSA.Code, ligneMSA.CodeInitial);
            ChampsCodeActiviteProfessionnelle.InitValeurs(ligneMSA.CodeActiviteProfessionnelle, ligneMSA.CodeActiviteProfessionnelleInitial);
            ChampsDateDebutPeriode.InitValeurs(ligneMSA.DateDebutPeriode, ligneMSA.DateDebutPeriodeInitiale);
            ChampsDateFinPeriode.InitValeurs(ligneMSA.DateFinPeriode, ligneMSA.DateFinPeriodeInitiale);
            ChampsEffectifCICE.InitValeurs(ligneMSA.EffectifCICE, ligneMSA.EffectifCICEInitial);
            ChampsIdMSAEtablissement.InitValeurs(ligneMSA.IdentifiantEtablissement, ligneMSA.IdentifiantEtablissementInitial);
            ChampsRaisonSocialeEtablissement.InitValeurs(ligneMSA.RaisonSociale, ligneMSA.RaisonSocialeInitiale);
            ChampsMontantTotalSalaires.InitValeurs(ligneMSA.TotalSalaires, ligneMSA.TotalSalairesInitial);
            ChampsUniteGestionMSA.InitValeurs(ligneMSA.UniteGestionMSA, ligneMSA.UniteGestionMSAInitiale);
            UpdateElementsCalculAssiette(ligneMSA);
        }

        /// <summary>
        /// Reads the element at indiceLignes * 7 + indice, taking the initial code when initial is
        /// true. For example, indiceLignes 1 and indice 2 give element 9. Positions past the end
        /// give null.
        /// </summary>
        public string SetTypeElement(int indice, bool initial, int indiceLignes)
        {
            if (indiceLignes * 7 + indice >= CalculsAssiette.Count)
                return null;
            if (initial)
                return CalculsAssiette[indiceLignes * 7 + indice].CodeCalculMSAInitial;
            return CalculsAssiette[indiceLignes * 7 + indice].CodeCalculMSA;
        }

        /// <summary>
        /// Uses the same indexing as SetTypeElement and returns the label. Positions past the end
        /// give null.
        /// </summary>
        public string SetLibelleCalcul(int indice, bool initial, int indiceLignes)
        {
            if (indiceLignes * 7 + indice >= CalculsAssiette.Count)
                return null;
            if (initial)
                return CalculsAssiette[indiceLignes * 7 + indice].LibelleCalculInitial;
            return CalculsAssiette[indiceLignes * 7 + indice].LibelleCalcul;
        }

        /// <summary>
        /// Positions past the end give 0 rather than null, unlike the two string methods above.
        /// </summary>
        public decimal? SetValeurElement(int indice, bool initial, int indiceLignes)
        {
            if (indiceLignes * 7 + indice >= CalculsAssiette.Count)
                return 0;
            if (initial)
                return CalculsAssiette[indiceLignes * 7 + indice].ValeurElementInitiale;
            return CalculsAssiette[indiceLignes * 7 + indice].ValeurElement;
        }

        /// <summary>
        /// Writes current values, and initial ones only when avecValeursInitiales is true, into the
        /// target line. It then fills the seven element slots that belong to line indiceLignes.
        /// </summary>
        public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
        {
            base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);
            var ligneMSA = ligneDeclaration as ILigneMSAEtablissement;
            ligneMSA.IdMSAEntite = IdMSAEntite;
            ligneMSA.Code = Code;
            if (avecValeursInitiales)
                ligneMSA.CodeInitial = CodeInitial;
            ligneMSA.CodeActiviteProfessionnelle = CodeActiviteProfessionnelle;
            if (avecValeursInitiales)
                ligneMSA.CodeActiviteProfessionnelleInitial = CodeActiviteProfessionnelleInitial;
            // Nullable DateTime values are converted through UbiDate.FromNullableDateTime before
            // they are assigned.
            ligneMSA.DateDebutPeriode = UbiDate.FromNullableDateTime(DateDebutPeriode);
            if (avecValeursInitiales)
                ligneMSA.DateDebutPeriodeInitiale = UbiDate.FromNullableDateTime(DateDebutPeriodeInitiale);
            ligneMSA.DateFinPeriode = UbiDate.FromNullableDateTime(DateFinPeriode);
            if (avecValeursInitiales)
                ligneMSA.DateFinPeriodeInitiale = UbiDate.FromNullableDateTime(DateFinPeriodeInitiale);
            ligneMSA.EffectifCICE = EffectifCICE;
            if (avecValeursInitiales)
                ligneMSA.EffectifCICEInitial = EffectifCICEInitial;
            ligneMSA.IdentifiantEtablissement = IdMSAEtablissement;
            if (avecValeursInitiales)
                ligneMSA.IdentifiantEtablissementInitial = IdMSAEtablissementInitial;
            ligneMSA.RaisonSociale = RaisonSocialeEtablissement;
            if (avecValeursInitiales)
                ligneMSA.RaisonSocialeInitiale = RaisonSocialeEtablissementInitiale;
            // A null total is not written, so the target keeps whatever TotalSalaires it already
            // held. The initial total follows the same rule.
            if (MontantTotalSalaires.HasValue)
            {
                ligneMSA.TotalSalaires = MontantTotalSalaires.Value;
            }
            if (avecValeursInitiales)
            {
                if (MontantTotalSalairesInitial.HasValue)
                {
                    ligneMSA.TotalSalairesInitial = MontantTotalSalairesInitial.Value;
                }
            }
            ligneMSA.UniteGestionMSA = UniteGestionMSA;
            if (avecValeursInitiales)
                ligneMSA.UniteGestionMSAInitiale = UniteGestionMSAInitiale;

            // NumeroOrdre is 1-based: indiceLignes 0 gives 1.
            ligneMSA.NumeroOrdre = indiceLignes + 1;
            int i = 0;
            // Slot 1 reads element indiceLignes * 7 + 0. Slots past the end of CalculsAssiette get
            // a null type, a null label and a value of 0.
            ligneMSA.TypeElementCalcul1 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul1 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul1 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul1Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul1Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul1Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;
            ligneMSA.TypeElementCalcul2 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul2 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul2 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul2Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul2Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul2Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;
            ligneMSA.TypeElementCalcul3 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul3 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul3 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul3Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul3Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul3Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;
            ligneMSA.TypeElementCalcul4 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul4 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul4 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul4Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul4Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul4Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;
            ligneMSA.TypeElementCalcul5 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul5 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul5 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul5Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul5Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul5Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;
            ligneMSA.TypeElementCalcul6 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul6 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul6 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul6Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul6Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul6Initiale = SetValeurElement(i, true, indiceLignes);
            }
            i++;
            ligneMSA.TypeElementCalcul7 = SetTypeElement(i, false, indiceLignes);
            ligneMSA.LibelleElementCalcul7 = SetLibelleCalcul(i, false, indiceLignes);
            ligneMSA.ValeurElementCalcul7 = SetValeurElement(i, false, indiceLignes);
            if (avecValeursInitiales)
            {
                ligneMSA.TypeElementCalcul7Initial = SetTypeElement(i, true, indiceLignes);
                ligneMSA.LibelleElementCalcul7Initial = SetLibelleCalcul(i, true, indiceLignes);
                ligneMSA.ValeurElementCalcul7Initiale = SetValeurElement(i, true, indiceLignes);
            }
        }

        /// <summary>
        /// Supplies a new target line through
        /// mainManager.DeclarationMSAManager.CreateLigneMSAEtablissement.
        /// </summary>
        protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
        {
            return mainManager.DeclarationMSAManager.CreateLigneMSAEtablissement();
        }
    }
}
