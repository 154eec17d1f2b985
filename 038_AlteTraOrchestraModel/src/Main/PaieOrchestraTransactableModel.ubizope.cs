/*
 * Abstract factory model for PaieOrchestra transactable objects. Its constructor gives every
 * derived type a Guid InstanceId primary key plus creation and modification date properties. A
 * derived model may list GDPR-sensitive properties through AddGdprProperties.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Orchestra.Model.Main
{
    /// <summary>
    /// Generated class for transactable object AlteTra.Orchestra.Model.Main.PaieOrchestraModel.BaseObject .
	/// <para></para>
    /// </summary>
    [Serializable]
    public abstract class PaieOrchestraTransactableModel : UbiBaseObject.Factory
    {
        public readonly UbiProperty InstanceIdProperty;

	    /// <summary>
	    /// The list of RGPD properties
	    /// </summary>
        public List<GdprProperty> GdprProperties;

	    /// <summary>
	    /// Date de création
	    /// </summary>
        public UbiProperty DateCreationProperty;

	    /// <summary>
	    /// Date de modification
	    /// </summary>
        public UbiProperty DateModificationProperty;

        /// <summary>
        /// Reads false before AddGdprProperties runs, when the list is null, and also after the
        /// base version runs, because that version leaves the list empty.
        /// </summary>
        public bool ContainsGdprProperties => GdprProperties != null && GdprProperties.Count > 0;

        protected PaieOrchestraTransactableModel (UbiBaseWorld world, Type type, String name, String externalName) : base (world, type, name)
        {
            ExternalName = externalName;
            // InstanceId is built first, flagged as key member and default reference, and becomes
            // the only property of the key IdxPrimaryKey; UseGuidAsPK then marks that key as a
            // Guid.
            InstanceIdProperty = new UbiProperty(this, "InstanceId", UbiGuid.DefaultDomain, UbiProperty.Flags.IsPkMember | UbiProperty.Flags.DefaultReference);
            MakePrimaryKey ("IdxPrimaryKey", new [] { InstanceIdProperty });
            UseGuidAsPK = true;

            // Runs last, after the key is set up, and adds DateCreation and DateModification with
            // the kernel date domain.
            ConstructorUserCode();
        }

        protected virtual void AddGdprProperties()
        {
            GdprProperties = new List<GdprProperty>();
        }

        private void ConstructorUserCode()
        {
            this.DateCreationProperty = new UbiProperty(this, "DateCreation", "DateCreation", UbiDate.DefaultDomain);
            this.DateModificationProperty = new UbiProperty(this, "DateModification", "DateModification", UbiDate.DefaultDomain);
        }

    }

    /// <summary>
    /// Pairs one model property with its GdprLevel; both fields are set once in the constructor and
    /// cannot change afterwards.
    /// </summary>
    public class GdprProperty
    {
        public readonly UbiProperty Property;
        public readonly GdprLevel Level;
        public GdprProperty (UbiProperty property, GdprLevel level)
        {
            Property = property;
            Level = level;
        }
    }
}
