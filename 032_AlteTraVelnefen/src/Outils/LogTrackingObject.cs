/*
 * Represents one change-tracking record: the screen and property involved, the old and new values
 * as strings, the user, the root object, an optional sub-object and a timestamp. The display
 * helpers at the top derive user-facing text from those stored fields. Unlike the abstract types
 * nearby, this sealed class has a Factory that builds instances and assigns its FactoryContext
 * when constructed. The constructor is private, so instances come only from Factory.NewInstance.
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
	public sealed partial class LogTrackingObject : AlteTra.Velnefen.Main.PaieObject, ILogTracking
	{
		/// <summary>
		/// Prefers the label and falls back to the raw property name when the label is null or
		/// empty. For example, an empty LibellePropriete with NomPropriete "Ville" gives "Ville",
		/// while any non-empty label wins.
		/// </summary>
		public string ProprieteDisplayName
		{
			get { return string.IsNullOrEmpty(LibellePropriete) ? NomPropriete : LibellePropriete; }
		}

		/// <summary>
		/// Both display values return the stored strings with no formatting applied.
		/// </summary>
		public string AncienneValeurDisplayValue
		{
			get { return AncienneValeur; }
		}

		public string NouvelleValeurDisplayValue
		{
			get { return NouvelleValeur; }
		}

		[Serializable()]
		public new sealed partial class Factory : LogTrackingModel
		{
			/// <summary>
			/// Passes the interface name ILogTracking to the model and assigns the context at once,
			/// so Context is set from construction onward.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(LogTrackingObject), "ILogTracking")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Binds the new record to this factory and the given manager through the private
			/// constructor.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new LogTrackingObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(LogTrackingModel model) : base(model)
				{
				}
			}
		}

		private LogTrackingObject(LogTrackingModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string NomEcran
		{
			get { return this.StringPropertyValue(this.Model.NomEcranProperty); }
			set { this.SetStringPropertyValue(this.Model.NomEcranProperty, value); }
		}

		public string NomPropriete
		{
			get { return this.StringPropertyValue(this.Model.NomProprieteProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProprieteProperty, value); }
		}

		public string AncienneValeur
		{
			get { return this.StringPropertyValue(this.Model.AncienneValeurProperty); }
			set { this.SetStringPropertyValue(this.Model.AncienneValeurProperty, value); }
		}

		public string NouvelleValeur
		{
			get { return this.StringPropertyValue(this.Model.NouvelleValeurProperty); }
			set { this.SetStringPropertyValue(this.Model.NouvelleValeurProperty, value); }
		}

		public Guid IdUtilisateur
		{
			get { return this.GuidPropertyValue(this.Model.IdUtilisateurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdUtilisateurProperty, value); }
		}

		public Guid IdRootObjet
		{
			get { return this.GuidPropertyValue(this.Model.IdRootObjetProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdRootObjetProperty, value); }
		}

		public string RootObjet
		{
			get { return this.StringPropertyValue(this.Model.RootObjetProperty); }
			set { this.SetStringPropertyValue(this.Model.RootObjetProperty, value); }
		}

		public UbiTimestamp Horodatage
		{
			get { return this.TimestampPropertyValue(this.Model.HorodatageProperty); }
			set { this.SetTimestampPropertyValue(this.Model.HorodatageProperty, value); }
		}

		public string SousObjet
		{
			get { return this.StringPropertyValue(this.Model.SousObjetProperty); }
			set { this.SetStringPropertyValue(this.Model.SousObjetProperty, value); }
		}

		/// <summary>
		/// Nullable, unlike IdRootObjet, so a record can carry no sub-object id.
		/// </summary>
		public Guid? IdSousObjet
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdSousObjetProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSousObjetProperty, value); }
		}

		public string LibellePropriete
		{
			get { return this.StringPropertyValue(this.Model.LibelleProprieteProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleProprieteProperty, value); }
		}

		/// <summary>
		/// The cast holds because the nested Factory derives from LogTrackingModel.
		/// </summary>
		private new LogTrackingModel Model
		{
			get { return (LogTrackingModel) this.GetFactory(); }
		}
	}
}
