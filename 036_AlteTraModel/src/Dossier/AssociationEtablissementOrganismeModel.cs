using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Dossier
{
    /// <summary>
    /// Modèle de IAssociationEtablissementOrganisme, stocké dans la table AssociationEtablissementOrganisme.
    /// </summary>
    [Serializable]
    public abstract class AssociationEtablissementOrganismeModel : PaieTransactableModel
    {
        protected AssociationEtablissementOrganismeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AssociationEtablissementOrganisme")
        {
            this.TableName = "AssociationEtablissementOrganisme";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IAssociationEtablissementOrganisme> NewCollection()
        {
            return (UbiList<IAssociationEtablissementOrganisme>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAssociationEtablissementOrganisme>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IAssociationEtablissementOrganisme";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
