/*
 * Describes the model of a record linking one profile to one variable. It holds two mandatory GUID
 * keys, two nullable booleans, a mandatory TypeProfilEnum value, and two navigation properties
 * that reach IVariable and IProfil through their primary keys. The indirection methods read the
 * link in either direction: forward leads to the variable, reverse to the profile. Collections
 * built by this model are typed as UbiList<IParametrageProfilVariable>.
 */
namespace AlteTra.Model.PlanPaie {
    using System;
    using System.Resources;
    using Valdera.Kernel;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Domains;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Collections;
    using AlteTra.Model.Main;
    
    
    [Serializable()]
    public abstract class ParametrageProfilVariableModel : PaieTransactableModel, IUbiExtendedIndirectionFactory, IUbiIndirectionFactory {
        
        public readonly UbiProperty IdProfilProperty;
        
        public readonly UbiProperty IdVariableProperty;
        
        public readonly UbiProperty FrontActiveeProperty;
        
        public readonly UbiProperty FrontFavoriProperty;
        
        public readonly UbiProperty TypeProfilProperty;
        
        public readonly UbiProperty VariableProperty;
        
        public readonly UbiProperty ProfilProperty;
        
        public readonly UbiIndex ByVariableIndex;
        
#region Construction
        
        /// <summary>
        /// Every property is assigned before the index and secondary key are built, because those
        /// arrays read the property fields; building them first would put nulls in the arrays.
        /// </summary>
        protected ParametrageProfilVariableModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "ParametrageProfilVariable") {
            this.IdProfilProperty = new UbiProperty(this, "IdProfil", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.IdVariableProperty = new UbiProperty(this, "IdVariable", UbiGuid.DefaultDomain, (UbiProperty.Flags.Mandatory));
            this.FrontActiveeProperty = new UbiProperty(this, "FrontActivee", UbiBoolean.NullableDomain);
            this.FrontFavoriProperty = new UbiProperty(this, "FrontFavori", UbiBoolean.NullableDomain);
            this.TypeProfilProperty = new UbiProperty(this, "TypeProfil", UbiCSharpEnum.Domain.MakeDomain(typeof(TypeProfilEnum), false), (UbiProperty.Flags.Mandatory));
            // Its expression text ties the Variable navigation property to the variable whose
            // primary key equals IdVariable; ProfilProperty below does the same through IdProfil.
            this.VariableProperty = new UbiProperty(this, "Variable", new UbiDomainThunk("AlteTra.Model.PlanPaie.IVariable"), "IVariable.IdxPrimaryKey(IdVariable)", ((UbiProperty.Flags)(257)));
            this.ProfilProperty = new UbiProperty(this, "Profil", new UbiDomainThunk("AlteTra.Model.PlanPaie.IProfil"), "IProfil.IdxPrimaryKey(IdProfil)", ((UbiProperty.Flags)(257)));
            // The index and the secondary key cover the same two columns in opposite orders: this
            // index puts IdVariable first, and the key puts IdProfil first.
            this.ByVariableIndex = new UbiIndex(this, "ByVariable", new UbiProperty[] {
                        this.IdVariableProperty,
                        this.IdProfilProperty}, true, true, "", true);
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.IdProfilProperty,
                        this.IdVariableProperty}, true);
            this.TableName = "ParametrageProfilVariable";
            this._constructorUserCode();
        }
#endregion

        /// <summary>
        /// With reverse false, the link is read from the profile side towards the variable, so
        /// VariableProperty is returned; with reverse true, ProfilProperty is returned.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse) {
            if ((reverse == false)) {
                return this.VariableProperty;
            }
            else {
                return this.ProfilProperty;
            }
        }

        /// <summary>
        /// Returns a new one-element array on each call, holding the key column that matches
        /// GetIndirectionProperty for the same flag: IdVariable for false, IdProfil for true.
        /// </summary>
        public UbiProperty[] GetIndirectionPKProperties(bool reverse) {
            if ((reverse == false)) {
                return new UbiProperty[] {
                        this.IdVariableProperty};
            }
            else {
                return new UbiProperty[] {
                        this.IdProfilProperty};
            }
        }

        public new UbiList<IParametrageProfilVariable> NewCollection() {
            // The cast throws InvalidCastException if the base call returns any collection type
            // other than UbiList<IParametrageProfilVariable>.
            return ((UbiList<IParametrageProfilVariable>)(base.NewCollection()));
        }

        public override UbiCollection NewCollection(object[] contents, 
                UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, 
                bool readOnly) {
            // Passes every argument unchanged to a typed list owned by this model.
            return new UbiList<IParametrageProfilVariable>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey() {
            return "AlteTra.Model.PlanPaie.IParametrageProfilVariable";
        }
        
        public override ResourceManager GetResourceManager() {
            return PlanPaieBaseStrings.ResourceManager;
        }
        
        /// <summary>
        /// Runs last in the constructor, after the properties, index, key and table name are all
        /// set; it currently does nothing.
        /// </summary>
        private void _constructorUserCode() {
            #region _ConstructorUserCode_
            #endregion
        }
    }
}
