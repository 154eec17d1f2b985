/*
 * Defines the metadata for notifications stored in the Notification table: a title, content text,
 * a timestamp, a read flag and a type drawn from TypeNotificationEnum. The constructor declares
 * the five properties, fixes the external name to Notification and then runs an empty hook.
 * Collections come typed as UbiList<INotification>, and text resources come from
 * OutilsBaseStrings.
 */
using System;
using Valdera.Kernel.Meta;
using Valdera.Script;

namespace AlteTra.Model.Outils
{
	[Serializable]
	public abstract class NotificationModel : AlteTra.Model.Main.PaieTransactableModel
	{
		public readonly Valdera.Kernel.Meta.UbiProperty TitreProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty ContenuProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty HorodatageProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty EstLueProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty TypeProperty;

		/// <summary>
		/// The caller chooses the model name; the external name is fixed.
		/// </summary>
		protected NotificationModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name)
			: base(world, type, name, "Notification")
		{
			// Property Declarations
			this.TitreProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Titre", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None, false, true));
			this.ContenuProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Contenu", Valdera.Kernel.Core.UbiString.Domain.Make(100, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgCaseSensitive, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.None), UbiProperty.Flags.CanBeEmpty);
			this.HorodatageProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Horodatage", Valdera.Kernel.DateTime.UbiTimestamp.NotNullableDomain, UbiProperty.Flags.CanBeEmpty);
			this.EstLueProperty = new Valdera.Kernel.Meta.UbiProperty(this, "EstLue", Valdera.Kernel.Core.UbiBoolean.DefaultDomain, UbiProperty.Flags.CanBeEmpty);
			// The domain is built from the C# enum type, so adding or renaming members of
			// TypeNotificationEnum changes the values this property allows.
			this.TypeProperty = new Valdera.Kernel.Meta.UbiProperty(this, "Type", Valdera.Kernel.Domains.UbiCSharpEnum.Domain.MakeDomain(typeof(TypeNotificationEnum), false), UbiProperty.Flags.CanBeEmpty);
			// Storage Declarations
			// Group Declarations
			// Side Declarations
			// Side Constructor Declaration

			// End of Side Constructors

			// Key Group Declaration

			//	End of Key Group Declaration

			TableName = "Notification";
			CanHaveFactoryPatcher = false;

			ConstructorUserCode();

		}
		/// <summary>
		/// The cast throws InvalidCastException unless the collection is a
		/// UbiList&lt;INotification&gt;, which is what the override below produces.
		/// </summary>
		public Valdera.Kernel.Collections.UbiList<INotification> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<INotification>) base.NewCollection();
		}
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<INotification>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		protected override string GetDefaultRegistrationKey()
		{
			// Full name of INotification in this namespace.
			return "AlteTra.Model.Outils.INotification";
		}

		public override System.Resources.ResourceManager GetResourceManager()
		{
			return OutilsBaseStrings.ResourceManager;
		}

		private void ConstructorUserCode()
		{
		}
	}

}
