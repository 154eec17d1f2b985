/*
 * Builds the rows of a payroll report, grouped by establishment, for the report object this helper
 * wraps. InitialiseEdition creates one header for the company's main establishment and then one
 * for each other establishment. Each header's three rates and every employee figure come from
 * evaluating a script text held in CstDonnees.Instance.ScriptFillonTepa, through _calculeValeur,
 * against an evaluation context for the establishment or the employee over the report period. The
 * report's TypeEtatFillonTepa decides which employee fields are computed. Every other field is
 * left as the row factory created it.
 */
using System;
using System.Collections.Generic;

using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Util;

using AlteTra.Model.Outils;
using AlteTra.Model.Script;

namespace AlteTra.Model.EtatsDePaie
{
	public sealed class EtatFillonTepaHelperObject : PaieHelperObject
	{
        public EtatFillonTepaHelperObject(IEtatFillonTepa etatFillonTepa)
			: base(etatFillonTepa)
		{
		}

        #region Methods


        /// <summary>
        /// Fills the caller's list in order: the main establishment first, then the others in the
        /// order GetAllEtablissements returns them. Headers are appended, so anything already in
        /// the list is kept. Because InitialiseEditionUnEtablissement returns true, each
        /// establishment gets a header, even one with no employees.
        /// </summary>
        public void InitialiseEdition (List<IEtatFillonTepaEntete> listEtatFillonTepaEntete)
        {
            // The main establishment is passed as both arguments. The header is built and its
            // rates are evaluated before the employee rows are added.
            IEtatFillonTepaEntete etablissPrincipalFillonTepaEntete = _AjouteEtablissement(MainManager.DossierManager.Societe.EtablissementPrincipal, MainManager.DossierManager.Societe.EtablissementPrincipal);

            if (InitialiseEditionUnEtablissement(etablissPrincipalFillonTepaEntete))
            {
                listEtatFillonTepaEntete.Add(etablissPrincipalFillonTepaEntete);
            }

            // The main establishment's id is kept so the loop below can skip it and not list it a
            // second time.
            Guid idEtabPrincipal = MainManager.DossierManager.Societe.EtablissementPrincipal.InstanceId;

            foreach (IEtablissement etab in MainManager.DossierManager.GetAllEtablissements())
            {
                // Establishments are matched by InstanceId, not by reference. A Guid CompareTo
                // result of 0 means the ids are equal.
                if (etab.InstanceId.CompareTo(idEtabPrincipal) != 0)
                {
                    IEtatFillonTepaEntete etabSecondaireFillonTepaEntete = _AjouteEtablissement(etab, MainManager.DossierManager.Societe.EtablissementPrincipal);

                    if (InitialiseEditionUnEtablissement(etabSecondaireFillonTepaEntete))
                    {
                        listEtatFillonTepaEntete.Add(etabSecondaireFillonTepaEntete);
                    }
                }
            }
        }

        /// <summary>
        /// Creates an empty header for one establishment. It copies the establishment's id, code
        /// and business name, and evaluates the three rate scripts in the establishment context.
        /// The period and the employee rows are set later, by InitialiseEditionUnEtablissement.
        /// </summary>
        private IEtatFillonTepaEntete _AjouteEtablissement (IEtablissement etab, IEtablissement etabPrincipal)
		{

            IEtatFillonTepaEntete etablissementFillonTepaEntete = PaieDtos.EtatsDePaie.NewEtatFillonTepaEntete(this, MainManager);

            // The rates are evaluated against the site, over the report period.
            // InitialiseEditionUnEtablissement sets the header period later.
            FillonTepaEvaluationContext etabEvaluationContext = new FillonTepaEvaluationContext(etab, EtatFillonTepa.DebutPeriode, EtatFillonTepa.FinPeriode);


            // The header takes the establishment's own InstanceId, so it can be matched back to
            // that establishment.
            etablissementFillonTepaEntete.InstanceId            = etab.InstanceId;

            // The code matters beyond display: InitialiseEditionUnEtablissement uses it to find
            // the establishment and to select its employees.
            etablissementFillonTepaEntete.CodeEtablissement     = etab.Code;
            etablissementFillonTepaEntete.RaisonSocialeEtablissement  = etab.RaisonSociale;
            // The list has to exist at this point, because InitialiseEditionUnEtablissement adds
            // rows to it without creating it.
            etablissementFillonTepaEntete.ListeDonneesSalarie   = new List<IEtatFillonTepaSalarie>();

            etablissementFillonTepaEntete.TxHsStruct            = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.TxHsStruct, etabEvaluationContext);
            etablissementFillonTepaEntete.TxHsStructSecondTx    = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.TxHsStructSecondTx, etabEvaluationContext);
            etablissementFillonTepaEntete.TxhrsSupAutre         = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.TxhrsSupAutre, etabEvaluationContext);

            return etablissementFillonTepaEntete;
		}


        /// <summary>
        /// Prepends "=" to the stored script text before evaluating it as a Dadsu-type script. For
        /// example, a stored "X*2" is evaluated as "=X*2". The result is returned as a decimal.
        /// </summary>
        private decimal _calculeValeur (string script, PaieEvaluationContext evaluationContext)
        {
            return ScriptEngineHelper.EvalueScriptAsDecimal("=" + script, ScriptEngineHelper.TypeScriptEnum.Dadsu, null, evaluationContext);
        }


        /// <summary>
        /// Sets the header's period from the report. It then adds one row for each employee that
        /// the salaries manager lists for this report type, period and establishment code. It
        /// returns true in every case.
        /// </summary>
        private bool InitialiseEditionUnEtablissement(IEtatFillonTepaEntete etatFillonTepaEntete)
        {
            IEtablissement Etablissement = EtatFillonTepa.MainManager.DossierManager.GetEtablissementBySK(etatFillonTepaEntete.CodeEtablissement);

            etatFillonTepaEntete.DebutPeriode = EtatFillonTepa.DebutPeriode;
            etatFillonTepaEntete.FinPeriode = EtatFillonTepa.FinPeriode;

            // Employees are selected by the establishment code copied into the header, so that
            // code must already be set.
            foreach (ISalarie salarie in MainManager.SalariesManager.GetListeSalaries(TraitementsEnum.EtatFillonTepa, EtatFillonTepa.DebutPeriode, EtatFillonTepa.FinPeriode, etatFillonTepaEntete.CodeEtablissement))
            {
                IEtatFillonTepaSalarie etatFillonTepaSalarie = PaieDtos.EtatsDePaie.NewEtatFillonTepaSalarie(this, EtatFillonTepa.MainManager);

                // Each employee gets a separate context, so the same script text yields values
                // specific to that employee over the report period.
                FillonTepaEvaluationContext salarieEvaluationContext = new FillonTepaEvaluationContext(salarie, EtatFillonTepa.DebutPeriode, EtatFillonTepa.FinPeriode);

                etatFillonTepaSalarie.Nom       = salarie.Nom;
                etatFillonTepaSalarie.Prenom    = salarie.Prenom;
                etatFillonTepaSalarie.Code      = salarie.Code;

                // The four branches are checked independently. FillonTepa fills NbHS and MontantHS
                // plus the shared block below. FillonTepaDetail fills the shared block plus the
                // monthly and one-off overtime. DetailHSHCNombre fills only counts, and
                // DetailHSHCMontant fills only amounts.
                if (EtatFillonTepa.TypeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepa)
                {
                    etatFillonTepaSalarie.NbHS = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHS, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHS = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHS, salarieEvaluationContext);
                }
                // Shared block: remuneration, the HC count and amount, and the coefficient and
                // amount. It is computed for both FillonTepa and FillonTepaDetail.
                if(EtatFillonTepa.TypeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepa || EtatFillonTepa.TypeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepaDetail)
                {
    	            etatFillonTepaSalarie.Remuneration = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.Remuneration, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHC = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHC, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHC = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHC, salarieEvaluationContext);
                    etatFillonTepaSalarie.CoefficientFillon = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.CoefficientFillon, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantFillon = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantFillon, salarieEvaluationContext);
                }
                if (EtatFillonTepa.TypeEtatFillonTepa == TypeEtatFillonTepaEnum.FillonTepaDetail)
                {
                    // NbHSMensualisees and MontantHSMensualisees are also filled, one each, by the
                    // DetailHSHCNombre and DetailHSHCMontant branches below.
                    etatFillonTepaSalarie.NbHSMensualisees = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHSMensualisees, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHSMensualisees = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHSMensualisees, salarieEvaluationContext);

                    etatFillonTepaSalarie.NbHSPonctuelles = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHSPonctuelles, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHSPonctuelles = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHSPonctuelles, salarieEvaluationContext);
                }
                // Count-only variant. Note the name mismatches: NbHSAutre is read from the script
                // entry NbHSAutreTaux, and NbJoursAuDelaForfait from NbJoursAuDelaDuForfait.
                if (EtatFillonTepa.TypeEtatFillonTepa == TypeEtatFillonTepaEnum.DetailHSHCNombre)
                {
                    etatFillonTepaSalarie.NbHSMensualisees = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHSMensualisees, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHS110 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHS110, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHS115 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHS115, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHS125 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHS125, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHS150 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHS150, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHS200 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHS200, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHSAutre = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHSAutreTaux, salarieEvaluationContext);

                    etatFillonTepaSalarie.NbHC100 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHC100, salarieEvaluationContext);
                    etatFillonTepaSalarie.NbHCMajorees = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbHCMajorees, salarieEvaluationContext);

                    etatFillonTepaSalarie.NbJoursAuDelaForfait = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.NbJoursAuDelaDuForfait, salarieEvaluationContext);
                }
                // Amount-only variant; it mirrors the count branch field for field. MontantHSAutre
                // reads MontantHSAutreTaux, and MontantJoursAuDelaForfait reads
                // MontantJoursAuDelaDuForfait.
                if (EtatFillonTepa.TypeEtatFillonTepa == TypeEtatFillonTepaEnum.DetailHSHCMontant)
                {
                    etatFillonTepaSalarie.MontantHSMensualisees = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHSMensualisees, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHS110 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHS110, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHS115 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHS115, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHS125 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHS125, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHS150 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHS150, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHS200 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHS200, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHSAutre = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHSAutreTaux, salarieEvaluationContext);

                    etatFillonTepaSalarie.MontantHC100 = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHC100, salarieEvaluationContext);
                    etatFillonTepaSalarie.MontantHCMajorees = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantHCMajorees, salarieEvaluationContext);

                    etatFillonTepaSalarie.MontantJoursAuDelaForfait = _calculeValeur(CstDonnees.Instance.ScriptFillonTepa.MontantJoursAuDelaDuForfait, salarieEvaluationContext);
                }
                // The row is added whatever the report type. A type that matches no branch still
                // yields rows that hold only the name, first name and code.
                etatFillonTepaEntete.ListeDonneesSalarie.Add(etatFillonTepaSalarie);
            }

            return true;       
        }
        #endregion

        /// <summary>
        /// The wrapped transactable, viewed as the report. The period and the type read throughout
        /// the methods above come from here.
        /// </summary>
        public IEtatFillonTepa EtatFillonTepa
		{
			get { return (IEtatFillonTepa)Transactable; }
		}
	}
}
