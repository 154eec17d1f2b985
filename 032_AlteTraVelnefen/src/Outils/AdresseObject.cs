/*
 * Exposes a stored address as typed properties. Each getter and setter passes the matching
 * descriptor from AdresseModel to the inherited property-value helpers, so the object keeps no
 * fields of its own and every value sits in the property store of the PaieObject base. The private
 * Model property supplies those descriptors by casting the factory back to AdresseModel. The class
 * is abstract, and its nested Factory refuses to build instances. The factory still describes the
 * address properties, which the manager uses for lookups and enumeration.
 */
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Outils
{
	[Serializable()]
	public abstract partial class AdresseObject : AlteTra.Velnefen.Main.PaieObject, IAdresse
	{
		/// <summary>
		/// Metadata factory for the abstract address type. It derives from AdresseModel, which is
		/// why the Model property below can cast the factory back to that type.
		/// </summary>
		[Serializable()]
		public new class Factory : AdresseModel
		{
			/// <summary>
			/// Internal, so only code in this assembly builds it, as the manager's InitSubFactories
			/// does. The given model goes to AdresseModel together with the AdresseObject type.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AdresseObject))
			{
			}

			/// <summary>
			/// Always throws, because AdresseObject is abstract. Any path that asks this factory
			/// for a new instance ends in a UbiException.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				throw new UbiException("Can't create an instance of abstract class 'AdresseObject'");
			}

			/// <summary>
			/// Abstract context type. The Factory constructor above assigns no Context, unlike the
			/// concrete factories in this namespace.
			/// </summary>
			public abstract new class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				protected FactoryContext(AdresseModel model) : base(model)
				{
				}
			}
		}

		protected AdresseObject(AdresseModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Adresse
		{
			get { return this.StringPropertyValue(this.Model.AdresseProperty); }
			set { this.SetStringPropertyValue(this.Model.AdresseProperty, value); }
		}

		public string Complement
		{
			get { return this.StringPropertyValue(this.Model.ComplementProperty); }
			set { this.SetStringPropertyValue(this.Model.ComplementProperty, value); }
		}

		public string CodePostal
		{
			get { return this.StringPropertyValue(this.Model.CodePostalProperty); }
			set { this.SetStringPropertyValue(this.Model.CodePostalProperty, value); }
		}

		public string Ville
		{
			get { return this.StringPropertyValue(this.Model.VilleProperty); }
			set { this.SetStringPropertyValue(this.Model.VilleProperty, value); }
		}

		/// <summary>
		/// Read-only here: unlike the other string fields, CodePays has no setter.
		/// </summary>
		public string CodePays
		{
			get { return this.StringPropertyValue(this.Model.CodePaysProperty); }
		}

		public string Telephone1
		{
			get { return this.StringPropertyValue(this.Model.Telephone1Property); }
			set { this.SetStringPropertyValue(this.Model.Telephone1Property, value); }
		}

		public string Telephone2
		{
			get { return this.StringPropertyValue(this.Model.Telephone2Property); }
			set { this.SetStringPropertyValue(this.Model.Telephone2Property, value); }
		}

		public string Fax
		{
			get { return this.StringPropertyValue(this.Model.FaxProperty); }
			set { this.SetStringPropertyValue(this.Model.FaxProperty, value); }
		}

		public string Email
		{
			get { return this.StringPropertyValue(this.Model.EmailProperty); }
			set { this.SetStringPropertyValue(this.Model.EmailProperty, value); }
		}

		public string SiteInternet
		{
			get { return this.StringPropertyValue(this.Model.SiteInternetProperty); }
			set { this.SetStringPropertyValue(this.Model.SiteInternetProperty, value); }
		}

		public string BureauDistributeur
		{
			get { return this.StringPropertyValue(this.Model.BureauDistributeurProperty); }
			set { this.SetStringPropertyValue(this.Model.BureauDistributeurProperty, value); }
		}

		public string CodeHexacle
		{
			get { return this.StringPropertyValue(this.Model.CodeHexacleProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeHexacleProperty, value); }
		}

		public string CodeInseeCommune
		{
			get { return this.StringPropertyValue(this.Model.CodeInseeCommuneProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeInseeCommuneProperty, value); }
		}

		public string Numero
		{
			get { return this.StringPropertyValue(this.Model.NumeroProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroProperty, value); }
		}

		/// <summary>
		/// The stored value comes back untyped and is cast to BisTerEnum. The setter passes the
		/// enum value on as given.
		/// </summary>
		public BisTerEnum BisTer
		{
			get { return (BisTerEnum) this.EnumPropertyValue(this.Model.BisTerProperty); }
			set { this.SetEnumPropertyValue(this.Model.BisTerProperty, value); }
		}

		/// <summary>
		/// Nullable, so callers must handle a missing value. A null assigned here goes straight to
		/// SetGuidPropertyValue.
		/// </summary>
		public Guid? IdPays
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdPaysProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPaysProperty, value); }
		}

		/// <summary>
		/// Uses the untyped helpers. The getter casts to IPays, so a stored value of any other type
		/// raises InvalidCastException.
		/// </summary>
		public IPays Pays
		{
			get { return (IPays) this.GetPropertyValue(this.Model.PaysProperty); }
			set { this.SetPropertyValue(this.Model.PaysProperty, value); }
		}

		public string NumeroVoie
		{
			get { return this.StringPropertyValue(this.Model.NumeroVoieProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroVoieProperty, value); }
		}

		public string CodeDistributionEtranger
		{
			get { return this.StringPropertyValue(this.Model.CodeDistributionEtrangerProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeDistributionEtrangerProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the address-specific type so the accessors can reach their
		/// descriptors. The cast throws if the factory is not an AdresseModel.
		/// </summary>
		private new AdresseModel Model
		{
			get { return (AdresseModel) this.GetFactory(); }
		}
	}
}
