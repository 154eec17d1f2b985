/*
 * Describes the stored association between a calculation (ICalculDonnee) and one of its
 * sub-calculations: its columns and their domains, two navigation properties that load each side,
 * one index and one secondary key. The constructor must create the properties before the index and
 * the key, because both take property arrays. GetIndirectionProperty lets a caller move from the
 * association to either side, and NewCollection builds typed lists of
 * IAssociationCalculDonneeSousCalculDonnee. The class is abstract; a concrete model supplies
 * world, type and name, and the constructor passes them up with the table name.
 */
using System;
using System.Resources;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Declarations
{
    /// <summary>
    /// Modèle de IAssociationCalculDonneeSousCalculDonnee, stocké dans la table AssociationCalculDonneeSousCalculDonnee.
    /// </summary>
    [Serializable]
    public abstract class AssociationCalculDonneeSousCalculDonneeModel : PaieTransactableModel, IUbiIndirectionFactory
    {
        /// <summary>
        /// Both Id properties are mandatory Guids and hold the keys that the navigation properties
        /// resolve.
        /// </summary>
        public readonly UbiProperty IdCalculDonneeProperty;
        public readonly UbiProperty IdSousCalculDonneeProperty;
        public readonly UbiProperty SensProperty;
        public readonly UbiProperty NatureProperty;
        public readonly UbiProperty UniteProperty;
        public readonly UbiProperty NatureParentProperty;
        public readonly UbiProperty NatureParentPaieProperty;
        public readonly UbiProperty NatureParentSaisieProperty;
        public readonly UbiProperty NatureParentDefautProperty;
        public readonly UbiProperty NatureParentOrigineProperty;
        /// <summary>
        /// Both properties point at ICalculDonnee through its primary key index: one resolves
        /// IdCalculDonnee, the other IdSousCalculDonnee.
        /// </summary>
        public readonly UbiProperty CalculDonneeProperty;
        public readonly UbiProperty SousCalculDonneeProperty;
        public readonly UbiIndex ByCalculDonneeIndex;

        protected AssociationCalculDonneeSousCalculDonneeModel(UbiBaseWorld world, Type type, string name)
            : base(world, type, name, "AssociationCalculDonneeSousCalculDonnee")
        {
            IdCalculDonneeProperty = new UbiProperty(this, "IdCalculDonnee", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            IdSousCalculDonneeProperty = new UbiProperty(this, "IdSousCalculDonnee", UbiGuid.DefaultDomain, UbiProperty.Flags.Mandatory);
            // Sens takes its values from AjoutEnum and is mandatory.
            SensProperty = new UbiProperty(this, "Sens", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(AlteTra.Model.PlanPaie.AjoutEnum), false), UbiProperty.Flags.Mandatory);
            // The five string properties from Nature to NatureParentDefaut share the same domain
            // settings; only NatureParentDefaut is also read-only.
            NatureProperty = new UbiProperty(this, "Nature", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.None, UbiString.Domain.CharConstraintEnum.None, false, true));
            UniteProperty = new UbiProperty(this, "Unite", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.None, UbiString.Domain.CharConstraintEnum.None, false, true));
            NatureParentProperty = new UbiProperty(this, "NatureParent", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.None, UbiString.Domain.CharConstraintEnum.None, false, true));
            NatureParentPaieProperty = new UbiProperty(this, "NatureParentPaie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.None, UbiString.Domain.CharConstraintEnum.None, false, true));
            NatureParentSaisieProperty = new UbiProperty(this, "NatureParentSaisie", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.None, UbiString.Domain.CharConstraintEnum.None, false, true));
            NatureParentDefautProperty = new UbiProperty(this, "NatureParentDefaut", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.None, UbiString.Domain.CharConstraintEnum.None, false, true), UbiProperty.Flags.ReadOnly);
            NatureParentOrigineProperty = new UbiProperty(this, "NatureParentOrigine", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(OrigineNatureParent), false), (UbiProperty.Flags)257L);
            CalculDonneeProperty = new UbiProperty(this, "CalculDonnee", new UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonnee"), "ICalculDonnee.IdxPrimaryKey(IdCalculDonnee)", (UbiProperty.Flags)257L);
            SousCalculDonneeProperty = new UbiProperty(this, "SousCalculDonnee", new UbiDomainThunk("AlteTra.Model.Declarations.ICalculDonnee"), "ICalculDonnee.IdxPrimaryKey(IdSousCalculDonnee)", (UbiProperty.Flags)257L);
            // Four parent nature properties are marked as results; NatureParentPaie is not one of
            // them.
            NatureParentProperty.SetIsResult();
            NatureParentSaisieProperty.SetIsResult();
            NatureParentDefautProperty.SetIsResult();
            NatureParentOrigineProperty.SetIsResult();
            // The index is keyed sub-calculation then calculation, while the secondary key below
            // is calculation then sub-calculation, so each id leads one of the two.
            ByCalculDonneeIndex = new UbiIndex(this, "ByCalculDonnee", new UbiProperty[] { IdSousCalculDonneeProperty, IdCalculDonneeProperty }, true, true, "", true);
            MakeSecondaryKey(new UbiProperty[] { IdCalculDonneeProperty, IdSousCalculDonneeProperty }, true);
            this.TableName = "AssociationCalculDonneeSousCalculDonnee";
            this.CanHaveFactoryPatcher = false;
        }

        /// <summary>
        /// Forward resolves the sub-calculation, reverse resolves the calculation it belongs to.
        /// </summary>
        public UbiProperty GetIndirectionProperty(bool reverse)
        {
            // Forward from the association gives the sub-calculation; reverse gives the parent
            // calculation.
            return reverse ? CalculDonneeProperty : SousCalculDonneeProperty;
        }

        public UbiList<IAssociationCalculDonneeSousCalculDonnee> NewCollection()
        {
            // Typed shortcut over the base call; the cast expects the list type built by the
            // override below.
            return (UbiList<IAssociationCalculDonneeSousCalculDonnee>)base.NewCollection();
        }

        public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
        {
            // Every collection of this model is a UbiList of the association interface, and the
            // contents, sorting, restricting values and read-only flag are passed through
            // unchanged.
            return new UbiList<IAssociationCalculDonneeSousCalculDonnee>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
        }

        protected override string GetDefaultRegistrationKey()
        {
            // The key is the full name of the association interface.
            return "AlteTra.Model.Declarations.IAssociationCalculDonneeSousCalculDonnee";
        }

        public override ResourceManager GetResourceManager()
        {
            // Labels come from DeclarationsBaseStrings.
            return DeclarationsBaseStrings.ResourceManager;
        }
    }
}
