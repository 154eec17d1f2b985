/*
 * Gives the metadata for the versioned rows of table ElementProfilRubVersion. Each row holds a
 * parent id, nullable start and end update ids and six free-text value columns: assiette, base,
 * employee and employer rates and amounts. It also holds a label and three dates. The constructor
 * adds optional update navigations and a required parent navigation resolved through primary-key
 * index expressions. It also keys versions by parent id, start update id and start date, and ties
 * the id columns to IPaieTransactable.InstanceId. The collection factories and registration key
 * bind the model to IElementProfilRubVersion, with resources from the shared PlanPaie strings.
 */
using System;
using System.Resources;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.PlanPaie
{
    [Serializable]
    public abstract class ElementProfilRubVersionModel : PaieTransactableModel
    {

        public readonly UbiProperty IdElementProfilRubProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty IdMiseAJourPlanPaieFinProperty;
        public readonly UbiProperty AssietteProperty;
        public readonly UbiProperty BaseProperty;
        public readonly UbiProperty TauxSalarialProperty;
        public readonly UbiProperty TauxPatronalProperty;
        public readonly UbiProperty MontantSalarialProperty;
        public readonly UbiProperty MontantPatronalProperty;
        public readonly UbiProperty DateDebutProperty;
        public readonly UbiProperty DateFinProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty DateRegularisationProperty;
        public readonly UbiProperty MiseAJourPlanPaieDebutProperty;
        public readonly UbiProperty MiseAJourPlanPaieFinProperty;
        public readonly UbiProperty ElementProfilRubProperty;

        protected ElementProfilRubVersionModel(UbiBaseWorld world, Type type, String name)
            : base(world, type, name, "ElementProfilRubVersion")
        {
            this.IdElementProfilRubProperty = new UbiProperty(this, "IdElementProfilRub", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            // Start and end update ids are nullable Guids without the Required flag, so a version
            // may carry neither.
            this.IdMiseAJourPlanPaieDebutProperty = new UbiProperty(this, "IdMiseAJourPlanPaieDebut", UbiGuid.NullableDomain);
            this.IdMiseAJourPlanPaieFinProperty = new UbiProperty(this, "IdMiseAJourPlanPaieFin", UbiGuid.NullableDomain);
            // Assiette, Base, the two rates and the two amounts are all stored as strings of the
            // same 1024-length domain, not as numbers. Any arithmetic on them needs the text
            // converted first, and changing the length means changing each line.
            this.AssietteProperty = new UbiProperty(this, "Assiette", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.BaseProperty = new UbiProperty(this, "Base", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.TauxSalarialProperty = new UbiProperty(this, "TauxSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.TauxPatronalProperty = new UbiProperty(this, "TauxPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.MontantSalarialProperty = new UbiProperty(this, "MontantSalarial", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.MontantPatronalProperty = new UbiProperty(this, "MontantPatronal", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            // DateDebut also takes part in the key; DateFin and DateRegularisation are plain
            // optional dates outside it.
            this.DateDebutProperty = new UbiProperty(this, "DateDebut", UbiDate.DefaultDomain);
            this.DateFinProperty = new UbiProperty(this, "DateFin", UbiDate.DefaultDomain);
            // Libelle uses the same 1024-length string domain as the value columns above.
            this.LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(1024, UbiString.Domain.CmpEnum.Backward, UbiString.Domain.CharConstraintEnum.NoConstraint, false, true));
            this.DateRegularisationProperty = new UbiProperty(this, "DateRegularisation", UbiDate.DefaultDomain);
            // The start update is resolved by passing IdMiseAJourPlanPaieDebut to
            // IMiseAJourPlanPaie.IdxPrimaryKey, and the end update likewise from its own id.
            // Neither navigation is required.
            this.MiseAJourPlanPaieDebutProperty = new UbiProperty(this, "MiseAJourPlanPaieDebut", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieDebut)", UbiProperty.Flags.DefaultThenValid);
            this.MiseAJourPlanPaieFinProperty = new UbiProperty(this, "MiseAJourPlanPaieFin", new UbiDomainThunk("AlteTra.Model.PlanPaie.IMiseAJourPlanPaie"), "IMiseAJourPlanPaie.IdxPrimaryKey(IdMiseAJourPlanPaieFin)", UbiProperty.Flags.DefaultThenValid);
            // The parent element is the only required navigation. It is looked up through
            // IElementProfilRub.IdxPrimaryKey from the required IdElementProfilRub.
            this.ElementProfilRubProperty = new UbiProperty(this, "ElementProfilRub", UbiBaseObject.DefaultDomain, "IElementProfilRub.IdxPrimaryKey(IdElementProfilRub)", UbiProperty.Flags.Required);
            // A version is identified by parent id, start update id and start date together. The
            // value columns, the label, DateFin and DateRegularisation are outside the key, so
            // versions that differ only in those fields share a key.
            this.MakeSecondaryKey(new UbiProperty[] { this.IdElementProfilRubProperty, this.IdMiseAJourPlanPaieDebutProperty, this.DateDebutProperty }, true);
            // The three id columns are declared as references to IPaieTransactable.InstanceId.
            this.IdElementProfilRubProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieDebutProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.IdMiseAJourPlanPaieFinProperty.PropertyReferences = new UbiPropertyThunk[] { new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId") };
            this.TableName = "ElementProfilRubVersion";
            this.CanHaveFactoryPatcher = false;
            // Runs after every descriptor, the key, the table name and the patcher setting are
            // assigned.
            this.ConstructorUserCode();
        }



        public UbiList<IElementProfilRubVersion> NewCollection()
        {
            // The cast assumes that the base factory yields the UbiList that the override below
            // builds; any other collection type would throw InvalidCastException.
            return (UbiList<IElementProfilRubVersion>)base.NewCollection();
        }

        public override UbiCollection NewCollection(Object[] contents, UbiExpression[] sortExpressions, int sortBits, Object[] restrictingValues, Boolean readOnly)
        {
            return new UbiList<IElementProfilRubVersion>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override String GetDefaultRegistrationKey()
        {
            // The full interface name is returned as the default registration key.
            return "AlteTra.Model.PlanPaie.IElementProfilRubVersion";
        }

        public override ResourceManager GetResourceManager()
        {
            return PlanPaieBaseStrings.ResourceManager;
        }


        private void ConstructorUserCode()
        {

        }
    }
}
