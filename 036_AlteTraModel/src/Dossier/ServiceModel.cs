/*
 * Declares the abstract metadata for IService rows in the Service table. The constructor defines a
 * Code that is unique and forms the secondary key, and a Libelle. The overrides return the typed
 * list, the registration key and the Dossier resources. Its layout matches DepartementModel, down
 * to the numbers passed to the string domains.
 */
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
    /// Modèle de IService, stocké dans la table Service.
    /// </summary>
    [Serializable]
    public abstract class ServiceModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;

        protected ServiceModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Service")
        {
            // Code must be assigned before the MakeSecondaryKey call below, which lists it as the
            // key's only member.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "Service";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IService> NewCollection()
        {
            // base.NewCollection() skips this hiding method. The cast throws InvalidCastException
            // unless the result is a UbiList<IService>, the type built by the override below.
            return (UbiList<IService>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IService>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Dossier.IService";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
