/*
 * Declares the abstract metadata for IDepartement rows kept in the Departement table. The
 * constructor builds a Code and a Libelle string property and a secondary key on Code. The
 * overrides tell the framework which typed list, registration key and resource strings belong to
 * this model. Subclasses pass world, type and name, which go unchanged to the base constructor
 * along with the table name.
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
    /// Modèle de IDepartement, stocké dans la table Departement.
    /// </summary>
    [Serializable]
    public abstract class DepartementModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;

        protected DepartementModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Departement")
        {
            // Code carries the Unique flag and is the only member of the secondary key made below.
            // It has to be assigned before MakeSecondaryKey, or that call would receive a null
            // entry.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "Departement";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IDepartement> NewCollection()
        {
            // base.NewCollection() reaches the inherited member rather than this hiding one. The
            // cast throws InvalidCastException if the result is not a UbiList<IDepartement>, which
            // is the type the override below builds.
            return (UbiList<IDepartement>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IDepartement>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // This is a string literal, so renaming the IDepartement interface does not change the
            // key.
            return "AlteTra.Model.Dossier.IDepartement";
        }

        public override ResourceManager GetResourceManager()
        {
            return DossierBaseStrings.ResourceManager;
        }
    }
}
