/*
 * Declares the DSNGroupeMensuelle domain as a subclass of DSNGroupeDeclarationModel, with no
 * properties added. The constructor sets the table name to the same string as the domain name and
 * turns off CanHaveFactoryPatcher. The overrides return IDSNGroupeMensuelle lists, the interface
 * name as registration key and the DeclarationDSNBaseStrings resource manager.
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
    public abstract class DSNGroupeMensuelleModel : AlteTra.Model.DeclarationDSN.DSNGroupeDeclarationModel
    {
        
        /// <summary>
        /// CanHaveFactoryPatcher is set after the base constructor has run, so this value wins over
        /// any the base constructor might assign.
        /// </summary>
        protected DSNGroupeMensuelleModel(UbiBaseWorld world, Type type, string name) : 
                base(world, type, name, "DSNGroupeMensuelle")
        {
            this.TableName = "DSNGroupeMensuelle";
            this.CanHaveFactoryPatcher = false;
            this.ConstructorUserCode();
        }

        new public Valdera.Kernel.Collections.UbiList<IDSNGroupeMensuelle> NewCollection()
        {
            return ((Valdera.Kernel.Collections.UbiList<IDSNGroupeMensuelle>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new Valdera.Kernel.Collections.UbiList<IDSNGroupeMensuelle>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSN.IDSNGroupeMensuelle";
        }
        
        /// <summary>
        /// Shares DeclarationDSNBaseStrings.ResourceManager with the other DSN models instead of
        /// using a resource set of its own.
        /// </summary>
        public override System.Resources.ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.DeclarationDSN.DeclarationDSNBaseStrings.ResourceManager;
        }
        
        private void ConstructorUserCode()
        {
        }
    }
}
