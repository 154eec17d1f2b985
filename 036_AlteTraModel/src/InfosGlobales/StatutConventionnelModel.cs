/*
 * Describes the stored shape of a conventional status. It has a unique 40-character code used as
 * the secondary key, a 100-character label and a type taken from TypeStatutConventionnelEnum.
 * Three owned (Composition) links are reached from its InstanceId: an optional profile and two
 * association collections. The profile side is StatutConventionnelProfilModel, whose
 * IdxStatutConventionnel index is the one named in the profile path here.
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
    /// Modèle de IStatutConventionnel, stocké dans la table StatutConventionnel.
    /// </summary>
    [Serializable]
    public abstract class StatutConventionnelModel : PaieTransactableModel
    {
        public readonly UbiProperty CodeProperty;
        public readonly UbiProperty LibelleProperty;
        public readonly UbiProperty TypeStatutConventionnelProperty;
        public readonly UbiProperty StatutConventionnelProfilProperty;
        public readonly UbiProperty AssociationsStatutRubriqueProperty;
        public readonly UbiProperty AssociationsConventionStatutProperty;

        protected StatutConventionnelModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "StatutConventionnel")
        {
            // Flagged Unique and made the secondary key below, so two statuses cannot share a
            // code.
            CodeProperty = new UbiProperty(this, "Code", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.Unique);
            LibelleProperty = new UbiProperty(this, "Libelle", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.FullyCaseSensitive, UbiString.Domain.CharConstraintEnum.None));
            TypeStatutConventionnelProperty = new UbiProperty(this, "TypeStatutConventionnel", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(TypeStatutConventionnelEnum), false));
            // Found by looking this status's InstanceId up in the profile's IdxStatutConventionnel
            // index, which covers IdStatutConventionnel. CanBeNull allows a status with no
            // profile. The domain is named by a string through UbiDomainThunk rather than passed
            // as a domain object.
            StatutConventionnelProfilProperty = new UbiProperty(this, "StatutConventionnelProfil", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IStatutConventionnelProfil"), "IStatutConventionnelProfil.IdxStatutConventionnel(InstanceId)", UbiProperty.Flags.Composition | UbiProperty.Flags.CanBeNull);
            // Both association collections are keyed by this InstanceId followed by *, and both
            // are flagged Composition like the profile.
            AssociationsStatutRubriqueProperty = new UbiProperty(this, "AssociationsStatutRubrique", UbiCollection.DefaultDomain, "IAssociationStatutRubrique.IdxSecondaryKey(InstanceId,*)", UbiProperty.Flags.Composition);
            // Uses an index named ByStatutConventionnel rather than a secondary key, unlike the
            // statut-rubrique associations above.
            AssociationsConventionStatutProperty = new UbiProperty(this, "AssociationsConventionStatut", UbiCollection.DefaultDomain, "IAssociationConventionStatut.ByStatutConventionnel(InstanceId,*)", UbiProperty.Flags.Composition);
            MakeSecondaryKey(new UbiProperty[] { CodeProperty }, true);
            this.TableName = "StatutConventionnel";
            this.CanHaveFactoryPatcher = false;
        }

        public UbiList<IStatutConventionnel> NewCollection()
        {
            // The cast throws unless the result is a UbiList<IStatutConventionnel>, the type the
            // override below builds.
            return (UbiList<IStatutConventionnel>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IStatutConventionnel>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IStatutConventionnel";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
