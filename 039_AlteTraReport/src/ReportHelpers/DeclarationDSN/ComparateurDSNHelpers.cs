using System;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches.DSN;
using AlteTra.CalculsDADSU.Main;
using static AlteTra.Model.Declarations.DeclarationsHelper;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using AlteTra.Model.Outils;
using AlteTra.Report.ReportHelpers.DeclarationDADSU;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// One row of the comparison per employee contract. Employee identity comes from the owning
    /// ComparateurDsnSalarieValeurs, and only contract-level DSN flows are held here.
    /// </summary>
    public class ComparateurDsnContrat
    {
        private readonly ComparateurDsnSalarieValeurs _salarieValeurs;
        /// <summary>
        /// Keyed by NumeroNature, so several requested rubriques from the same flow share one
        /// entry.
        /// </summary>
        private readonly Dictionary<string, ComparateurDsnRubriqueValeurDsn> _rubriqueValeurDsn;


        public string SalarieCode { get { return _salarieValeurs.SalarieCode ; } }
        public string SalarieNom { get { return _salarieValeurs.SalarieNom; } }
        public string SalariePrenom { get { return _salarieValeurs.SalariePrenom; } }
        public string LibelleContrat { get; }

        /// <summary>
        /// Builds the label from the nature text, the start date and the end date, then prepares
        /// one DSN flow per contract-level NumeroNature.
        /// </summary>
        internal ComparateurDsnContrat(DSNPaie dsnPaie, ComparateurDsnSalarieValeurs salarieValeurs, FDSNContrat fContrat
            , List<ComparateurDsnRubrique> rubriquesDemandees)
        {
            _salarieValeurs = salarieValeurs;
            // When table S21.G00.40.007 exists, the contract nature code is shown as its label;
            // otherwise the raw code is kept.
            var temp = dsnPaie.GetTableByNumero("S21.G00.40.007");
            if (temp != null)
                LibelleContrat = temp.LibelleFromCode(fContrat.Nature);
            else
                LibelleContrat = fContrat.Nature;

            string finContrat = string.Empty;
            // An actual end of contract takes precedence over the planned end date.
            if (fContrat.FinContrat != null)
            
                finContrat = fContrat.FinContrat.DateFinContrat;
            
            else 
                finContrat = fContrat.DateFinPrevisionnelle;

            // A null end date prints "Non définie", which gives, for example, "<label> <start>-Non
            // définie".
            LibelleContrat =  LibelleContrat + " " + DADSUDateHelper.AfficheDate(fContrat.DateDebut) + "-"
                              + (finContrat == null ?"Non définie":
                                 DADSUDateHelper.AfficheDate(finContrat));

            _rubriqueValeurDsn = new Dictionary<string, ComparateurDsnRubriqueValeurDsn>();
            // on ajoute les valeurs contrat si besoin
            foreach (var rubrique in rubriquesDemandees)
            {
                // c'est une rubrique contrat
                if (rubrique.ParentProche == ComparateurDsnRubrique.ParentProcheEnum.Contrat
                        // on ajoute le flu contrat si pas déjà fait (plusieurs rubriques d'un même flux)
                    && !_rubriqueValeurDsn.ContainsKey(rubrique.NumeroNature))
                {
                    var flux = new ComparateurDsnRubriqueValeurDsn(rubrique, fContrat);
                    _rubriqueValeurDsn.Add(rubrique.NumeroNature, flux);
                }
            }
        }

        /// <summary>
        /// Drops the stored DSN flows for the given rubriques once they are no longer needed.
        /// </summary>
        internal void LibereDonneesRubriques(List<ComparateurDsnRubrique> rubriques)
        {
            foreach (var rubrique in rubriques)
            {
                _rubriqueValeurDsn.Remove(rubrique.NumeroNature);
            }
        }

        /// <summary>
        /// Returns null when the rubrique is not a contract-level one or was never requested.
        /// </summary>
        internal ComparateurDsnRubriqueValeurDsn GetRubriqueValeurDsn(ComparateurDsnRubrique rubrique)
        {
            ComparateurDsnRubriqueValeurDsn value = null;
            _rubriqueValeurDsn.TryGetValue(rubrique.NumeroNature, out value);
            return value;
        }
    }
    
    /// <summary>
    /// Holds, for one employee in one stored declaration, the payroll-computed value of each
    /// rubrique and the employee-level DSN flows, plus one ComparateurDsnContrat per declared
    /// contract.
    /// </summary>
    internal class ComparateurDsnSalarieValeurs
    {
        private readonly Guid _idDsn;
        private readonly Dictionary<string, decimal> _rubriqueValeurPaie;
        private readonly Dictionary<string, ComparateurDsnRubriqueValeurDsn> _rubriqueValeurDsn;
        private ListeSxxBases ListeRubriquesCahierTechnique;

        public string SalarieCode { get; }
        public string SalarieNom { get; }
        public string SalariePrenom { get; }

        /// <summary>
        /// Compares the declaration's InstanceId with the given id.
        /// </summary>
        public bool EstCetteDeclaration(Guid id)
        {
            return id.CompareTo(_idDsn) == 0;
        }

        public List<ComparateurDsnContrat> Contrats { get; }

        /// <summary>
        /// Determine la date de la période de calcul en fonction d'une déclaration
        /// </summary>
        private void DetermineDatePeriode(IDSNAncetre dsn
            , out UbiDate dateDebut, out UbiDate dateFin)
        {
            dateDebut = null;
            dateFin = null;

            if (dsn != null)
            {
                switch (dsn.Nature)
                {
                    case NatureDSN.DSNMensuelle:
                        dateDebut = dsn.Date.BegOfMonth;
                        dateFin = dsn.Date.EndOfMonth;
                        break;
                    case NatureDSN.FinContrat:
                    case NatureDSN.FinContratUnique:
                    case NatureDSN.ArretTravail:
                    case NatureDSN.RepriseArretTravail:
                    case NatureDSN.Chomage:
                        dateDebut = dsn.Date.BegOfMonth;
                        dateFin = dsn.Date;
                        break;
                    case NatureDSN.RepriseHistorique:
                        dateDebut = dsn.Date;
                        dateFin = dsn.Date.EndOfMonth;
                        break;
                }
                // dans le cas de la nature DSNAnnulationReconstitution et DSNSortieMensuelle on a une date de debut de calcul > date de fin de calcul
                if (dateDebut.CompareTo(dateFin) == 1)
                    dateDebut = dateFin;
            }
        }

        /// <summary>
        /// Pour chaque contrat du tableau S21.G00.40 on fait le calcul de la rubrique spécifiée
        /// </summary>
        private decimal CalculeDsnTouteNature(ICalculDSN calculDsn, ElementCalculDSN elementCalculDsn,
            AlteTra.Model.Salaries.ISalarie salarie, AlteTra.Model.Salaries.ISalariePoste salariePoste,
            UbiDate dateDebut, UbiDate dateFin,
            ListeBulletinsRubriques _bulletinsRubriquesEnCours,
            ListeBulletinsVariables _bulletinsVariablesEnCours, ParametresLignesCalcul parametres)
        {
            decimal result = new decimal();
            var parent = ListeRubriquesCahierTechnique.FindDonneeByNumero(calculDsn.Code) as SxxDonnee;
            // Yields 0 when the code or its parent nature is not found in the technical
            // specification.
            if (parent != null)
            {
                var rubrique = (SxxDonnee)ListeRubriquesCahierTechnique.FindDonneeByNumero(parent.Parent.RubriqueNature);
                if (rubrique != null)
                {
                    foreach (var valeur in rubrique.TableAssociee.Valeurs)
                    {
                        result += calculDsn.CalculeValeur(salarie, salariePoste, dateDebut, dateFin, valeur.Code,
                            null, false, _bulletinsRubriquesEnCours, _bulletinsVariablesEnCours, null,
                            parametres);
                    }
                }
            }
            return result;
        }

        // On a l'objconstructeur de la classe ComparateurDsnSalarieValeurs
        public ComparateurDsnSalarieValeurs(IPaieMainManager paieMainManager, DSNPaieManager dsnPaieManager,
            Guid? idEtablissementDeclaration,
            FDSNSalarie fSalarie, List<ComparateurDsnRubrique> rubriquesDemandees, List<ElementCalculDSN> elementsCalculDSNs)
        {
            SalarieCode = fSalarie.Code;
            SalarieNom = fSalarie.Nom;
            SalariePrenom = fSalarie.Prenom;
            var dsn = dsnPaieManager.Dsn.DSNStockee;
            _idDsn = dsn.InstanceId;

            var salarie = paieMainManager.SalariesManager.GetSalarieBySK(fSalarie.Code);
            // An unknown employee code leaves both salarie and salariePoste null, and they are
            // passed on as such.
            var salariePoste = salarie != null ? salarie.SalariePoste : null;

            // date debut et date de fin de la période (utilisée dans la méthode GetDonneesBulletin...)
            UbiDate dateDebut = null;
            UbiDate dateFin = null;

            DetermineDatePeriode(dsn, out dateDebut, out dateFin);

            // premier out résultat => S21.G00.50.009 (avec les attributs écart et profil analytique)
            // seul le premier nous intéresse
            List<KeyBulletin> listeKeys = null;

            // deuxième out résultat => Nombre D'heures et montants paiement avec : M21.G01 (Net et IR)
            //                                                                      M21.G02(Cotisations)     
            //                                                                      M21.G03(Base Assujettis)
            // Dans le tableau : Récapitulatif des montants de paiement
            // la liste seule liste exploitée est celle là
            ListeBulletinsRubriques bulletinsRubriques = null;

            //Dans le tableau :  une ligne par occurrence associée aux valeurs
            // variables spécifiques
            ListeBulletinsVariables bulletinsVariables = null;

            // Dans le tableau suivi des risques accidents du travail
            // ne nous concerne pas ici.
            ListeBulletinsIdCaisses bulletinsIdCaisses = null;
            ListeBulletinsIdContrats bulletinsIdContrats = null;

            // Si c'est une DSN mensuelle
            if (dsn.Nature == NatureDSN.DSNMensuelle)
            {
                // la liste S21.G00.50 n'est pas exploitée : on appelle la méthode avec les valeurs par défaut
                paieMainManager.GetDonneesBulletinPourDSNMensuelle(salariePoste, idEtablissementDeclaration, dateDebut, dateFin, false, null
                    , out listeKeys, out bulletinsRubriques, out bulletinsVariables, out bulletinsIdCaisses,
                    out bulletinsIdContrats, dsn.Version >= VersionDSN.P19V01);
            }
            else // sinon on appel avec d'autres valeurs par défaut
            {
                paieMainManager.GetDonneesBulletinPourDSNSignalement(salariePoste, idEtablissementDeclaration, dateDebut, dateFin,
                    null, out listeKeys, out bulletinsRubriques, out bulletinsVariables, out bulletinsIdCaisses,
                    out bulletinsIdContrats);
            }

            // Set here because CalculeDsnTouteNature reads it in the loop below.
            ListeRubriquesCahierTechnique = dsnPaieManager.Dsn.ListeRubriquesCahierTechnique;
            var paramLignesCalcul = new ParametresLignesCalcul(_idDsn);
            
            _rubriqueValeurPaie = new Dictionary<string, decimal>();
            // on calcule de beaucoup de valeurs paie
            foreach (var element in elementsCalculDSNs)
            {
                // Each NumeroNature is computed once, even when several elements share it.
                if (!_rubriqueValeurPaie.ContainsKey(element.NumeroNature))
                {
                    // pour calculer la rubrique nous avons besoin d'un ICalculDSN => GetCalculDSNBySk
                    // de DSNPaieManager, en lui passant en paramètre le code de la rubrique DSN numéro de la « rubrique»
                    ICalculDSN calculDsn = paieMainManager.DeclarationDSNManager.GetCalculDSNBySK(element.Numero);
                    // Elements with no calculation registered get no paid value, and GetValeurPaie
                    // then returns 0.
                    if (calculDsn != null)
                    {
                        // on appel pour calcul de la rubrique CalculValeur de ICalculDSN
                        decimal valeur = new decimal();
                        if (element.EstRubriqueEnumereeToutType)
                        {
                            valeur = CalculeDsnTouteNature(calculDsn, element, salarie, salariePoste, dateDebut, dateFin,
                                bulletinsRubriques, bulletinsVariables, paramLignesCalcul);
                        }
                        else
                        {
                            EcheanceExigibiliteDSNEnum echeanceExigibilite =
                                DSNPaieHelper.GetEcheanceExigibiliteSalarie(null, salarie, dateFin, paieMainManager);
                            valeur = calculDsn.CalculeValeur(salarie, salariePoste, dateDebut, dateFin, element.Nature, null, false
                                , bulletinsRubriques, bulletinsVariables, null, paramLignesCalcul);
                        }

                        // on rajoute à la liste les valeurs de la rubrique du cahier TEchnique
                        _rubriqueValeurPaie.Add(element.NumeroNature, valeur);
                    }
                }
            }

            _rubriqueValeurDsn = new Dictionary<string, ComparateurDsnRubriqueValeurDsn>();
            // on ajoute les valeurs des fluxs dsn si besoin
            foreach (var rubrique in rubriquesDemandees)
            {
                 // c'est une rubrique dans le bloc salarié
                if (rubrique.ParentProche == ComparateurDsnRubrique.ParentProcheEnum.Salarie
                 // on ajoute le flu dsn si pas déjà fait (plusieurs rubriques d'un même flux)
                    && !_rubriqueValeurDsn.ContainsKey(rubrique.NumeroNature))
                {
                    var flux = new ComparateurDsnRubriqueValeurDsn(rubrique, fSalarie);
                    _rubriqueValeurDsn.Add(rubrique.NumeroNature, flux);
                }
            }

            // Contracts are created last, after both dictionaries are filled, because each one
            // keeps a reference to this instance.
            Contrats = new List<ComparateurDsnContrat>();
            foreach (var fContrat in fSalarie.Contrats)
            {
                Contrats.Add(new ComparateurDsnContrat(dsnPaieManager.Dsn, this, fContrat, rubriquesDemandees));
            }
        }

        internal void LibereDonneesRubriques(List<ComparateurDsnRubrique> rubriques)
        {
            foreach (var rubrique in rubriques)
            {
                _rubriqueValeurPaie.Remove(rubrique.Numero);
                if (rubrique.ParentProche == ComparateurDsnRubrique.ParentProcheEnum.Salarie)
                    _rubriqueValeurDsn.Remove(rubrique.Numero);
            }
        }

        /// <summary>
        /// Returns 0 when no value was computed. Otherwise applies the rubrique's expression and
        /// rounding, with 2 decimals when none is set.
        /// </summary>
        internal decimal GetValeurPaie(ComparateurDsnRubrique rubrique)
        {
            decimal value=new decimal();
            if (_rubriqueValeurPaie.TryGetValue(rubrique.NumeroNature, out value))
            {
                // les expressions et le nombre de décimales sont dans ComparateurDsnRubriquesSelection
                value = RubriqueDonnee.ValeurAppliqueExpressionMontant(value, rubrique.ExpressionMontant,
                    rubrique.NbDecimales.HasValue ? rubrique.NbDecimales.Value : 2);
            }

            return value;
        }

        /// <summary>
        /// Returns null when no employee-level flow was stored for this rubrique.
        /// </summary>
        internal ComparateurDsnRubriqueValeurDsn GetRubriqueValeurDsn(ComparateurDsnRubrique rubrique)
        {
            ComparateurDsnRubriqueValeurDsn value = null;
            _rubriqueValeurDsn.TryGetValue(rubrique.NumeroNature, out value);
            return value;
        }
    }
}
