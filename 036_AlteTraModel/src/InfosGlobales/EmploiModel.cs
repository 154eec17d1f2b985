using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Modèle de IEmploi, stocké dans la table Emploi.
    /// </summary>
    [Serializable]
    public abstract class EmploiModel : PaieTransactableModel
    {
        protected EmploiModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Emploi")
        {
            this.TableName = "Emploi";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEmploi> NewCollection()
        {
            return (UbiList<IEmploi>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEmploi>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IEmploi";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
