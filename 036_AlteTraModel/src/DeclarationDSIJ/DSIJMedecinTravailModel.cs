using System;
using System.Xml.Serialization;
using System.ComponentModel;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Expressions;

using AlteTra.Model.Main;

namespace AlteTra.Model.DeclarationDSIJ
{
#pragma warning disable 1591
    /// <summary>
    /// Description : DSIJMedecinTravail
    /// </summary>
    [Serializable()]
    public abstract class DSIJMedecinTravailModel : PaieTransactableModel
    {
        #region UbiProperties
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.IdDSIJProperty
        /// </summary>
        public readonly UbiProperty IdDSIJProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.NomVoieProperty
        /// </summary>
        public readonly UbiProperty NomVoieProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.MentionDistributionProperty
        /// </summary>
        public readonly UbiProperty MentionDistributionProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.NomPaysProperty
        /// </summary>
        public readonly UbiProperty NomPaysProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.CiviliteProperty
        /// </summary>
        public readonly UbiProperty CiviliteProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.NomFamilleProperty
        /// </summary>
        public readonly UbiProperty NomFamilleProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.PrenomProperty
        /// </summary>
        public readonly UbiProperty PrenomProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.CodePostalProperty
        /// </summary>
        public readonly UbiProperty CodePostalProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.VilleProperty
        /// </summary>
        public readonly UbiProperty VilleProperty;
        /// <summary>
        /// Static Property DSIJMedecinTravailModel.DSIJProperty
        /// </summary>
        public readonly UbiProperty DSIJProperty;
        #endregion

        /// <summary>
        /// The Model constructor for the derived Class.
        /// </summary>
        /// <param name="world">The active world</param>
        /// <param name="type">The derived object type</param>
        /// <param name="name">The derived object name</param>
		protected DSIJMedecinTravailModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DSIJMedecinTravail")
        {
            #region Functional UbiProperties Registration
            // Required. It holds the owning declaration's id, and the DSIJ composition below looks
            // the declaration up with it.
            this.IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, UbiProperty.Flags.RequiredFlag);
            // The address and name fields are limited to 100 characters, Civilite to 15 and
            // CodePostal to 10. All use case-insensitive comparison.
            this.NomVoieProperty = new UbiProperty(this, "NomVoie", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.MentionDistributionProperty = new UbiProperty(this, "MentionDistribution", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.NomPaysProperty = new UbiProperty(this, "NomPays", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.CiviliteProperty = new UbiProperty(this, "Civilite", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.NomFamilleProperty = new UbiProperty(this, "NomFamille", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            // CodePostal is stored as a string, so leading zeros are kept; the limit is 10
            // characters.
            this.CodePostalProperty = new UbiProperty(this, "CodePostal", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.VilleProperty = new UbiProperty(this, "Ville", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            // The declaration is resolved through IDSIJ's primary key using IdDSIJ, and is
            // required. As a composition, the doctor record belongs to its declaration.
            // The declaration it belongs to is its owner, not an owned part (the kernel would create an empty one beside it).
            this.DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", UbiProperty.Flags.RequiredFlag);
            #endregion

            #region Secondary/Foreign Keys Production
            // Makes IdDSIJ a secondary key so a declaration's occupational doctor can be found by
            // declaration id.
            MakeSecondaryKey(new UbiProperty[]{this.IdDSIJProperty}, true);
            #endregion
            #region PropertyReferences
            // IdDSIJ must correspond to an IPaieTransactable InstanceId.
            this.IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            #endregion
            #region Logical UbiProperties Registration
            #endregion

            #region Tables Registration
            // Persistence table name; changing it breaks the mapping to existing stored data.
            this.TableName = "DSIJMedecinTravail";
            #endregion

            #region Populations Registration
            #endregion

            #region Reports pré-définissables Registration
            #endregion

            #region Daemons Registration
            #endregion

            #region Enumeration Elements production
            #endregion

            // Called after all registrations, so hand-written code sees a complete model.
            _constructorUserCode();
        }
        /// <summary>
        /// Create a new empty collection. //NewCollectionStart
        /// </summary>
		new public UbiList<IDSIJMedecinTravail> NewCollection()
		{
			// The cast is valid only because the override below always builds a
			// UbiList<IDSIJMedecinTravail>.
			return (UbiList<IDSIJMedecinTravail>)((UbiDomain)this).NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSIJMedecinTravail>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			// Registration key; it must match the interface name the rest of the model refers to.
			return "AlteTra.Model.DeclarationDSIJ.IDSIJMedecinTravail";
		}
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return AlteTra.Model.DeclarationDSIJ.DeclarationDSIJBaseStrings.ResourceManager;
		}
        #region USER_CODE_EXCLUDED_PART
        // should contain user's code, will be included during code regeneration.
        private void _constructorUserCode() { }
        #endregion USER_CODE_EXCLUDED_PART
   }
#pragma warning restore 1591
}
