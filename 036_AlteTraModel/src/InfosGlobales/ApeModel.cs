/*
 * Declares the abstract metadata for IApe rows in the Ape table. The constructor builds a unique
 * Code that forms the secondary key, plus a Libelle. The overrides return the typed list, the
 * registration key and the InfosGlobales resources. The Code and Libelle domains here are made
 * from 5 and 500, not the 40 and 100 used by the Dossier code tables.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.InfosGlobales
{
    /// <summary>
    /// Modèle de IApe, stocké dans la table Ape.
    /// </summary>
    [Serializable]
    public abstract class ApeModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;

        protected ApeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Ape")
        {
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(5, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(500, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            // The secondary key holds Code alone, so Code must already be assigned here.
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "Ape";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IApe> NewCollection()
        {
            // The cast succeeds only when the base returns a UbiList<IApe>, which the override
            // below provides.
            return (UbiList<IApe>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IApe>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IApe";
        }

        public override ResourceManager GetResourceManager()
        {
            // InfosGlobales models use InfosGlobalesBaseStrings, not the Dossier resource manager.
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
