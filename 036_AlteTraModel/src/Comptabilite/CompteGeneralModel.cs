/*
 * Describes the CompteGeneral entity to the Valdera kernel. The constructor registers each
 * property with its domain and flags, makes Code the secondary key, binds the entity to the
 * CompteGeneral table and ends by adding preferences. NewCollection and GetDefaultRegistrationKey
 * type instances on ICompteGeneral. Labels come from the package's shared ComptabiliteBaseStrings
 * resources.
 */
using System;
using System.Text;
using System.Resources;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using Valdera.Kernel.Domains;

namespace AlteTra.Model.Comptabilite
{
    [Serializable]
    public abstract class CompteGeneralModel : PaieTransactableModel
    {
        /// <summary>
        /// Each property is a readonly field, so only the constructor can set it. Other code
        /// reaches a property through these fields, as the Cst helpers do with .Name when they
        /// build scripts.
        /// </summary>
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty CollectifProperty;
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty AnalytiqueProperty;
        public readonly UbiProperty CompteRattachementProperty;
        public readonly UbiProperty LibelleRattachementProperty;
        public readonly UbiProperty LibelleFinalProperty;
        public readonly UbiProperty ComptesAuxiliairesProperty;

        protected CompteGeneralModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "CompteGeneral")
        {
			// Code and CompteRattachement share the same 40-character ASCII domain. Code alone is
			// both Required and ReadOnly.
			CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii), UbiProperty.Flags.Required | UbiProperty.Flags.ReadOnly);
			LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
			CollectifProperty = new UbiProperty(this, "Collectif", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            CollectifProperty.SetIsResult();
			SensProperty = new UbiProperty(this, "Sens", UbiCSharpEnum.Domain.MakeDomain(typeof(SensComptableEnum)), UbiProperty.Flags.Required);
			AnalytiqueProperty = new UbiProperty(this, "Analytique", UbiBoolean.DefaultDomain, UbiProperty.Flags.Required);
            AnalytiqueProperty.SetIsResult();
			CompteRattachementProperty = new UbiProperty(this, "CompteRattachement", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
            CompteRattachementProperty.SetIsResult();
			LibelleRattachementProperty = new UbiProperty(this, "LibelleRattachement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true));
            LibelleRattachementProperty.SetIsResult();
			// LibelleFinal is the only property here flagged Transient and NoPersist. Libelle and
			// LibelleRattachement carry no such flags.
			LibelleFinalProperty = new UbiProperty(this, "LibelleFinal", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.LogiqueOnly, UbiString.Domain.CharConstraintEnum.Ascii, false, true), UbiProperty.Flags.Transient | UbiProperty.Flags.NoPersist);
            LibelleFinalProperty.SetIsResult();
			// The string names the ICompteAuxiliaire index IdxCompteCollectif. It fills that
			// index's leading key with this account's InstanceId and leaves the rest open with *,
			// so the collection covers the auxiliary records keyed to this account.
			ComptesAuxiliairesProperty = new UbiProperty(this, "ComptesAuxiliaires", UbiCollection.DefaultDomain, "ICompteAuxiliaire.IdxCompteCollectif(InstanceId,*)");
            // Code alone forms the secondary key. This call must come after CodeProperty is
            // assigned, or a null entry would be passed.
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            TableName = "CompteGeneral";
            CanHaveFactoryPatcher = true;
            // Runs last because it reads four property fields; called any earlier, those fields
            // would still be null.
            ConstructorUserCode();
        }

        /// <summary>
        /// Hides the base method to return the typed list. The cast succeeds only if the base
        /// builds its collection through the overload below, which always returns a
        /// UbiList&lt;ICompteGeneral&gt;.
        /// </summary>
        public new UbiList<ICompteGeneral> NewCollection()
        {
            return (UbiList<ICompteGeneral>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<ICompteGeneral>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.Comptabilite.ICompteGeneral";
        }

        public override ResourceManager GetResourceManager()
        {
            return ComptabiliteBaseStrings.ResourceManager;
        }

        private void ConstructorUserCode()
        {
	   AddPreferences(new UbiProperty[] {CollectifProperty, LibelleRattachementProperty, CompteRattachementProperty, AnalytiqueProperty});
        }
    }
}
