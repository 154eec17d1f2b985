/*
 * Describes the stored shape of a contract-termination reason (MotifRuptureContrat). It has a
 * unique code of at most 2 characters, which is also the secondary key, and a label of at most
 * 100. The overrides give the kernel a typed list, the registration key and the InfosGlobales
 * string resources.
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
    /// Modèle de IMotifRuptureContrat, stocké dans la table MotifRuptureContrat.
    /// </summary>
    [Serializable]
    public abstract class MotifRuptureContratModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;

        protected MotifRuptureContratModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "MotifRuptureContrat")
        {
            // Two characters at most, so a code such as "12" fits but "123" does not.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(2, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            // The label allows 100 characters, twice the job label's limit.
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "MotifRuptureContrat";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IMotifRuptureContrat> NewCollection()
        {
            // The cast throws unless the collection returned is a UbiList<IMotifRuptureContrat>,
            // which is what the override below builds.
            return (UbiList<IMotifRuptureContrat>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IMotifRuptureContrat>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // Literal interface name; keep it in step with IMotifRuptureContrat if that is
            // renamed.
            return "AlteTra.Model.InfosGlobales.IMotifRuptureContrat";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
