/*
 * Describes the stored shape of one day entry of a calendar. It holds the owning calendar's
 * mandatory GUID, a weekday and an open value taken from two C# enums, and the calendar object
 * resolved from the GUID. An index covers the GUID plus the row's own InstanceId.
 * CalendrierModel's Jours collection reads its days through that index, so the two models are the
 * two ends of one link.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Plannings
{
    /// <summary>
    /// Modèle de ICalendrierJour, stocké dans la table CalendrierJour.
    /// </summary>
    [Serializable]
    public abstract class CalendrierJourModel : PaieTransactableModel
    {
        public readonly UbiProperty IdCalendrierProperty;
        public readonly UbiProperty JourProperty;
        public readonly UbiProperty OuvertProperty;
        public readonly UbiProperty CalendrierProperty;
        public readonly UbiIndex IdxCalendrierIndex;

        protected CalendrierJourModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "CalendrierJour")
        {
            // Mandatory, so every day row belongs to a calendar; declared first because the path
            // and the index below use it.
            IdCalendrierProperty = new UbiProperty(this, "IdCalendrier", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            JourProperty = new UbiProperty(this, "Jour", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(JourSemaineEnum), false));
            OuvertProperty = new UbiProperty(this, "Ouvert", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(JourOuvertEnum), false));
            // Resolved through ICalendrier's primary key; the domain is named by a string through
            // UbiDomainThunk rather than passed as a domain object.
            CalendrierProperty = new UbiProperty(this, "Calendrier", new UbiDomainThunk("AlteTra.Model.Plannings.ICalendrier"), "ICalendrier.IdxPrimaryKey(IdCalendrier)");
            // Two columns: the calendar id first, then the day's InstanceId. The Jours path in
            // CalendrierModel fixes the first with the calendar's InstanceId and leaves the second
            // as *. For a calendar c, its days are the rows whose IdCalendrier equals c.
            IdxCalendrierIndex = new UbiIndex(this, "IdxCalendrier", new UbiProperty[] { IdCalendrierProperty, InstanceIdProperty }, true, true, "", true);
            this.TableName = "CalendrierJour";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<ICalendrierJour> NewCollection()
        {
            // The cast throws unless the result is a UbiList<ICalendrierJour>, the type the
            // override below builds.
            return (UbiList<ICalendrierJour>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICalendrierJour>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Plannings.ICalendrierJour";
        }

        public override ResourceManager GetResourceManager()
        {
            return PlanningsBaseStrings.ResourceManager;
        }
    }
}
