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
    /// Description : DSIJArret
    /// </summary>
    [Serializable()]
    public abstract class DSIJArretModel : PaieTransactableModel
    {
        #region UbiProperties
        /// <summary>
        /// Static Property DSIJArretModel.IdDSIJProperty
        /// </summary>
        public readonly UbiProperty IdDSIJProperty;
        /// <summary>
        /// Static Property DSIJArretModel.DernierJourTravailProperty
        /// </summary>
        public readonly UbiProperty DernierJourTravailProperty;
        /// <summary>
        /// Static Property DSIJArretModel.MotifProperty
        /// </summary>
        public readonly UbiProperty MotifProperty;
        /// <summary>
        /// Static Property DSIJArretModel.TypeRepriseActiviteProperty
        /// </summary>
        public readonly UbiProperty TypeRepriseActiviteProperty;
        /// <summary>
        /// Static Property DSIJArretModel.DateRepriseProperty
        /// </summary>
        public readonly UbiProperty DateRepriseProperty;
        /// <summary>
        /// Static Property DSIJArretModel.DSIJProperty
        /// </summary>
        public readonly UbiProperty DSIJProperty;
        #endregion

        /// <summary>
        /// The Model constructor for the derived Class.
        /// </summary>
        /// <param name="world">The active world</param>
        /// <param name="type">The derived object type</param>
        /// <param name="name">The derived object name</param>
		protected DSIJArretModel(UbiBaseWorld world, Type type, string name) : base(world, type, name, "DSIJArret")
        {
            #region Functional UbiProperties Registration
            // IdDSIJ is required and holds the owning declaration's identifier; it is the key that
            // the DSIJ composition below resolves through.
            this.IdDSIJProperty = new UbiProperty(this, "IdDSIJ", UbiGuid.DefaultDomain, UbiProperty.Flags.RequiredFlag);
            this.DernierJourTravailProperty = new UbiProperty(this, "DernierJourTravail", UbiDate.DefaultDomain);
            // Motif and TypeRepriseActivite share one string domain: at most 15 characters,
            // compared case-insensitively.
            this.MotifProperty = new UbiProperty(this, "Motif", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.TypeRepriseActiviteProperty = new UbiProperty(this, "TypeRepriseActivite", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Insensitive, UbiString.Domain.CharConstraintEnum.Unlimited, false, true));
            this.DateRepriseProperty = new UbiProperty(this, "DateReprise", UbiDate.DefaultDomain);
            // The DSIJ reference is resolved by looking up IDSIJ's primary key with IdDSIJ, so
            // this property only works once IdDSIJ is set. Composition ties the stoppage record to
            // its declaration.
            // The declaration it belongs to is its owner, not an owned part (the kernel would create an empty one beside it).
            this.DSIJProperty = new UbiProperty(this, "DSIJ", new UbiDomainThunk("AlteTra.Model.DeclarationDSIJ.IDSIJ"), "IDSIJ.IdxPrimaryKey(IdDSIJ)", UbiProperty.Flags.RequiredFlag);
            #endregion

            #region Secondary/Foreign Keys Production
            // IdDSIJ becomes a secondary key so records can be found by their declaration; the
            // true flag passed here is part of that registration.
            MakeSecondaryKey(new UbiProperty[]{this.IdDSIJProperty}, true);
            #endregion
            #region PropertyReferences
            // IdDSIJ is linked to IPaieTransactable.InstanceId, so its value has to match the
            // instance id of a transactable payroll object.
            this.IdDSIJProperty.PropertyReferences = new UbiPropertyThunk[]{new UbiPropertyThunk(WorldObject, "IPaieTransactable", "InstanceId")};
            #endregion
            #region Logical UbiProperties Registration
            #endregion

            #region Tables Registration
            // Persistence table name; renaming it separates the model from rows already stored.
            this.TableName = "DSIJArret";
            #endregion

            #region Populations Registration
            #endregion

            #region Reports pré-définissables Registration
            #endregion

            #region Daemons Registration
            #endregion

            #region Enumeration Elements production
            #endregion

            // Runs last, after every property, key and table is registered, so hand-written code
            // sees a fully built model.
            _constructorUserCode();
        }
        /// <summary>
        /// Create a new empty collection. //NewCollectionStart
        /// </summary>
		new public UbiList<IDSIJArret> NewCollection()
		{
			// Relies on the base container creating the collection through the override below,
			// which is what makes this cast to UbiList<IDSIJArret> valid.
			return (UbiList<IDSIJArret>)((UbiDomain)this).NewCollection();
		}
		public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new UbiList<IDSIJArret>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}
		protected override string GetDefaultRegistrationKey()
		{
			// Must match the interface name used in the domain thunks elsewhere, or lookups by
			// type will fail.
			return "AlteTra.Model.DeclarationDSIJ.IDSIJArret";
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
