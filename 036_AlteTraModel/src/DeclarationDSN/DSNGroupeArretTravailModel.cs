/*
 * Declares the metadata domain for DSNGroupeArretTravail records. The constructor passes that name
 * to DSNGroupeDeclarationModel and reuses it as the table name. The class adds no properties of
 * its own. Its overrides produce collections typed to IDSNGroupeArretTravail and draw labels from
 * DeclarationDSNBaseStrings.
 */
namespace AlteTra.Model.DeclarationDSN
{
    using System;
    using System.Resources;
    using Valdera.Kernel;
    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;
    using Valdera.Kernel.Meta;
    using Valdera.Kernel.Expressions;
    using Valdera.Kernel.Security;
    using Valdera.Kernel.DateTime;
    
    [Serializable()]
    public abstract class DSNGroupeArretTravailModel : AlteTra.Model.DeclarationDSN.DSNGroupeDeclarationModel
    {
        
        /// <summary>
        /// The base constructor runs before this body, so TableName and CanHaveFactoryPatcher are
        /// assigned only after it has returned.
        /// </summary>
        protected DSNGroupeArretTravailModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "DSNGroupeArretTravail")
        {
            this.TableName = "DSNGroupeArretTravail";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Declared with new rather than override, so it hides the inherited parameterless
        /// NewCollection. The cast throws InvalidCastException if the inherited call returns
        /// anything other than a UbiList of IDSNGroupeArretTravail.
        /// </summary>
        new public Valdera.Kernel.Collections.UbiList<IDSNGroupeArretTravail> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<IDSNGroupeArretTravail>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IDSNGroupeArretTravail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// The key is the fully qualified name of the IDSNGroupeArretTravail interface, as a fixed
        /// string.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IDSNGroupeArretTravail";
        }
        
        public override System.Resources.ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
