/*
 * Metadata model of the ParametrageDSIJDestinataireReglement table. It declares no columns of its
 * own, inherits those of the establishment declaration settings model, and only sets its external
 * name, its table name, a collection type on IParametrageDSIJDestinataireReglement and the DSIJ
 * resource strings.
 */
using System;
using System.Xml.Serialization;
using Valdera.Kernel.Core.Helper;
using System.Resources;
using global::AlteTra.Model.Declarations;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using static Valdera.Kernel.Core.UbiString;

namespace AlteTra.Model.DeclarationDSIJ
{
    [System.SerializableAttribute()]
    public abstract class ParametrageDSIJDestinataireReglementModel : AlteTra.Model.Declarations.ParametrageDeclarationEtablissementModel
    {
        
        private void _constructorUserCode()
        {
            
        }
        /// <summary>
        /// The external name passed to the base and the table name are the same fixed string.
        /// </summary>
        protected ParametrageDSIJDestinataireReglementModel(UbiBaseWorld world, System.Type type, string name) : 
                base(world, type, name, "ParametrageDSIJDestinataireReglement")
        {
            this.TableName = "ParametrageDSIJDestinataireReglement";
            this._constructorUserCode();
        }
        
        public UbiList<IParametrageDSIJDestinataireReglement> NewCollection()
        {
            // The cast on this selects the UbiDomain method that this method hides; calling
            // NewCollection() without it would call this same method again.
            return ((UbiList<IParametrageDSIJDestinataireReglement>)(((Valdera.Kernel.Meta.UbiDomain)this).NewCollection()));
        }
        
        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IParametrageDSIJDestinataireReglement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }
        /// <summary>
        /// Registered under the full name of the interface, not of this model class.
        /// </summary>
        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.DeclarationDSIJ.IParametrageDSIJDestinataireReglement";
        }
        
        public override ResourceManager GetResourceManager()
        {
            return global::AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
        }
    }
}
