/*
 * Declares the abstract metadata for AssociationConventionStatut rows, each pairing an
 * IConventionCollective with an IStatutConventionnel by their Guids. The constructor builds the
 * two mandatory Guids, a navigation to each side, an index ordered status first and a secondary
 * key ordered convention first. As an IUbiIndirectionFactory, the class reports through
 * GetIndirectionProperty which of the two navigations applies in each direction. All fields are
 * assigned in the constructor before any member can read them.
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
    /// Modèle de IAssociationConventionStatut, stocké dans la table AssociationConventionStatut.
    /// </summary>
    [Serializable]
    public abstract class AssociationConventionStatutModel : PaieTransactableModel, IUbiIndirectionFactory
    {
        public readonly UbiProperty IdConventionCollectiveProperty;
        public readonly UbiProperty IdStatutConventionnelProperty;
        public readonly UbiProperty ConventionCollectiveProperty;
        public readonly UbiProperty StatutConventionnelProperty;
        public readonly UbiIndex ByStatutConventionnelIndex;

        protected AssociationConventionStatutModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AssociationConventionStatut")
        {
            this.TableName = "AssociationConventionStatut";
            IdConventionCollectiveProperty = new UbiProperty(this, "IdConventionCollective", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            IdStatutConventionnelProperty = new UbiProperty(this, "IdStatutConventionnel", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // Both navigations take a UbiDomainThunk naming the target interface by string, rather
            // than the UbiBaseObject.DefaultDomain used by the Dossier models. The names are
            // literals, so renaming an interface does not update them.
            ConventionCollectiveProperty = new UbiProperty(this, "ConventionCollective", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IConventionCollective"), "IConventionCollective.IdxPrimaryKey(IdConventionCollective)");
            StatutConventionnelProperty = new UbiProperty(this, "StatutConventionnel", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IStatutConventionnel"), "IStatutConventionnel.IdxPrimaryKey(IdStatutConventionnel)");
            // ByStatutConventionnel orders the pair IdStatutConventionnel then
            // IdConventionCollective. This is the reverse of the secondary key below, so one
            // ordering starts from a status and the other from a convention.
            ByStatutConventionnelIndex = new UbiIndex(this, "ByStatutConventionnel", new UbiProperty[] { IdStatutConventionnelProperty, IdConventionCollectiveProperty }, true, true, "", true);
            // The secondary key comes after both Guid properties are assigned, so neither array
            // entry is null.
            MakeSecondaryKey(new UbiProperty[] { IdConventionCollectiveProperty, IdStatutConventionnelProperty }, true);
            this.CanHaveFactoryPatcher = false;
        }

        /// <summary>
        /// Forward resolves the status, reverse resolves the collective agreement.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            // For example, GetIndirectionProperty(false) returns StatutConventionnelProperty and
            // GetIndirectionProperty(true) returns ConventionCollectiveProperty. Because the
            // constructor assigns both fields, neither result is null.
            return reverse ? ConventionCollectiveProperty : StatutConventionnelProperty;
        }

        public UbiList<IAssociationConventionStatut> NewCollection()
        {
            // base.NewCollection() bypasses this hiding method; the cast expects the UbiList built
            // by the override below.
            return (UbiList<IAssociationConventionStatut>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            return new UbiList<IAssociationConventionStatut>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            return "AlteTra.Model.InfosGlobales.IAssociationConventionStatut";
        }

        public override ResourceManager GetResourceManager()
        {
            return InfosGlobalesBaseStrings.ResourceManager;
        }
    }
}
