/*
 * Declares the abstract metadata for IContrat rows in the Contrat table. The constructor creates a
 * Code that is unique and forms the secondary key, and a Libelle. The overrides provide the typed
 * list, the registration key and the InfosGlobales resources. Both string domains here are made
 * from 50, while ApeModel uses 5 and 500.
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
    /// Modèle de IContrat, stocké dans la table Contrat.
    /// </summary>
    [Serializable]
    public abstract class ContratModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;

        protected ContratModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Contrat")
        {
            // Code is flagged Unique and is the only member of the secondary key below, so it must
            // be assigned before MakeSecondaryKey runs.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "Contrat";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IContrat> NewCollection()
        {
            // base.NewCollection() is used so this call does not bind to itself. The cast throws
            // InvalidCastException unless the result is a UbiList<IContrat>.
            return (UbiList<IContrat>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IContrat>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key repeats the interface's full name as a literal and does not follow a rename.
            return "AlteTra.Model.InfosGlobales.IContrat";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
