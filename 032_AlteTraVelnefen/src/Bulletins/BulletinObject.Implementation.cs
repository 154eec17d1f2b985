using System;
using System.Linq;
using System.Text;
using AlteTra.Model;
using Valdera.Kernel;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using AlteTra.Model.Bulletins;
using AlteTra.Model.PlanPaie;
using AlteTra.Velnefen.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using AlteTra.Model.Outils;



namespace AlteTra.Velnefen.Bulletins
{
    #region Bulletin

    public sealed partial class BulletinObject : PaieObject, IBulletin
    {
        #region Metadata

        /// <summary>
        /// Usine de l'objet.
        /// </summary>
        [Serializable]
        new public sealed class Factory : BulletinModel
        {
            #region Internal members

            internal Factory(PaieModel model)
                : base(model, typeof(BulletinObject), "IBulletin")
            {
                Context = new FactoryContext(this);
            }

            #endregion // #region Internal members

            #region Overriden methods

            /// <inheritdoc/>
            public override UbiBaseObject NewInstance(UbiMainManager mainManager)
            {
                return new BulletinObject(this, mainManager);
            }

            #endregion // #region Overriden methods

            #region FactoryContext

            /// <inheritdoc/>
            public new sealed class FactoryContext : PaieObject.Factory.FactoryContext
            {
                #region Internal members

                internal FactoryContext(BulletinModel model)
                    : base(model)
                {
                    model.DateDebutProperty.OnAfterSet += OnAfterSetEventHandlerForDateDebut;
                    model.DateFinProperty.OnAfterSet += OnAfterSetEventHandlerForDateFin;
                    model.DatePaiementProperty.OnAfterSet += OnAfterSetEventHandlerForDatePaiement;

                    FactoryContextConstructorUserCode();
                }

                /// <summary>
                /// Comportement après le setter de la propriété DateDebut.
                /// </summary>
                /// <param name="instance">Instance du bulletin sur lequel la propriété DateDebut a été modifiée.</param>
                private void OnAfterSetEventHandlerForDateDebut(UbiTransactable instance)
                {
                    ((BulletinObject)instance).OnAfterSetDateDebut();
                }

                /// <summary>
                /// Comportement après le setter de la propriété DateFin.
                /// </summary>
                /// <param name="instance">Instance du bulletin sur lequel la propriété DateFin a été modifiée.</param>
                private void OnAfterSetEventHandlerForDateFin(UbiTransactable instance)
                {
                    ((BulletinObject)instance).OnAfterSetDateFin();
                }

                /// <summary>
                /// Comportement après le setter de la propriété DatePaiement.
                /// </summary>
                /// <param name="instance">Instance du bulletin sur lequel la propriété DatePaiement a été modifiée.</param>
                private void OnAfterSetEventHandlerForDatePaiement(UbiTransactable instance)
                {
                    ((BulletinObject)instance).OnAfterSetDatePaiement();
                }

                /// <summary>
                /// Propriété interne permettant d'accéder de manière fortement typée aux membres déclarés dans la classe du metamodèle.
                /// </summary>
                public new BulletinModel Model
                {
                    get { return (BulletinModel)base.Model; }
                }

                #endregion // #region Internal members

                #region Private members

                private void FactoryContextConstructorUserCode()
                {
                    AjouteReglePropriete(ReglesPropriete.Calcul, Model.DatePaiementProperty.Name, CalculeDatePaiement);
                    AjouteReglePropriete(ReglesPropriete.Valide, Model.DateDebutProperty.Name, DateDebutValide);
                    AjouteReglePropriete(ReglesPropriete.Valide, Model.DateDeclarationProperty.Name, DateDeclarationValide);
                }

                private bool CalculeDatePaiement(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((BulletinObject)paieInstance).CalculeDatePaiement(errorContainer);
                }

                private bool DateDebutValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((BulletinObject)paieInstance).DateDebutValide(errorContainer);
                }

                private bool DateDeclarationValide(IPaieTransactable paieInstance, UbiErrorContainer errorContainer)
                {
                    return ((BulletinObject)paieInstance).DateDeclarationValide(errorContainer);
                }

                #endregion // #region Private members
            }

            #endregion // #region FactoryContext
        }

        #endregion // #region Metadata

        private BulletinObject(Factory model, UbiMainManager mainManager)
            : base(model, mainManager)
        {
        }

        public byte[] EditionPdf
        {
            get { return this.BytesPropertyValue(this.Model.EditionPdfProperty); }
            set { this.SetBytesPropertyValue(this.Model.EditionPdfProperty, value); }
        }

        public IBulletinRegularisation GetFromBulletinEnErreurRegularisations(Guid idBulletinEnErreur)
        {
            return BulletinEnErreurRegularisations.FirstOrDefault(r => r.IdBulletinEnErreur == idBulletinEnErreur);
        }

        public IBulletinRegularisation GetFromBulletinCorrectifRegularisations(Guid idBulletinCorrectif)
        {
            return BulletinCorrectifRegularisations.FirstOrDefault(r => r.IdBulletinCorrectif == idBulletinCorrectif);
        }

        public UbiList<AlteTra.Model.Plannings.IEvenement> GetAllEvenements(string[] natures)
        {
            return Helper.GetAllEvenements(natures);
        }

        public UbiVariant EvalueGrille(string code)
        {
            return Helper.EvalueGrille(code);
        }

        /// <summary>
        /// Le prélèvement à la source est actif à la date de paiement du bulletin (ou, si demandé, en préfiguration).
        /// </summary>
        public bool EstStatutPasActif(bool withPrefiguration = false)
        {
            AlteTra.Model.Dossier.StatutPAS statut = MainManager.DossierManager.Societe.GetStatutPASByDate(DatePaiement);
            return statut == AlteTra.Model.Dossier.StatutPAS.Active || (withPrefiguration && statut == AlteTra.Model.Dossier.StatutPAS.PhasePrefiguration);
        }

        /// <summary>
        /// Le prélèvement à la source est au moins en phase de test à la date de paiement du bulletin.
        /// </summary>
        public bool EstStatutPasPhaseDeTestOuActif()
        {
            return MainManager.DossierManager.Societe.GetStatutPASByDate(DatePaiement) >= AlteTra.Model.Dossier.StatutPAS.PhaseTest;
        }

        /// <summary>
        /// Un bulletin de rappel de salaire est rattaché à une période antérieure.
        /// </summary>
        private bool EstRappelDeSalaire
        {
            get { return DateDebutRattachement != null; }
        }

        private bool CalculeDatePaiement(UbiErrorContainer errorContainer)
        {
            DatePaiement = PaieOutils.CalculeDatePaiement(BulletinParametres, DateFin);
            return true;
        }

        private bool DateDebutValide(UbiErrorContainer errorContainer)
        {
            if (DateDebut != null && DateFin != null && DateDebut > DateFin)
            {
                errorContainer.AddError(this, CstBulletin.DateDebut, MsgErreursVelnefen.DatesBulletinInvalides);
                return false;
            }
            return true;
        }

        private bool DateDeclarationValide(UbiErrorContainer errorContainer)
        {
            if (DateDeclaration != null && DateDebut != null && DateDeclaration < DateDebut)
            {
                errorContainer.AddError(this, CstBulletin.DateDeclaration, MsgErreursVelnefen.DatesBulletinInvalides);
                return false;
            }
            return true;
        }

        #region Internal members

        /// <summary>
        /// Only runs while DateFin falls in the open pay period; outside it the stored payment
        /// settings are left untouched, so closed months keep what was printed.
        /// </summary>
        private void MiseAJourBulletinParametres(Boolean init)
        {
            // Le paramétrage de la paie est modifiable tant que l'on n'a pas cloturé le mois.

            if (PaieOutils.EstDansPeriodePaie(MainManager, DateFin))
            {
                // init resets the stored copies so values get recomputed; the other branch
                // snapshots the current values so a later user change can be detected against
                // them.
                if (init)
                {
                    BulletinParametres.EstExcluPAS = SalariePoste.EstExcluPAS;

                    // On ne conserve pas la périodicité de paie stockée
                    // Rejet du calcul de la contribution sur bulletin de paie importé
                    //en tant que variable de paie
                    BulletinParametres.PaiementPeriodiciteStockee = null;
                    BulletinParametres.PaiementJoursStockes = null;

                    // Cela permet lors des initialistions des bulletins :
                    // - de forcer à recalculer la date de paiement sur les bulletins non validés,
                    // - de calculer la date de paiement sur les bulletins créés par import mensuel quand bien même la date de paiement a été importée
                    // Le décalage de paie du salarié n'est plus correct
                    DecalageDePaie = null;
                    // Cleared before the test below so a stale flag from a previous initialisation
                    // never survives when the new state does not apply.
                    BulletinParametres.CalculDecalageDesactiveStocke = null;
                    // de mettre à jour le paie décalé
                    bool decalageDePaiement = (BulletinParametres.PaiementPeriodicite == PeriodiciteMensuelleEnum.Descritpif
                                                && BulletinParametres.PaiementJours > 0);

                    // The offset is re-enabled on both the payslip and the employee position only
                    // when pay is offset and the payment date is on or after the PAS start date.
                    if (decalageDePaiement && DatePaiement >= PaieHelperObject.DateDemarragePAS)
                    {
                        BulletinParametres.CalculDecalageDesactiveStocke = false;
                        SalariePoste.SalariePosteParametres.CalculDecalageDesactiveStocke = false;

                    }
                    else
                    {
                        BulletinParametres.CalculDecalageDesactiveStocke = null;
                    }
                }
                else
                {
                    // Permet de savoir si l'utilisateur à modifier sont paramétrage de paiement sur le bulletin.
                    // Utilisé pour recalculer la date de paiement lors de FlagueARecalculer.
                    BulletinParametres.PaiementPeriodiciteStockee = BulletinParametres.PaiementPeriodicite;
                    BulletinParametres.PaiementJoursStockes = BulletinParametres.PaiementJours;

                    // This local is computed but nothing below reads it.
                    bool decalageDePaiement = (BulletinParametres.PaiementPeriodicite == PeriodiciteMensuelleEnum.Descritpif
                                                && BulletinParametres.PaiementJours > 0);

                    // Only the first non-init pass captures CalculDecalageDesactive; later passes
                    // keep that first snapshot.
                    if (BulletinParametres.CalculDecalageDesactiveStocke == null)
                    {
                        BulletinParametres.CalculDecalageDesactiveStocke = BulletinParametres.CalculDecalageDesactive;
                    }

                    // permet de mettre à jour le décalage de paie à partir du PAYANT
                    DecalageDePaie = BulletinParametres.DecalagePaie;
                }
            }
        }

        /// <summary>
        /// Returns silently when the payslip cannot be calculated, so callers get no signal that
        /// nothing was done.
        /// </summary>
        private void CalculeImplementation(String origine)
        {
            if (!EstCalculable())
            {
                return;
            }
            if (origine == null)
            {
                CalculeImplementationWithTelemetry(null);
            }
            else
            {
                CalculeImplementationWithTelemetry(origine);
            }
        }

        /// <summary>
        /// Calcul les information d'un bulletin en fonction du net souhaité
        /// </summary>
        private Boolean CalculeEnversImplementation()
        {
            if (!EstCalculable())
            {
                return false;
            }

            // The global cache is switched on for the run and switched off on both return paths; a
            // new early return would have to switch it off too.
            PrepareCacheGlobal(true);

            IRubrique subrogation = MainManager.DossierManager.Societe.RubriqueSubrogation;
            // An empty origin and zero target mean "recompute from the current settings", with the
            // company's subrogation item passed in.
            if (CalculeEnversImplementation(String.Empty, Decimal.Zero, subrogation, false))
            {
                // The status moves to calculated only when the reverse calculation succeeds; on
                // failure it keeps its previous value.
                StatutInterne = StatutBulletinEnum.BulletinCalcule;

                PrepareCacheGlobal(false);
                return true;
            }
            PrepareCacheGlobal(false);
            return false;
        }

        /// <summary>
        /// Calcul une variable de paie afin d'obtenir le montant de salaire net souhaité
        /// </summary>
        public bool CalculePourNetAPayerSouhaite(decimal netAPayerSouhaite)
        {
            // The usage log is disposed even on the early return below.
            using (new PaieLogUtilisation("CalculBulletinEnvers", null))
            {

                if (!EstCalculable())
                {
                    return false;
                }

                //Method to enhance calcul speed
                PrepareCacheGlobal(true);

                // Unlike the parameterless overload, this path does not change StatutInterne,
                // whether or not the calculation succeeds.
                bool retour = CalculeEnversImplementation(String.Empty, netAPayerSouhaite, null, true);

                //Method to enhance calcul speed
                PrepareCacheGlobal(false);

                return retour;
            }
        }

        /// <summary>
        /// Le bulletin est calculé si son statut interne est égal à Calculé ou Imprimé.
        /// </summary>
        private bool EstCalculeImplementation()
        {
            // Each later status (printed, validated, emailed, unpaid) still counts as calculated,
            // so a status added after calculation must be listed here too.
            return StatutInterne == StatutBulletinEnum.BulletinCalcule
                   || StatutInterne == StatutBulletinEnum.BulletinImprime
                   || StatutInterne == StatutBulletinEnum.BulletinValide
                   || StatutInterne == StatutBulletinEnum.BulletinEnvoye
                   || StatutInterne == StatutBulletinEnum.NonPaye;
        }

        /// <summary>
        /// Le bulletin est réputé comme imprimé si son statut interne est égal à Imprimé.
        /// </summary>
        private bool EstImprimeImplementation()
        {
            // Validated, emailed and unpaid also imply printed; FlagMailSent and EstValidable rely
            // on this.
            return StatutInterne == StatutBulletinEnum.BulletinImprime
                   || StatutInterne == StatutBulletinEnum.BulletinValide
                   || StatutInterne == StatutBulletinEnum.BulletinEnvoye
                    || StatutInterne == StatutBulletinEnum.NonPaye;
        }

        /// <summary>
        /// Indique si le bulletin a déjà été envoyé par mail
        /// </summary>
        private bool IsMailSentImplementation()
        {
            return StatutInterne == StatutBulletinEnum.BulletinEnvoye;
        }

        /// <summary>
        /// Flag le bulletin pour indiquer comme envoyé par mail
        /// </summary>
        private void FlagMailSentImplementation()
        {
            // A payslip that was never printed is never moved to emailed, so the status order
            // stays forward only.
            if (EstImprime())
            {
                StatutInterne = StatutBulletinEnum.BulletinEnvoye;
            }
        }

        /// <summary>
        /// Flag le bulletin comme devant être recalculé.
        /// </summary>
        private void FlagueARecalculerImplementation()
        {
            // on ne passe pas à l'état "à recalculer" les bulletins repris.
            if (!EstBulletinReprise())
            {
                // Supplementary and catch-up payslips keep their status; every date setter below
                // calls this, so those payslips are not reset by date edits.
                StatutInterne = StatutBulletinEnum.BulletinACalculer;
            }

        }

        /// <summary>
        /// Flag le bulletin comme validé ou non.
        /// </summary>
        /// <param name="valide">Valeur a affecté au flag de validation du bulletin.</param>
        private void FlagueValidationImplementation(bool valide)
        {
            if (valide)
            {
                // Validation also stamps the validation date; un-validation does not clear it.
                StatutInterne = StatutBulletinEnum.BulletinValide;
                MajDates(TypeDate.Validation);
            }
            else
            {
                // on ne passe pas à l'état "à recalculer" les bulletins repris.
                if (!EstBulletinReprise())
                {
                    StatutInterne = StatutBulletinEnum.BulletinACalculer;
                }
            }
        }

        private bool EstValideImplementation()
        {
            return StatutInterne == StatutBulletinEnum.BulletinValide;
        }

        /// <summary>
        /// Le bulletin est cloturé si l'année de sa date claculable est inférieure à l'année de paie du dossier de paie.
        /// </summary>
        private bool EstClotureImplementation()
        {
            // Compares only years. For example, a DateLegaleCalcul in 2023 with AnneePaie 2024
            // counts as closed, whatever the month.
            return DateLegaleCalcul.Year < MainManager.DossierManager.Societe.AnneePaie;
        }

        /// <summary>
        /// Flag le bulletin comme étant imprimé.
        /// </summary>
        private void FlagueImprimeImplementation()
        {
            StatutInterne = StatutBulletinEnum.BulletinImprime;
            // The first real pay date is only ever set once, the first time any payslip is
            // printed.
            if (MainManager.DossierManager.Societe.DatePremierePaieReelle == null)
            {
                MainManager.DossierManager.Societe.DatePremierePaieReelle = new UbiDate();
            }
            MajDates(TypeDate.Impression);
        }

        /// <inheritdoc/>
        public void FlagueModifiable()
        {
            // This sets calculated with no guard, so it also moves a validated or printed payslip
            // back to calculated.
            StatutInterne = StatutBulletinEnum.BulletinCalcule;
        }

        /// <summary>
        /// Permet de retrouver le bulletin suivant (section ordonnée par date de fin);
        /// </summary>
        private IBulletin BulletinSuivantImplementation
        {
            get
            {
                ISalariePoste salarie = SalariePoste;
                // Relies on Bulletins being ordered by end date. If this payslip is missing from
                // the list, IndexOf returns -1 and the first entry is returned.
                int index = salarie.Bulletins.IndexOf(this);
                return (index < salarie.Bulletins.Count - 1) ? salarie.Bulletins[index + 1] : null;
            }
        }

        /// <summary>
        /// Permet de retrouver le bulletin précédent (section ordonnée par date de fin). Attention tous les bulletins ne sont pas obligatoirement des bulletins!
        /// </summary>
        private IBulletin BulletinPrecedentImplementation
        {
            get
            {
                ISalariePoste salarie = SalariePoste;
                int index = salarie.Bulletins.IndexOf(this);
                if (index > 0)
                {
                    IBulletin bulletin = salarie.Bulletins[index - 1];
                    // A neighbour that is not a normal payslip (supplementary or catch-up) yields
                    // null, so EstValidable then treats it as having no predecessor.
                    return bulletin.EstBulletin() ? bulletin : null;
                }
                return null;
            }
        }

        /// <summary>
        /// Retourne si le bulletin est réellement un bulletin comme un autre.
        /// </summary>
        public Boolean EstBulletin()
        {
            return Type == TypeBulletinEnum.Bulletin;
        }

        private bool EstModifiableImplementation()
        {
            return EstBulletin() && !EstValide() && !EstCloture();
        }

        private bool EstCalculableImplementation()
        {
            return EstBulletin() && !EstValide() && !EstCloture();
        }

        private bool EstDevalidableImplementation()
        {
            // Only the most recent validated payslip can be un-validated, which keeps the
            // validated payslips a contiguous prefix.
            return EstBulletin() && EstValide() && (BulletinSuivant == null || !BulletinSuivant.EstValide()) && !EstCloture();
        }

        private bool EstValidableImplementation()
        {
            // Validation needs printing first and requires the previous normal payslip to be
            // validated, so payslips are validated in date order.
            return EstBulletin() && !EstValide() && EstImprime()
                   && (BulletinPrecedent == null || BulletinPrecedent.EstValide());
        }

        /// <summary>
        /// Retourne si le bulletin est repris.
        /// </summary>
        public Boolean EstBulletinReprise()
        {
            return Type == TypeBulletinEnum.Complementaire || Type == TypeBulletinEnum.Rattrapage;
        }

        private bool EstSupprimableImplementation()
        {
            // Supplementary and catch-up payslips can always be deleted, even when validated or
            // closed.
            return (EstBulletin() && !EstValide() && !EstCloture()) || EstBulletinReprise();
        }

        /// <summary>
        /// Recupere un clône de la periode travaillée pour la prochaine paie.
        /// Le but est que l'on n'ait pas de redondance sur plusieurs bulletins
        /// de l'information de la période travaillée comme pour les variables de paie.
        /// </summary>
        /// <param name="poste">SalariePoste</param>
        /// <param name="surMoisPaie">
        /// Utilisé pour les bulletins qui deviennent le premier bulletin ou
        /// le dernier bulletin du salarie s'il y a justificatif de presence
        /// ou autre sur une période qui n'est pas celle du bulletin (pour le premier
        /// ou le dernier)
        /// En effet, il y a tout un paramétrage qui existe pour les salariés paiés en décalé qui peut fausser le premier bulletin ou le décalé.
        /// </param>
        public void Initialise(ISalariePoste poste, bool surMoisPaie)
        {
            // The first payslip created for a position becomes its first payslip; later calls
            // leave it unchanged.
            if (poste.PremierBulletin == null)
            {
                poste.PremierBulletin = this;
            }

            // The worked period is computed before SalariePoste is assigned and before
            // DatePaiement, which depends on DateFin.
            poste.CalculePeriodeTravailleeProchainBulletin(this, surMoisPaie);
            SalariePoste = poste;

            // La parametrage de la paie pour le bulletin.
            DatePaiement = PaieOutils.CalculeDatePaiement(BulletinParametres, DateFin);

            Numero = 1;
            StatutInterne = StatutBulletinEnum.BulletinCalculable;
            // Setting DatePaiement above fires OnAfterSet and flags a recalculation; the status is
            // then overwritten to calculable here.
            poste.BulletinEnCours = this;
        }

        /// <inheritdoc/>
        private IBulletinCumul AjouteBulletinCumulImplementation(ICumul cumul, Boolean initCalcul)
        {
            // Added without starting the calculation; DebutDuCalcul is run only when the caller
            // asks for it.
            IBulletinCumul bulletinCumul = AddBulletinCumul(cumul, false);
            if (initCalcul)
            {
                bulletinCumul.DebutDuCalcul();
            }
            return bulletinCumul;
        }

        /// <inheritdoc/>
        private IBulletinCumulVariable AjouteBulletinCumulVariableImplementation(ICumulVariable cumulVariable, bool initCalcul)
        {
            IBulletinCumulVariable bulletinCumulVariable = AddBulletinCumulVariable(cumulVariable, false);
            if (initCalcul)
            {
                bulletinCumulVariable.DebutDuCalcul();
            }
            return bulletinCumulVariable;
        }

        private Boolean IncompletImplementation
        {
            get
            {
                // On vérifie que le salarié est sorti, car le cas échéant les bulletins sont fixés, et donc le bulletin n'est pas incomplet
                ISalariePoste poste = SalariePoste;
                // Once an employee has left, their payslips are fixed and never reported as
                // incomplete.
                if (poste.DateSortie != null)
                {
                    return false;
                }

                UbiDate dateCourante = PaieOutils.FinMoisPaie(MainManager);
                UbiDate dateDebutMoisPaie = PaieOutils.DebutMoisPaie(MainManager);

                // Si le contrat est entrant après la date du mois courant, il n'y a pas d'incomplétude à renvoyer 
                if (poste.DateEntree > dateCourante)
                {
                    return false;
                }


                // Si le bulletin courant n'est pas le bulletin en cours du contrat, il n'y a pas d'incomplétude à renvoyer 
                if (poste.BulletinEnCours == null || poste.BulletinEnCours != this)
                {
                    return false;
                }

                // Si le bulletin précédent termine le mois courant ou début le mois courant, il n'y a pas d'incomplétude à renvoyer 
                foreach (var bltn in poste.Bulletins)
                {
                    if (bltn.EstBulletin())
                    {
                        // Any normal payslip of the position that starts or ends inside the
                        // current pay month means the month is covered.
                        if ((bltn.DateFin >= dateDebutMoisPaie && bltn.DateFin <= dateCourante) || (bltn.DateDebut >= dateDebutMoisPaie && bltn.DateDebut <= dateCourante))
                        {
                            return false;
                        }
                    }
                }

                // Si le bulletin courant termine ou commence au mois courant il n'y a pas d'incomplétude à renvoyer
                if (DateFin < dateDebutMoisPaie 
                    || DateDebut > dateCourante)
                {
                    return true;
                }

                return false;
            }
        }

        private string MessageIncompletImplementation
        {
            get
            {
                StringBuilder messageIncomplet = new StringBuilder();

                if (Incomplet)
                {
                    messageIncomplet.AppendLine("Attention : la période du bulletin ne correspond pas au mois de paie en cours.");

                    UbiDate dateCourante = PaieOutils.FinMoisPaie(MainManager);

                    // Si le contrat est entrant avant la date du mois courant, il y a forcement un autre bulletin pour le mois courant ...
                    if (DateDebut > dateCourante)
                    {
                        messageIncomplet.AppendLine("Le salarié n'a pas de bulletin pour " + PaieOutils.LibelleMoisAnnee(dateCourante) + "");
                    }
                }

                return messageIncomplet.ToString();
            }
        }

        private string MessageIncompletHtmlImplementation
        {
            get
            {
                if (!Incomplet)
                {
                    return null;
                }
                string mess = this.MessageIncomplet;

                if (mess == null)
                {
                    return null;
                }

                // MessageIncomplet uses AppendLine, which emits Environment.NewLine, so on Windows
                // the "\r\n" match catches every line break.
                return mess.Replace("\r\n", "<br />");
            }
        }

        private Boolean EditionValideeImplementation()
        {
            return MainManager.ValidationsManager.EditionBulletinValide(ValideSage, ValideExpert);
        }

        private string StatutValidationImplementation
        {
            get
            {
                if (MainManager.ValidationsManager.EditionBulletinValide(ValideSage, ValideExpert))
                {
                    return "Bulletin validé";
                }
                else
                {
                    // Printed, emailed or unpaid reads "Brouillon" without expert validation and
                    // "Imprimé" with it; calculated yields null in both branches.
                    if (!ValideExpert)
                    {
                        // Un bulletin importé en mensuel n'ayant pas de statut issue de l'importe
                        if (StatutInterne == StatutBulletinEnum.BulletinImprime
                            || StatutInterne == StatutBulletinEnum.BulletinEnvoye
                            || StatutInterne == StatutBulletinEnum.NonPaye)
                        {
                            return "Brouillon";
                        }
                        else if (StatutInterne != StatutBulletinEnum.BulletinImprime
                            && StatutInterne != StatutBulletinEnum.BulletinEnvoye
                            && StatutInterne != StatutBulletinEnum.NonPaye
                            && StatutInterne != StatutBulletinEnum.BulletinCalcule)
                        {
                            return "A valider par votre expert";
                        }

                    }
                    else
                    {
                        if (StatutInterne == StatutBulletinEnum.BulletinImprime
                            || StatutInterne == StatutBulletinEnum.BulletinEnvoye
                            || StatutInterne == StatutBulletinEnum.NonPaye)
                        {
                            return "Imprimé";
                        }
                        // Un bulletin importé en mensuel n'ayant pas de statut issue de l'importe
                        else if (StatutInterne != StatutBulletinEnum.BulletinImprime
                            && StatutInterne != StatutBulletinEnum.BulletinEnvoye
                            && StatutInterne != StatutBulletinEnum.NonPaye
                            && StatutInterne != StatutBulletinEnum.BulletinCalcule)
                        {
                            return "Validé";
                        }
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Calcul un cumul en sommant les rubriques et cumuls rattachés
        /// </summary>
        private Decimal CalculeCumulImplementation(ICumul cumul)
        {
            Decimal valeur = 0;

            // Unstored totals are rebuilt from their items and sub-totals under the payslip's plan
            // version; stored totals read the saved value, or 0 when none is saved.
            if (cumul.NonStocke)
            {
                PositionnePlanPaieEtDateEffetPourPeriode(true);

                try
                {
                    var associationsCumulRub = cumul.GetAssociationsCumulRub(false);
                    foreach (IAssociationCumulRub acr in associationsCumulRub)
                    {
                        // On ne prend en compte lassociation que si elle est de la version du plan effectuée pour le bulletin
                        // il faut sommer la totalité des montant dossier qui se trouve dans les affectations du livret de paie
                        if (acr.IsForCurrentPayslipVersion)
                        {
                            foreach (IBulletinRubrique br in GetBulletinRubriquesByRubrique(acr.IdRubrique))
                            {
                                valeur += BulletinCumulObject.RecupereRubriquePourAjout(br, acr);
                            }
                        }

                    }

                    var associationsCumulSousCumul = cumul.GetAssociationsCumulSousCumul(false);
                    // For each sous cumuls
                    foreach (IAssociationCumulSousCumul acsc in associationsCumulSousCumul)
                    {
                        if (acsc.Sens == AjoutEnum.Addition)
                        {
                            // Sub-totals recurse through CalculeCumul, so a total that directly or
                            // indirectly contains itself would recurse without end.
                            valeur += CalculeCumul(acsc.SousCumul);
                        }
                        else
                        {
                            valeur -= CalculeCumul(acsc.SousCumul);
                        }
                    }
                }
                finally
                {
                    // The finally restores the plan positioning even when summing throws.
                    PositionnePlanPaieEtDateEffetPourPeriode(false);
                }
            }
            else
            {
                IBulletinCumul bulCum = GetBulletinCumulByCumul(cumul.InstanceId);
                if (bulCum != null)
                {
                    valeur = bulCum.Valeur;
                }
            }

            return valeur;
        }

        /// <summary>
        ///  Comportement metier appelé après le mise à jour de la DateDebut.
        /// </summary>
        private void OnAfterSetDateDebut()
        {
            FlagueARecalculer();
        }

        /// <summary>
        ///  Comportement metier appelé après le mise à jour de la DateFin.
        /// </summary>
        private void OnAfterSetDateFin()
        {
            FlagueARecalculer();
        }

        /// <summary>
        ///  Comportement metier appelé après le mise à jour de la DatePaiement.
        /// </summary>
        private void OnAfterSetDatePaiement()
        {
            FlagueARecalculer();
        }

        /// <summary>
        /// Indique si le bulletin est disponible à la vue pour l'employé
        /// </summary>
        private Boolean IsAvailableImplementation()
        {
            return (StatutInterne == StatutBulletinEnum.BulletinValide || StatutInterne == StatutBulletinEnum.NonPaye);
        }

        /// <inheritdoc/>
        private UbiList<IBulletinRubrique> GetBulletinRubriquesByRubriqueImplementation(System.Guid idRubrique)
        {
            return MainManager.BulletinsManager.GetBulletinRubriquesByIdBulletinAndIdRubrique(InstanceId, idRubrique);
        }

        /// <inheritdoc/>
        private IBulletinRubrique GetBulletinRubriqueTypeNormalByRubriqueImplementation(System.Guid idRubrique)
        {
            // A normal item is one with no DateFinRattachement; if several match, the first is
            // returned.
            return MainManager.BulletinsManager.GetBulletinRubriquesByIdBulletinAndIdRubrique(InstanceId, idRubrique)
                .Where(x => x.DateFinRattachement == null)
                .FirstOrDefault();
        }

        /// <summary>
        /// Retourn la date prise en compte pour calculer la paie
        /// </summary>
        private UbiDate DateReferenceCalculImplementation
        {
            // La date de valeur permet au PlanPaie de déterminer de facto la vsersion du PlanPaie à prendre en compte
            // C'est la date de fin de période pour les bullettin classiques et la dete de fin de période de moyenne
            // Pour les rappels (de type gain), c'est la date de fin de période sur laquelle est effectuée le rappel
            get { return GetDateEffectivePlanPaie(false); }
        }

        /// <summary>
        /// Retourne l'exclusion de DSNDADSU du salarié sur le bulletin.
        /// </summary>
        private bool EstExcluPASImplementation
        {
            get { return BulletinParametres.EstExcluPAS; }
        }

        /// <summary>
        /// Net à payer avant remboursement de CP si acompte
        /// </summary>
        private decimal NetAPayerAvantImpotImplementation
        {
            get
            {
                decimal netAPayerAvantImpot = 0;
                decimal pasBulletin = 0;
                decimal netAPayer = 0;

                if (GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetAPayerAvantImpot) is IBulletinCumul netImp)
                {
                    netAPayerAvantImpot = PaieUbiquisHelper.ConvertToMontant(
                        this,
                        BulletinCumulObject.ValeurBulletinCumulSelonSens(netImp));
                }

                if (GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.PasBulletin) is IBulletinCumul pasBulletinCumul)
                {
                    pasBulletin = PaieUbiquisHelper.ConvertToMontant(
                        this,
                        BulletinCumulObject.ValeurBulletinCumulSelonSens(pasBulletinCumul));
                }

                if (GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetAPayer) is IBulletinCumul netPayerCumul)
                {
                    netAPayer = PaieUbiquisHelper.ConvertToMontant(
                        this,
                        BulletinCumulObject.ValeurBulletinCumulSelonSens(netPayerCumul));
                }

                // On utilise la différence entre le net avant impot et le net
                if (pasBulletin != 0
                    && netAPayerAvantImpot != netAPayer)
                {
                    return netAPayerAvantImpot;
                }

                return netAPayer;
            }
        }

        /// <summary>
        /// Net à payer avant remboursement de CP si acompte
        /// </summary>
        private bool NetAPayerAvantImpotSouhaiteImplementation
        {
            get
            {
                IBulletinVariable cumulVar = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.NetAPayerSouhaiteAvantImpot);
                // A missing variable or value defaults to true.
                if (cumulVar?.Valeur == null)
                {
                    return true;
                }
                return cumulVar.Valeur.AsBoolean;
            }
        }

        #endregion

        #region Enum
        private enum TypeDate
        {
            Calcul,
            Impression,
            Validation
        }

        private enum TypeAbsence
        {
            /// <summary>
            /// Congé Payé
            /// </summary>
            CP,

            /// <summary>
            /// Réduction du Temps de Travail
            /// </summary>
            RTT,

            /// <summary>
            /// Repos Compensateur
            /// </summary>
            ReposCompensateurs
        }

        private enum _typeCp
		{
            Acquis,
            Pris,
            Reste,
        }

        #endregion
    }
    #endregion // #region Bulletin
}
