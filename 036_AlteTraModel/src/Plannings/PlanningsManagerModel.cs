/*
 * Builds the shared base for planning managers. It registers five collection properties on itself:
 * events, event natures, event values, calendars and calendar days. The constructor marks the
 * instance as a manager and creates each UbiProperty in the default collection domain with an
 * index expression. It then calls InitSubFactories so that subclasses can fill in the sub-model
 * properties through their protected setters.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;
using System;

namespace AlteTra.Model.Plannings {
	[Serializable]
	public abstract class PlanningsManagerModel : PaieTransactableModel {
        #region Proprietes

        #region Collection

        public readonly UbiProperty ColEvenementProperty;
        public readonly UbiProperty ColNatureEvenementProperty;
        public readonly UbiProperty ColEvenementValeurProperty;
        public readonly UbiProperty ColCalendrierProperty;
        public readonly UbiProperty ColCalendrierJourProperty;

        #endregion

        #region SubModels

        public EvenementModel EvenementModel { get; protected set; }
        public NatureEvenementModel NatureEvenementModel { get; protected set; }
        public EvenementValeurModel EvenementValeurModel { get; protected set; }
        public CalendrierModel CalendrierModel { get; protected set; }
        public CalendrierJourModel CalendrierJourModel { get; protected set; }

        #endregion

        #endregion

        #region Constructeurs

        protected PlanningsManagerModel(UbiBaseWorld world, Type type, string name, string externalName) : base(world, type, name, externalName) {
            SetIsManager();

            // The last argument names the collection's index. Event values use a two-part key
            // (*,*), and the other collections use a single part.
            ColEvenementProperty = new UbiProperty(this, "evenements", UbiCollection.DefaultDomain, "IEvenement.IdxPrimaryKey(*)");
            ColNatureEvenementProperty = new UbiProperty(this, "natureEvenements", UbiCollection.DefaultDomain, "INatureEvenement.IdxSecondaryKey(*)");
            ColEvenementValeurProperty = new UbiProperty(this, "evenementValeurs", UbiCollection.DefaultDomain, "IEvenementValeur.IdxSecondaryKey(*,*)");
            ColCalendrierProperty = new UbiProperty(this, "calendriers", UbiCollection.DefaultDomain, "ICalendrier.IdxSecondaryKey(*)");
            ColCalendrierJourProperty = new UbiProperty(this, "calendrierJours", UbiCollection.DefaultDomain, "ICalendrierJour.IdxPrimaryKey(*)");

            // This abstract call runs from the base constructor. The override therefore executes
            // before the subclass constructor body, and it sees only field initializers and the
            // collection properties set above.
            InitSubFactories();
        }

        #endregion

        #region Methodes abstraites

        protected abstract void InitSubFactories();

        #endregion
    }
}
