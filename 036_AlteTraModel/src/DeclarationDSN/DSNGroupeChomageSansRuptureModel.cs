/*
 * Registers DSNGroupeChomageSansRupture as a domain derived from DSNGroupeDeclarationModel, with
 * no properties of its own. The constructor hands that name to the base and uses it again as
 * TableName. Collections it creates are typed to IDSNGroupeChomageSansRupture. Its labels come
 * from the same DeclarationDSNBaseStrings resources as the other DSN group models.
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
    public abstract class DSNGroupeChomageSansRuptureModel : AlteTra.Model.DeclarationDSN.DSNGroupeDeclarationModel
    {
        
        protected DSNGroupeChomageSansRuptureModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "DSNGroupeChomageSansRupture")
        {
            this.TableName = "DSNGroupeChomageSansRupture";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }

        /// <summary>
        /// Because this hides the base method instead of overriding it, a caller holding a
        /// base-typed reference still gets the untyped UbiCollection. The cast fails at run time if
        /// the result is not a UbiList of this interface.
        /// </summary>
        new public Valdera.Kernel.Collections.UbiList<IDSNGroupeChomageSansRupture> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<IDSNGroupeChomageSansRupture>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IDSNGroupeChomageSansRupture>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        /// <summary>
        /// Returns the interface's fully qualified name as a constant string.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IDSNGroupeChomageSansRupture";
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
