using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IEtablissementTauxAT, stocké dans la table EtablissementTauxAT.
    /// </summary>
    [Serializable]
    public abstract class EtablissementTauxATModel : PaieTransactableModel
    {
        protected EtablissementTauxATModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "EtablissementTauxAT")
        {
            this.TableName = "EtablissementTauxAT";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEtablissementTauxAT> NewCollection()
        {
            return (UbiList<IEtablissementTauxAT>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEtablissementTauxAT>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IEtablissementTauxAT";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
