/*
 * Describes the stored shape of a calendar. It has a unique code (the secondary key), a label, a
 * decimal count of working hours, an optional parent calendar with the reverse Enfants collection,
 * and the owned Jours collection of day entries. The parent link and its index make calendars a
 * tree, and the days are read through CalendrierJourModel's IdxCalendrier index.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Plannings
{
    /// <summary>
    /// Modèle de ICalendrier, stocké dans la table Calendrier.
    /// </summary>
    [Serializable]
    public abstract class CalendrierModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty NbHeuresTravailProperty;
        public readonly UbiProperty IdParentProperty;
        public readonly UbiProperty ParentProperty;
        public readonly UbiProperty EnfantsProperty;
        public readonly UbiProperty JoursProperty;
        public readonly UbiIndex IdxParentIndex;

        protected CalendrierModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Calendrier")
        {
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            // Decimal domain built with arguments 10 and 2 under the name DecimalQuantite,
            // separate from PaieModel's MontantDomain and TauxDomain.
            NbHeuresTravailProperty = new UbiProperty(this, "NbHeuresTravail", UbiDecimal.Domain.Make(10, 2, false, "DecimalQuantite"));
            // Nullable GUID, unlike the mandatory ids of the other models here, so a calendar may
            // have no parent.
            IdParentProperty = new UbiProperty(this, "IdParent", UbiGuid.NullableDomain);
            ParentProperty = new UbiProperty(this, "Parent", new UbiDomainThunk("AlteTra.Model.Plannings.ICalendrier"), "ICalendrier.IdxPrimaryKey(IdParent)", UbiProperty.Flags.CanBeNull);
            // Example: calendar B whose IdParent equals A's InstanceId has Parent = A and appears
            // in A.Enfants, while A, with IdParent null, has Parent null. Enfants is not flagged
            // Composition, whereas Jours is.
            EnfantsProperty = new UbiProperty(this, "Enfants", UbiCollection.DefaultDomain, "ICalendrier.IdxParent(InstanceId,*)");
            JoursProperty = new UbiProperty(this, "Jours", UbiCollection.DefaultDomain, "ICalendrierJour.IdxCalendrier(InstanceId,*)", UbiProperty.Flags.Composition);
            // Same two-column shape as CalendrierJourModel's IdxCalendrier: the parent id, then
            // the row's InstanceId.
            IdxParentIndex = new UbiIndex(this, "IdxParent", new UbiProperty[] { IdParentProperty, InstanceIdProperty }, true, true, "", true);
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "Calendrier";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<ICalendrier> NewCollection()
        {
            // The cast throws unless the result is a UbiList<ICalendrier>, which the override
            // below builds.
            return (UbiList<ICalendrier>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICalendrier>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Plannings.ICalendrier";
        }

        public override ResourceManager GetResourceManager()
        {
            return PlanningsBaseStrings.ResourceManager;
        }
    }
}
