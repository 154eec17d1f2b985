using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Modèle de IStatutConventionnel, stocké dans la table StatutConventionnel.
    /// </summary>
    [Serializable]
    public abstract class StatutConventionnelModel : PaieTransactableModel
    {
        protected StatutConventionnelModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "StatutConventionnel")
        {
            this.TableName = "StatutConventionnel";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IStatutConventionnel> NewCollection()
        {
            return (UbiList<IStatutConventionnel>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IStatutConventionnel>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IStatutConventionnel";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
