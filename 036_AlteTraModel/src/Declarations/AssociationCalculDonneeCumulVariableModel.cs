/*
 * Describes, as metadata, an abstract link row between a CalculDonnee and a CumulVariable. The
 * constructor builds two required GUID key columns, a required Sens value and two read-only
 * navigation properties that resolve the linked objects from those keys. It also declares an index
 * and a secondary key over the key pair, names the table and then runs an empty user hook. The two
 * indirection methods let generic code walk the link in either direction by choosing the
 * navigation property and its key column with one reverse flag. The collection methods give typed
 * lists of IAssociationCalculDonneeCumulVariable.
 */
using AlteTra.Model.PlanPaie;
using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using System.Resources;

namespace AlteTra.Model.Declarations {
    [Serializable()]
    public abstract class AssociationCalculDonneeCumulVariableModel : AlteTra.Model.Main.PaieTransactableModel, IUbiExtendedIndirectionFactory {
        /// <summary>
        /// Required GUID key of the linked CalculDonnee; the navigation property, the index and the
        /// secondary key are all built from this column and IdCumulVariable.
        /// </summary>
        public readonly UbiProperty IdCalculDonneeProperty;

        public readonly UbiProperty IdCumulVariableProperty;

        public readonly UbiProperty SensProperty;

        /// <summary>
        /// Read-only navigation property: its value comes from the expression looking up
        /// ICumulVariable by primary key with IdCumulVariable, so it follows the key column rather
        /// than being assigned.
        /// </summary>
        public readonly UbiProperty CumulVariableProperty;

        public readonly UbiProperty CalculDonneeProperty;

        public readonly UbiIndex ByCumulVariableIndex;

        protected AssociationCalculDonneeCumulVariableModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "AssociationCalculDonneeCumulVariable") {
            this.IdCalculDonneeProperty = new UbiProperty(this, "IdCalculDonnee", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            this.IdCumulVariableProperty = new UbiProperty(this, "IdCumulVariable", UbiGuid.DefaultDomain, UbiProperty.Flags.Required);
            this.SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), UbiProperty.Flags.Required);
            // The target type is named by interface string through UbiDomainThunk, not by a direct
            // type reference.
            this.CumulVariableProperty = new UbiProperty(this, "CumulVariable", new UbiDomainThunk("AlteTra.Model.PlanPaie.ICumulVariable"), "ICumulVariable.IdxPrimaryKey(IdCumulVariable)", (UbiProperty.Flags.Required | UbiProperty.Flags.ReadOnly));
            this.CalculDonneeProperty = new UbiProperty(this, "CalculDonnee", new UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonnee"), "ICalculDonnee.IdxPrimaryKey(IdCalculDonnee)", (UbiProperty.Flags.Required | UbiProperty.Flags.ReadOnly));
            // Orders IdCumulVariable before IdCalculDonnee, so lookups start from the cumul side;
            // the secondary key below uses the reverse order to start from the calcul side.
            this.ByCumulVariableIndex = new UbiIndex(this, "ByCumulVariable", new UbiProperty[] {
                        this.IdCumulVariableProperty,
                        this.IdCalculDonneeProperty}, true, true, "", true);
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.IdCalculDonneeProperty,
                        this.IdCumulVariableProperty}, true);
            // The table name matches the name passed to the base constructor.
            base.TableName = "AssociationCalculDonneeCumulVariable";
            base.CanHaveFactoryPatcher = true;
            // Runs last, so the hook sees every property, index and key already built; its body is
            // empty.
            this.ConstructorUserCode();
        }

        /// <summary>
        /// With reverse false the link is followed to the CumulVariable, and with reverse true to
        /// the CalculDonnee. GetIndirectionPKProperties must stay paired with this choice.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse) {
            if ((reverse == false)) 
                return this.CumulVariableProperty;
            return this.CalculDonneeProperty;
        }

        /// <summary>
        /// Returns the key column behind the property chosen by GetIndirectionProperty for the same
        /// flag: false gives IdCumulVariable and true gives IdCalculDonnee. Each call builds a new
        /// one-element array.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
            if (reverse) 
                return new UbiProperty[] {
                        this.IdCalculDonneeProperty};
            return new UbiProperty[] {
                        this.IdCumulVariableProperty};
        }

        /// <summary>
        /// The cast holds only while the base list is created through the override below, which
        /// builds UbiList&lt;IAssociationCalculDonneeCumulVariable&gt;.
        /// </summary>
        public new UbiList<IAssociationCalculDonneeCumulVariable> NewCollection() {
            return ((UbiList<IAssociationCalculDonneeCumulVariable>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly) {
            return new UbiList<IAssociationCalculDonneeCumulVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable";
        }

        public override ResourceManager GetResourceManager() {
            return DeclarationsBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode() {
        }
    }
}
