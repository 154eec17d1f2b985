using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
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
        public readonly UbiProperty IdEtablissementProperty;
        public readonly UbiProperty IdOrganismeProperty;

        protected AssociationEtablissementOrganismeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AssociationEtablissementOrganisme")
        {
            this.TableName = "AssociationEtablissementOrganisme";
            IdEtablissementProperty = new UbiProperty(this, "IdEtablissement", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            IdOrganismeProperty = new UbiProperty(this, "IdOrganisme", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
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
