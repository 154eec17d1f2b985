using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Declarations
{
    /// <summary>
    /// Modèle de IAssociationCalculDonneeSousCalculDonnee, stocké dans la table AssociationCalculDonneeSousCalculDonnee.
    /// </summary>
    [Serializable]
    public abstract class AssociationCalculDonneeSousCalculDonneeModel : PaieTransactableModel
    {
        protected AssociationCalculDonneeSousCalculDonneeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AssociationCalculDonneeSousCalculDonnee")
        {
            this.TableName = "AssociationCalculDonneeSousCalculDonnee";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IAssociationCalculDonneeSousCalculDonnee> NewCollection()
        {
            return (UbiList<IAssociationCalculDonneeSousCalculDonnee>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAssociationCalculDonneeSousCalculDonnee>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Declarations.IAssociationCalculDonneeSousCalculDonnee";
        }

        public override ResourceManager GetResourceManager()
        {
            return DeclarationsBaseStrings.ResourceManager;
        }
    }
}
