/*
 * Describes the stored shape of a job (Emploi) record: a code and a label, both strings of at most
 * 50 characters, with the code unique and used as the secondary key. The overrides give the kernel
 * a typed UbiList<IEmploi>, the registration key and the InfosGlobales string resources.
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
    /// Modèle de IEmploi, stocké dans la table Emploi.
    /// </summary>
    [Serializable]
    public abstract class EmploiModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;

        protected EmploiModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "Emploi")
        {
            // Flagged Unique and used below as the only column of the secondary key, so each code
            // identifies one job.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(50, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "Emploi";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IEmploi> NewCollection()
        {
            // Goes through base rather than a UbiDomain cast. The cast throws unless the
            // collection returned is a UbiList<IEmploi>, the type the override below builds.
            return (UbiList<IEmploi>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IEmploi>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // A literal string, so it does not follow a rename of IEmploi.
            return "AlteTra.Model.InfosGlobales.IEmploi";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
