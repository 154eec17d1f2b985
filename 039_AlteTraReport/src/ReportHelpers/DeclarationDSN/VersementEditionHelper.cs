using AlteTra.Model.DeclarationDSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;
using AlteTra.Model.DeclarationDSN.Edition;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// Fetches a period's payments and keeps only those from the retained monthly declarations and
    /// the requested employee code range.
    /// </summary>
    public class VersementEditionHelper : VersementsHelper
    {
        public ListeVueVersementOpsDSN GetVersements(byte asyncProgress
                                        , ParametresVersements parametresEditionVersements
                                        , bool filtreCodesCotisation
                                        , InfosLogicielPaie infosLogicielPaie
                                        , IPaieMainManager mainManager
                                        , ref bool isCanceled)
        {
            // Includes every payment periodicity value, so periodicity does not narrow the query.
            var filtrePeriodicite = PredicatSqlListeEnumPeriodiciteSurSelecteurMultiPeriodes(Enum.GetValues(typeof(PeriodiciteVersementsEnum)).Cast<int>().ToList());
            var versements = ListeVueVersementOpsDSN.RemplitListeVersementByTypes(parametresEditionVersements.DateDebut
                                                            , parametresEditionVersements.DateFin
                                                            , parametresEditionVersements.DsnPASRAU
                                                            , filtrePeriodicite
                                                            , true
                                                            , mainManager
                                                            , parametresEditionVersements.TypesVersement
                                                            , filtreCodesCotisation
                                                            , asyncProgress
                                                            , isCanceled);

            // The query covers all declarations in the period; establishment and employee code
            // selection is applied only afterwards.
            return FiltreVersements(parametresEditionVersements, mainManager, versements);
        }

        //Permet de retourner une liste de versements sans détails sommé par fraction en supprimant l'ensemble des salariés en doublons
        public static ListeVueVersementOpsDSN GetVersementsSansDetail(ListeVueVersementOpsDSN versements, ParametresVersements parametresEditionVersements, IPaieMainManager mainManager)
        {
            // Each payment type is filtered and summarised separately, so a payment matching
            // several requested types would be added once per type.
            var versementsSansDetail = new ListeVueVersementOpsDSN();
            foreach (var typeVersement in parametresEditionVersements.TypesVersement)
            {
                var versementsFiltre = new ListeVueVersementOpsDSN();
                // Looks up the origin monthly declaration for every payment to get its regime, one
                // lookup per payment and type.
                versementsFiltre.AddRange(versements.Where(x => DSNListeHelper.GetTypeVersementPourOrganismeEtRegime(x.TypeOrganisme, PaieQueriesHelper.GetDSNMensuelle(x.IdDsnOrigine, mainManager, false).Regime) == typeVersement));
                versementsSansDetail.AddRange(DSNListeHelper.GetVersementSansDetail(versementsFiltre, typeVersement));
            }
            return versementsSansDetail;
        }

        private static ListeVueVersementOpsDSN FiltreVersements(ParametresVersements parametresEditionVersements
                                                                    , IPaieMainManager mainManager
                                                                    , ListeVueVersementOpsDSN listeVersement)
        {
            var etablissements = new List<Guid>();
            // An absent or empty establishment selection means all payroll establishments.
            if (parametresEditionVersements.SelectionEtablissements == null || parametresEditionVersements.SelectionEtablissements.Count == 0)
            {
                //pour isoler les coupures temporaires (en auto-relation, typiquement coupée le 12 decembre par anticipation, puis le 31/12 par principe comme en '205-1', mais aussi en interne à l'établissement final des regroupement multi-intles), on filtre sur le dernier établissement du parcours de coupure, c est à dire en se filtrant sur les établissements de paie, et non ceux des dsn, a l'instar de la DADS-U
                var listeEtablissements = mainManager.DossierManager.GetAllEtablissements();
                foreach (IEtablissement etablissement in listeEtablissements)
                {
                    etablissements.Add(etablissement.InstanceId);
                }
            }
            else
            {
                etablissements.AddRange(parametresEditionVersements.SelectionEtablissements);
            }

            // This list decides which declarations survive; declarations it leaves out drop every
            // payment linked to them.
            var listeTousDSNMensuelles = DSNPaieHelper.GetDSNMensuellePourTraitement(mainManager, parametresEditionVersements.DateDebut, parametresEditionVersements.DateFin, etablissements);

            //On filtre dans un second temps les versements afin de ne conserver
            //que les DSN issues de la liste précedemment calculée => exemple la DSN RAR qui est
            //exclue par le DSNPaieHelper.GetEtabLogiqueAFiltrer

            var listeDsnMensuelle = listeTousDSNMensuelles?.ToList();
            var resultat = new ListeVueVersementOpsDSN();

            foreach (var versementOps in listeVersement)
            {
                // Without either code bound every payment is kept, including base payments with no
                // employee code. With any bound set, payments lacking a code are dropped and codes
                // are compared ordinally as strings, both bounds inclusive, so "10" sorts before
                // "9".
                if (listeDsnMensuelle.Find(x => x.InstanceId == versementOps?.IdDsnOrigine) != null
                    && (parametresEditionVersements.CodeSalarieInf == null && parametresEditionVersements.CodeSalarieSup == null
                        || !string.IsNullOrEmpty(versementOps.CodeSalarie)
                            && (parametresEditionVersements.CodeSalarieInf == null || versementOps.CodeSalarie.CompareTo(parametresEditionVersements.CodeSalarieInf) >= 0)
                            && (parametresEditionVersements.CodeSalarieSup == null || versementOps.CodeSalarie.CompareTo(parametresEditionVersements.CodeSalarieSup) <= 0)))
                {
                    // Input order is preserved, which the duplicate check in the cumul building
                    // depends on.
                    resultat.Add(versementOps);
                }
            }

            return resultat;
        }
    }
}
