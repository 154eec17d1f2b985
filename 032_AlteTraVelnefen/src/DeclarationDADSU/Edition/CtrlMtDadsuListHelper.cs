/*
 * Builds the rows of a DADS-U amount control listing: callers register columns (rubrique numbers)
 * with the AddRubrique overloads and people (employees or fee beneficiaries) with
 * AddAncetresAndFilter, then read ListeLigneMontantsControle. On first read the rows are built
 * once and cached. Each row holds one cell per column: either one person's values, or, when
 * CumulEtablissement is set, the summed values of every retained person of one requested
 * establishment. Cell values are found by searching the person's rubrique group tree for data
 * carrying the column's number. When the declaration has several establishments, employee data is
 * also filtered to the establishment the cell belongs to.
 */
using System.Collections.Generic;
using System.Globalization;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.Dossier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
    public class CtrlMtDadsuListHelper : ICtrlMtDadsuListHelper
    {
        /// <summary>
        /// Selects the row labels and whether per-establishment filtering of data applies; it is
        /// set through the int property SourceAncetreType, where 0 is Salarie and 1 is
        /// Beneficiaire.
        /// </summary>
        public enum SourceType
        {
            Salarie = 0,
            Beneficiaire = 1
        }

        /// <summary>
        /// Column keys in the order they were added, which is the order of the cells in each row; a
        /// key added twice appears twice here and yields two cells built from the same column.
        /// </summary>
        private List<string> _idColumns = new List<string>();

        private List<FAncetre> _ancetres = new List<FAncetre>();

        /// <summary>
        /// One column per key; only the first column registered under a key is kept.
        /// </summary>
        private Dictionary<string, CtrlMtDadsuColonne> _colonnes = new Dictionary<string, CtrlMtDadsuColonne>();
        /// <summary>
        /// Null until ListeLigneMontantsControle is first read, then holds the built rows for good.
        /// </summary>
        private List<ICtrlMtDadsuLigne> _listLigneMontants;
        private string _titre;
        private SourceType _sourceTypeList;
        private readonly bool _dadsuMultiEtablissements;

        public CtrlMtDadsuListHelper(DADSUPaieManager paieManager, List<FEtablissement> etablissementsDemandes)
        {
            PaieManager = paieManager;
            Etablissements = etablissementsDemandes;
            // Counts every establishment of the declaration, not only the requested ones, so
            // filtering by establishment still applies when a single establishment is requested
            // out of several.
            _dadsuMultiEtablissements =((DADSUBase)PaieManager.Dadsu).GetAllEtablissements().Count > 1;
        }

        public List<FEtablissement> Etablissements { get; }

        public bool ImprimerZeros
        {
            get;
            set;
        }

        public bool ImprimerNumerosRubrique {
            get;
            set;
        }

        public bool CumulEtablissement {
            get;
            set;
        }

        /// <summary>
        /// The int is cast to the enum without a range check.
        /// </summary>
        public int SourceAncetreType
        {
            get { return (int)_sourceTypeList; }
            set { _sourceTypeList = (SourceType)value; }
        }

        public string SourceAncetreTypeString
        {
            get
            {
                switch (_sourceTypeList)
                {
                    case SourceType.Salarie:
                        // In cumul mode a row stands for an establishment, so the beneficiary
                        // label is empty and the employee label becomes "Cumul Salariés".
                        return CumulEtablissement ? "Cumul Salariés" : "Salarié";
                    case SourceType.Beneficiaire:
                        return CumulEtablissement ? "" : "Bénéficiaire";
                    default:
                        return "";
                }
            }
        }

        public string Titre
        {
            get
            {
                // Outside cumul mode the title is prefixed with the label of the first requested
                // establishment, so Etablissements must not be empty.
                return CumulEtablissement ? _titre :  Etablissements[0].Label + " : " + _titre;
            }
            set
            {
                _titre = value;
            }
        }

        public DADSUPaieManager PaieManager { get; }

        public bool IsEmpty {
            get {
                // Reading ListeLigneMontantsControle builds the rows if they are not built yet.
                return ListeLigneMontantsControle == null || ListeLigneMontantsControle.Count == 0;
            }
        }

        public bool IsListEmptyFromAmounts
        {
            // Renvoie vrai si toutes les lignes sont vides
            get
            {
                if (ListeLigneMontantsControle == null || ListeLigneMontantsControle.Count == 0)
                    return true;
                // When zeros are printed, any non-empty list counts as having content, whatever
                // the amounts.
                if (ImprimerZeros)
                    return false;
                bool allVide = true;
                foreach (ICtrlMtDadsuLigne l in ListeLigneMontantsControle)
                {
                    if (l != null && !l.IsLigneMontantsVide)
                    {
                        allVide = false;
                        break;
                    }
                }

                return allVide;
            }
        }
 
        public void AddRubrique(string numeroRubrique, string rubriqueEnumDependante, string valeurEnum, string titreColonne, bool totalisable)
        {
            // The key concatenates the three strings, so "A", "B", "1" gives "AB1"; a null part
            // adds nothing.
            string myColKey = numeroRubrique + rubriqueEnumDependante + valeurEnum;
            _idColumns.Add(myColKey);
            // ImprimerNumerosRubrique is read now, so it must be set before the columns are added.
            CtrlMtDadsuColonne colCell = new CtrlMtDadsuColonne(numeroRubrique, rubriqueEnumDependante, valeurEnum, titreColonne, ImprimerNumerosRubrique, PaieManager, totalisable, false);
            // The key is already in _idColumns, so a duplicate still adds a cell, which reuses the
            // first column.
            if (!_colonnes.ContainsKey(myColKey))
            {
                _colonnes.Add(myColKey, colCell);
            }
        }

        public void AddRubrique(string numeroRubrique, string rubriqueEnumDependante, string valeurEnum, string titreColonne)
        {
            AddRubrique(numeroRubrique, rubriqueEnumDependante, valeurEnum, titreColonne, true);
        }

        /// <summary>
        /// The other single-number overloads end here: with no argument given, the title is null,
        /// the column is totalisable and every period is used.
        /// </summary>
        public void AddRubrique(string numeroRubrique, string titre, bool totalisable, bool dernierePeriodeSeulement)
        {
            _idColumns.Add(numeroRubrique);
            CtrlMtDadsuColonne col = new CtrlMtDadsuColonne(numeroRubrique, titre, ImprimerNumerosRubrique, PaieManager, totalisable, dernierePeriodeSeulement);
            if (!_colonnes.ContainsKey(numeroRubrique))
            {
                _colonnes.Add(numeroRubrique, col);
            }
        }

        public void AddRubrique(string numeroRubrique,string titre, bool totalisable) {
            AddRubrique(numeroRubrique, titre, totalisable, false);
        }

        public void AddRubrique(string numeroRubrique, bool totalisable, bool dernierePeriodeSeulement)
        {
            AddRubrique(numeroRubrique,(string)null, totalisable, dernierePeriodeSeulement);
        }

        public void AddRubrique(string numeroRubrique, bool totalisable)
        {
            AddRubrique(numeroRubrique, null, totalisable);
        }

        public void AddRubrique(string numeroRubrique)
        {
            AddRubrique(numeroRubrique, true);
        }

        /// <summary>
        /// Keeps only employees with at least one activity period in a requested establishment;
        /// both overloads append to the same list.
        /// </summary>
        public void AddAncetresAndFilter(List<FSalarie> salaries)
        {
            foreach (FSalarie sal in salaries)
            {
                if (SalarieAppartientAuxEtablissements(sal, Etablissements))
                    _ancetres.Add(sal);
            }
        }

        public void AddAncetresAndFilter(List<FBeneficiaireHonoraires> beneficiairesHono)
        {
            foreach (FBeneficiaireHonoraires ben in beneficiairesHono)
            {
                if (BeneficiaireHonoAppartientAuxEtablissements(ben, Etablissements))
                    _ancetres.Add(ben);
            }
        }

        // Cumul par calcul des totaux dans chaque cellule
        private void InitLignesMontants()
        {
            // Columns, people and CumulEtablissement must all be set before this runs, since the
            // result is cached and is never rebuilt.
            _listLigneMontants = new List<ICtrlMtDadsuLigne>();

            // One row per requested establishment, with the establishment as the row's ancestor.
            if (CumulEtablissement)
            {
                foreach (FEtablissement etab in Etablissements)
                {
                    CtrlMtDadsuLigne ligne = new CtrlMtDadsuLigne(this);
                    foreach (string colKey in _idColumns)
                    {
                        // Takes the retained people of this establishment; for a column whose data
                        // is not cumulable, the cell holds an empty value.
                        CtrlMtDadsuLigneMontant montant = ProcessEtablissementCumul(_colonnes[colKey], GetSalarieFiltres(etab), etab);
                        // A null result means the column has no SxxBaseItem; the cell is then left
                        // out, so a row can hold fewer cells than there are columns.
                        if (montant != null)
                            ligne.AddMontant(montant);
                    }

                    ligne.Ancetre = etab;
                    _listLigneMontants.Add(ligne);
                }
            }
            else
            {
                // One row per retained person, in the order they were added.
                foreach (FAncetre anc in _ancetres)
                {
                    CtrlMtDadsuLigne ligne = new CtrlMtDadsuLigne(this);
                    foreach (string colKey in _idColumns)
                    {
                        // Per-person rows filter against the first requested establishment the
                        // employee belongs to.
                        CtrlMtDadsuLigneMontant montant = ProcessAncetreCumul(_colonnes[colKey], anc, GetEtablissementAncetre(anc));
                        if (montant != null)
                            ligne.AddMontant(montant);
                    }

                    ligne.Ancetre = anc;
                    _listLigneMontants.Add(ligne);
                }
            }
        }

        private CtrlMtDadsuLigneMontant ProcessEtablissementCumul(CtrlMtDadsuColonne colonneMontants, List<FAncetre> ancetres, FEtablissement etablissement)
        {
            if (colonneMontants.SxxBaseItem == null)
                return null;

            double amountCumul = 0.0;
            // Sums each person's cell; for example, persons with 100 and 250.5 give 350.5.
            // ProcessAncetreCumul cannot return null here because SxxBaseItem was checked just
            // above.
            if (colonneMontants.SxxBaseItem.Nature == TypeNature.Cumulable)
            {
                // Faire le cumul
                foreach (FAncetre anc in ancetres)
                {
                    CtrlMtDadsuLigneMontant ligneAncetre = ProcessAncetreCumul(colonneMontants, anc, etablissement);
                    amountCumul += ligneAncetre.AmountValue;
                }
                return new CtrlMtDadsuLigneMontant(colonneMontants.Numero, amountCumul, colonneMontants);
            }

            return new CtrlMtDadsuLigneMontant(colonneMontants.Numero, "", colonneMontants);
            
        }

        private CtrlMtDadsuLigneMontant ProcessAncetreCumul(CtrlMtDadsuColonne colonneMontants, FAncetre ancetre, FEtablissement etablissement)
        {
            if (colonneMontants.SxxBaseItem == null)
                return null;

            // A column without a dependent rubrique looks up its own number; otherwise only data
            // sharing a group with the matching dependent value is taken.
            List<RubriqueDonnee> lDonneesNumero = string.IsNullOrEmpty(colonneMontants.NumeroRubDependant) ?
                     SearchRubriqueDonnee(colonneMontants.Numero, null, ancetre.Groupe) : SearchEnumRubriqueDonnee(colonneMontants, ancetre);

            // FIltrer par établissement
            if (_dadsuMultiEtablissements && _sourceTypeList == SourceType.Salarie)
            {
                lDonneesNumero = TrierDonneesEtablissement(lDonneesNumero, (FSalarie)ancetre, etablissement);
            }

            // Construire la sortie en fct de ce qu'on trouve.
            if (colonneMontants.SxxBaseItem.Nature == TypeNature.Cumulable)
            {
                // All add
                double amountCumul = 0.0;
                if (lDonneesNumero.Count > 0)
                {
                    // S'il faut n'imprimer que les dernières informations: ajouter pas les autres(exemple typique: date de début pour les contrats de travail)
                    for (int index = colonneMontants.DernierePeriodeSeulement ? lDonneesNumero.Count - 1 : 0; index < lDonneesNumero.Count; index++)
                    {
                        RubriqueDonnee donneeTrouvee = lDonneesNumero[index];
                        // Values are parsed with the invariant culture, so "12.50" gives 12.5; a
                        // value that does not parse adds nothing, and if none parse the cell holds
                        // 0.
                        bool converti = double.TryParse(donneeTrouvee.Valeur, System.Globalization.NumberStyles.Any, CultureInfo.InvariantCulture.NumberFormat, out double amount);
                        if (!converti)
                            continue;
                        amountCumul += amount;
                    }
                }
                return new CtrlMtDadsuLigneMontant(colonneMontants.Numero, amountCumul, colonneMontants);
            }
            else
            {
                // Pour l'instant on ne prend que le premier.
                string myValue = "";
                // For non-cumulable data only the first datum found is shown, and the cell is
                // empty when none is found.
                if(lDonneesNumero.Count > 0)
                    myValue = lDonneesNumero[0].Valeur;

                return new CtrlMtDadsuLigneMontant(colonneMontants.Numero, myValue, colonneMontants);
            }

 
        }

        private List<RubriqueDonnee> TrierDonneesEtablissement(List<RubriqueDonnee> lDonneesNumero, FSalarie ancetre, FEtablissement etablissement)
        {
            // Keeps the data of the establishment in their original order.
            List<RubriqueDonnee> lDonnes = new List<RubriqueDonnee>();
            foreach (RubriqueDonnee don in lDonneesNumero)
            {
                if (DonneeAppartientAEtablissement(don, ancetre, etablissement))
                    lDonnes.Add(don);
            }
            return lDonnes;
        }

        private List<RubriqueDonnee> SearchEnumRubriqueDonnee(CtrlMtDadsuColonne colonneMontants, FAncetre ancetre)
        {
            // Data of the column's own number and data of the dependent rubrique are searched in
            // the same group tree and then paired by parent group.
            List<RubriqueDonnee> lDonneesNumero = this.SearchRubriqueDonnee(colonneMontants.Numero, null, ancetre.Groupe);
            List<RubriqueDonnee> lDonneesNumero_j_retourner = new List<RubriqueDonnee>();

            // La valeur peut être optionnelle !
            List<RubriqueDonnee> lDonneesNumeroEnum = this.SearchRubriqueDonnee(colonneMontants.NumeroRubDependant, colonneMontants.NumeroRubDependantValue, ancetre.Groupe);
            // Matcher les deux (Faire le tri) -> Ne retourner que les données dont les parents sont les mêmes
            foreach (RubriqueDonnee donneeLigne in lDonneesNumero)
            {
                foreach (RubriqueDonnee donneeEnum in lDonneesNumeroEnum)
                {
                    // Les groupes sont eux-mêmes enfants !
                    RubriqueGroupePaie gpF = (RubriqueGroupePaie)(object)donneeLigne.Parent;
                    RubriqueGroupePaie gpEn = donneeEnum.Parent as RubriqueGroupePaie;
                    // A datum is added once for each dependent datum sharing its parent group, so
                    // several matches in one group add it several times.
                    if (gpF == gpEn)
                    {
                        lDonneesNumero_j_retourner.Add(donneeLigne);
                    }
                }
            }
            return lDonneesNumero_j_retourner;
        }

        private List<RubriqueDonnee> SearchRubriqueDonnee(string numeroRubrique, string value, RubriqueGroupe groupe)
        {
            // Only data being evaluated for the current message are searched.
            ListeRubriquesDonnees lesDonnees = groupe.DonneesEnfantsMessageEnCoursEvaluation;
            List<RubriqueDonnee> foundD = lesDonnees.FindAll(d => d.Numero == numeroRubrique);
            if (!string.IsNullOrEmpty(value))
                foundD = foundD.FindAll(d => d.Valeur == value);

            // Subgroups are searched only when nothing matches at this level: if a group holds one
            // match directly and two more in a child group, only the direct one is returned.
            if (foundD.Count == 0)
            {
                // Rechercher dans les sous-groupes récursivement (attention, les données peuvent être présentes dans la structure dans le même niveau de profondeur !)
                ListeRubriquesGroupes lesGroupes = groupe.GroupesEnfantsMessageEnCoursEvaluation;
                foreach (RubriqueGroupe gpE in lesGroupes)
                {
                    List<RubriqueDonnee> forGDD = SearchRubriqueDonnee(numeroRubrique, value, gpE);
                    if (forGDD.Count > 0)
                        foundD.AddRange(forGDD);
                }
                return foundD;
            }
            else {
                return foundD;
            }
        }

        #region Lignes Montants
        public List<ICtrlMtDadsuLigne> ListeLigneMontantsControle
        {
            get
            {
                // Building happens on first read; rubriques or people added later do not change
                // the returned list.
                if (_listLigneMontants == null)
                    InitLignesMontants();
                return _listLigneMontants;
            }
        }

        #endregion

        #region Outils
        private FEtablissement GetEtablissementAncetre(FAncetre ancetre)
        {
            // For an employee, returns the first requested establishment, in list order, where
            // they have an activity period.
            FSalarie salarie = ancetre as FSalarie;
            if (salarie != null)
            {
                foreach (FEtablissement etab in Etablissements)
                {
                    if (SalarieAppartientALEtablissement(salarie, etab))
                        return etab;
                }
            }
            // Beneficiaries, and employees matching none of the establishments, fall back to the
            // first requested establishment.
            return Etablissements[0];
        }

        private List<FAncetre> GetSalarieFiltres(FEtablissement etablissement)
        {
            List<FAncetre> listeOut = new List<FAncetre>();
            foreach (FAncetre anc in this._ancetres)
            {
                // An employee with periods in two requested establishments is counted in both
                // establishment rows; the establishment filtering of their data keeps each amount
                // in its own row.
                if (anc is FSalarie)
                {
                    FSalarie salarieAncetre = (anc as FSalarie);
                    if (SalarieAppartientALEtablissement(salarieAncetre, etablissement))
                        listeOut.Add(salarieAncetre);
                }
                else if (anc is FBeneficiaireHonoraires)
                {
                    // A beneficiary belongs only to the establishment paying the fees, matched by
                    // NIC.
                    if (((FBeneficiaireHonoraires)anc).EtablissementVersantHonoraires.Nic == etablissement.Nic)
                        listeOut.Add(anc);
                }
            }
            return listeOut;
        }

        private static bool BeneficiaireHonoAppartientAuxEtablissements(FBeneficiaireHonoraires beneficiaire, List<FEtablissement> etablissementsDemandes)
        {
            bool estDansEtab = false;
            foreach (FEtablissement etab in etablissementsDemandes)
            {
                if (BeneficiaireHonoAppartientAlEtablissement(beneficiaire, etab))
                {
                    estDansEtab = true;
                    break;
                }
            }
            return estDansEtab;
        }

        private static bool BeneficiaireHonoAppartientAlEtablissement(FBeneficiaireHonoraires beneficiaire, FEtablissement etablissementsDemande)
        {
            // Establishments are matched by NIC alone.
            return beneficiaire.EtablissementVersantHonoraires.Nic == etablissementsDemande.Nic;
        }

        private bool SalarieAppartientAuxEtablissements(FSalarie salarie, List<FEtablissement> etablissementsDemandes)
        {
            bool estDansEtab = false;
            foreach (FEtablissement etab in etablissementsDemandes)
            {
                if (SalarieAppartientALEtablissement(salarie, etab))
                {
                    estDansEtab = true;
                    break;
                }
            }
            return estDansEtab;
        }

        private bool SalarieAppartientALEtablissement(FSalarie salarie, FEtablissement etablissement)
        {
            bool estDansEtab = false;
            // Any activity period counts, whatever its dates.
            foreach (FSalariePeriodeActivite periodeActivite in salarie.PeriodesActivite)
            {
                if (periodeActivite.NicEtablissement == etablissement.Nic)
                {
                    estDansEtab = true;
                    break;
                }
            }
            return estDansEtab;
        }

        private bool DonneeAppartientAEtablissement(RubriqueDonnee donnee, FSalarie salarie, FEtablissement etablissement)
        {
            // Only payroll data can be linked to an establishment; any other datum is rejected and
            // therefore dropped from the filtered list.
            RubriqueDonneePaie donneeEtabExact = donnee as RubriqueDonneePaie;
            if (donneeEtabExact != null)
            {
                IEtablissement etab = donneeEtabExact.GetCurrentEtablissement();
                // A datum tied to another establishment is rejected without looking at the
                // activity periods.
                if (etab != null && etab.Nic == etablissement.Nic)
                    return true;
                if (etab == null)
                {
                    // A datum with no establishment of its own takes one from an activity period:
                    // for supplementary variables this is the employee's last activity period.
                    if (donneeEtabExact.Source == SourceDADSU_Cahier.VariablesComplementaires)
                    {
                        // Rechercher sur le PeriodeActivite du Salarie
                        FSalariePeriodeActivite period1 = salarie.DernierePeriodeActivite;
                        return period1 != null && period1.NicEtablissement == etablissement.Nic;
                    }
                    else
                    {
                        // Rechercher sur la période du Contrat de travail
                        FSalariePeriodeActivite period = donnee.Dadsu.FindSalariePeriodeActivite(donnee);
                        return (period != null && period.NicEtablissement == etablissement.Nic);
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
