/*
 * Defines the metadata for a string-format record, identified by an entity name together with a
 * property name. Each record carries an Incrementation flag and two 100-character strings,
 * Formatage and DerniereValeur. The model is an entity with create, update and delete services,
 * and the name pair forms its secondary key. Collection factories return lists typed to
 * IFormatChaine, and this model has no GDPR list or sequence.
 */
namespace AlteTra.Model.Outils
{
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.Main;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Meta.Information;
    using Valdera.Kernel.Security;
    using Valdera.Kernel.Sql;
    using Valdera.Script;
    using System;
    using System.Resources;
    
    
    /// <summary>
    /// Abstract model class : FormatChaineModel
    /// </summary>
    [System.Serializable()]
    public abstract class FormatChaineModel : AlteTra.Model.Main.PaieTransactableModel
    {
        /// <summary>
        /// NomEntite and NomPropriete are both mandatory, limited to 30 characters and compared
        /// case-insensitively, so "Salarie" and "salarie" match as key values.
        /// </summary>
        public readonly UbiProperty NomEntiteProperty;
        public readonly UbiProperty NomProprieteProperty;
        public readonly UbiProperty IncrementationProperty;
        public readonly UbiProperty FormatageProperty;
        public readonly UbiProperty DerniereValeurProperty;
        
        /// <summary>Initializes a new instance of the <see cref="FormatChaineModel"/> class.</summary>
        /// <param name="world">The UbiWorld instance the model belongs to.</param>
        protected FormatChaineModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "FormatChaine")
        {
            // Properties membres
            this.NomEntiteProperty = new UbiProperty(this, "NomEntite", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.IsMandatory | UbiProperty.Flags.IsSpecificKey);
            this.NomProprieteProperty = new UbiProperty(this, "NomPropriete", UbiString.Domain.Make(30, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.IsMandatory | UbiProperty.Flags.IsSpecificKey);
            // Incrementation is a mandatory boolean.
            this.IncrementationProperty = new UbiProperty(this, "Incrementation", UbiBoolean.DefaultDomain, UbiProperty.Flags.IsMandatory);
            // Formatage and DerniereValeur are optional 100-character strings. They use the
            // five-argument Make form, while the key columns use the three-argument form.
            this.FormatageProperty = new UbiProperty(this, "Formatage", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            this.DerniereValeurProperty = new UbiProperty(this, "DerniereValeur", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.CaseInsensitive, UbiString.Domain.CharConstraintEnum.None, false, true));
            // The entity flag and the three service flags have to be set here, because the
            // constructor only calls the base with a name.
            this.IsEntity = true;
            this.HasCreateService = true;
            this.HasDeleteService = true;
            this.HasUpdateService = true;
            // The secondary key is built over the two name properties in that order, and both also
            // carry IsSpecificKey.
            this.MakeSecondaryKey(new UbiProperty[] {
                        this.NomEntiteProperty,
                        this.NomProprieteProperty}, true);
            this.TableName = "FormatChaine";
            this.CanHaveFactoryPatcher = false;
            // Other user constructor code
            this.ConstructorUserCode();
        }
        
        /// <summary>Create a collection having this class as apply domain.</summary>
        public Valdera.Kernel.Collections.UbiList<IFormatChaine> NewCollection()
        {
            // As in the other models, this cast succeeds only when the base returns the
            // UbiList<IFormatChaine> built by the override below.
            return ((Valdera.Kernel.Collections.UbiList<IFormatChaine>)(base.NewCollection()));
        }
        
        /// <param name="contents">Collection's initial contents.</param>
        /// <param name="sortExpressions">Expressions defining the sort order.</param>
        /// <param name="sortBits">Flags defining whether the sort is ascending or descending.</param>
        /// <param name="restrictingValues">Values of restricting expressions.</param>
        /// <param name="readOnly">Whether the new collection is readonly.</param>
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every argument is passed straight to the typed list, with this model as its domain.
            return new Valdera.Kernel.Collections.UbiList<IFormatChaine>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            // The registration key matches the fully qualified IFormatChaine interface name.
            return "AlteTra.Model.Outils.IFormatChaine";
        }
        
        public override ResourceManager GetResourceManager()
        {
            // The resource manager is OutilsBaseStrings, the same one used by BanqueModel.
            return AlteTra.Model.Outils.OutilsBaseStrings.ResourceManager;
        }
        
        #region User defined constructor methods
        /// <summary>
        /// This empty hook runs after the secondary key and table name are set.
        /// </summary>
        private void ConstructorUserCode()
        {
        }
        #endregion
    }
}
