/*
 * Sets up the metadata shared by transactable object factories. Every derived factory gets an
 * InstanceId GUID property that is non-null and read-only and serves as the only primary-key
 * column, plus a non-null Origine enum property. It also gets FlagSage, DateCreation and
 * DateModification properties. Derived classes register preference properties, which accumulate
 * over calls, and may fill a list of GdprProperty entries that pair a property with its level.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Outils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Domain = Valdera.Kernel.Domains.UbiCSharpEnum.Domain;

namespace AlteTra.Model.Main
{
    [Serializable]
    public abstract class PaieTransactableModel : UbiBaseObject.Factory
    {
        public readonly UbiProperty InstanceIdProperty;
        public readonly UbiProperty OrigineProperty;
        public UbiProperty FlagSageProperty;
        public UbiProperty DateCreationProperty;
        public UbiProperty DateModificationProperty;

        protected PaieTransactableModel(UbiBaseWorld world, Type type, String name, string externalName) : base(world, type, name)
        {
            ExternalName = externalName;

            InstanceIdProperty = new UbiProperty(this, "InstanceId", UbiGuid.DefaultDomain,
                UbiProperty.Flags.NotNull | UbiProperty.Flags.ReadOnly);
            OrigineProperty = new UbiProperty(this, "Origine",
                Domain.MakeDomain(typeof(OrigineObjet), false), UbiProperty.Flags.NotNull);

            // The key covers InstanceId alone, and UseGuidAsPK marks it as a GUID key.
            MakePrimaryKey("IdxPrimaryKey", new[] { InstanceIdProperty }, "");
            UseGuidAsPK = true;

            // This runs after the key is built, so the three extra properties stay outside it.
            ConstructorUserCode();
        }
        /// <summary>
        /// Hides the base property with a cast, which throws InvalidCastException if the world is
        /// not a PaieModel.
        /// </summary>
        public new PaieModel WorldObject => (PaieModel)base.WorldObject;
        public List<GdprProperty> GdprProperties;
        /// <summary>
        /// False when the list was never created or is empty.
        /// </summary>
        public bool ContainsGdprProperties => GdprProperties != null && GdprProperties.Count > 0;

        /// <summary>
        /// The base version only creates an empty list, so ContainsGdprProperties stays false until
        /// entries are added.
        /// </summary>
        protected virtual void AddGdprProperties()
        {
            GdprProperties = new List<GdprProperty>();
        }

        public bool ContainsPreferences => Preferences != null && Preferences.Length > 0;
        public UbiProperty[] Preferences { get; private set; }

        protected void AddPreferences(params UbiProperty[] props)
        {
            // The first call copies the arguments. Later calls build a larger array with the old
            // entries first, e.g. 2 existing plus 3 new gives 5 in call order. Duplicates are
            // kept.
            if (Preferences == null)
            {
                Preferences = new UbiProperty[props.Length];
                props.CopyTo(Preferences, 0);
            }
            else
            {
                UbiProperty[] list = new UbiProperty[props.Length + Preferences.Length];
                Preferences.CopyTo(list, 0);
                props.CopyTo(list, Preferences.Length);
                Preferences = list;
            }
        }

        #region UserCode

        private void ConstructorUserCode()
        {
            // These properties take a second name and pass no NotNull flag, unlike InstanceId and
            // Origine.
            FlagSageProperty = new UbiProperty(this, "FlagSage", "FlagSage", Domain.MakeDomain(typeof(FlagSageEnum)));
            DateCreationProperty = new UbiProperty(this, "DateCreation", "DateCreation", UbiDate.DefaultDomain);
            DateModificationProperty = new UbiProperty(this, "DateModification", "DateModification", UbiDate.DefaultDomain);
        }
        #endregion
    }

    public class GdprProperty
    {
        /// <summary>
        /// Storage policies given as property flags by the models; they add no kernel flag.
        /// </summary>
        public const UbiProperty.Flags StorePrimitiveEmpty = UbiProperty.Flags.None, StoreTrackedEmpty = UbiProperty.Flags.None, StoreTrackedTechnical = UbiProperty.Flags.None;

        public readonly UbiProperty Property;
        public readonly GdprLevel Level;
        public GdprProperty(UbiProperty property, GdprLevel level)
        {
            Property = property;
            Level = level;
        }
    }
}
