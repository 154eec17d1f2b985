/*
 * Represents a notification with a title, content, timestamp, read flag and type, all held through
 * the inherited property helpers and NotificationModel descriptors. MarkAsRead sets the read flag,
 * and the manager's GetNotificationsNonLues filters on that flag. The sealed Factory assigns its
 * context in its constructor and is the only way to build instances, since the constructor is
 * private.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Outils
{
	[Serializable()]
	public sealed partial class NotificationObject : AlteTra.Velnefen.Main.PaieObject, INotification
	{
		/// <summary>
		/// Goes through the EstLue setter, so the change is stored like any other property write.
		/// Calling it on a notification that is already read writes true again.
		/// </summary>
		public void MarkAsRead()
		{
			EstLue = true;
		}

		[Serializable()]
		public new sealed partial class Factory : NotificationModel
		{
			/// <summary>
			/// Like the log-tracking factory, it registers the interface name and sets Context in
			/// the constructor.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(NotificationObject), "INotification")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new NotificationObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(NotificationModel model) : base(model)
				{
				}
			}
		}

		private NotificationObject(NotificationModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Titre
		{
			get { return this.StringPropertyValue(this.Model.TitreProperty); }
			set { this.SetStringPropertyValue(this.Model.TitreProperty, value); }
		}

		public string Contenu
		{
			get { return this.StringPropertyValue(this.Model.ContenuProperty); }
			set { this.SetStringPropertyValue(this.Model.ContenuProperty, value); }
		}

		public UbiTimestamp Horodatage
		{
			get { return this.TimestampPropertyValue(this.Model.HorodatageProperty); }
			set { this.SetTimestampPropertyValue(this.Model.HorodatageProperty, value); }
		}

		public bool EstLue
		{
			get { return this.BooleanPropertyValue(this.Model.EstLueProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstLueProperty, value); }
		}

		/// <summary>
		/// The stored enum value is cast to TypeNotificationEnum on read.
		/// </summary>
		public TypeNotificationEnum Type
		{
			get { return (TypeNotificationEnum) this.EnumPropertyValue(this.Model.TypeProperty); }
			set { this.SetEnumPropertyValue(this.Model.TypeProperty, value); }
		}

		private new NotificationModel Model
		{
			get { return (NotificationModel) this.GetFactory(); }
		}
	}
}
