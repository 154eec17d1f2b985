/*
 * Exposes one establishment's ASSEDIC declaration record as typed properties. Each getter and
 * setter reads or writes its value through the matching property descriptor of
 * EtablissementAssedicModel; the object keeps no fields of its own. The nested Factory is that
 * model: NewInstance hands the factory itself to the private constructor, and the private Model
 * property casts GetFactory() back to EtablissementAssedicModel so every accessor can reach its
 * descriptor. Besides scalar values, the record holds IdEtablissement, a nullable
 * IdOrganismeRecouvrement and a reference to an IEtablissement object.
 */
using AlteTra.Model.DeclarationASSEDIC;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationASSEDIC
{
	[Serializable()]
	public sealed partial class EtablissementAssedicObject : AlteTra.Velnefen.Main.PaieObject, IEtablissementAssedic
	{
		[Serializable()]
		public new sealed partial class Factory : EtablissementAssedicModel
		{
			/// <summary>
			/// Registers the concrete type this factory builds and its interface name as a string.
			/// Context is assigned after the base constructor has run, because FactoryContext takes
			/// this factory as its model.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementAssedicObject), "IEtablissementAssedic")
			{
				this.Context = new FactoryContext(this);
			}

			/// <summary>
			/// Passes the factory itself as the model argument, which the constructor accepts
			/// because Factory derives from EtablissementAssedicModel.
			/// </summary>
			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementAssedicObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementAssedicModel model) : base(model)
				{
				}
			}
		}

		/// <summary>
		/// Private: inside this class, instances come from Factory.NewInstance, which supplies both
		/// the model and the main manager.
		/// </summary>
		private EtablissementAssedicObject(EtablissementAssedicModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// No setter is declared, so callers of this type can read this text but cannot assign it,
		/// while IdOrganismeRecouvrement stays writable.
		/// </summary>
		public string OrganismeRecouvrement
		{
			get { return this.StringPropertyValue(this.Model.OrganismeRecouvrementProperty); }
		}

		public string NumeroAffiliationOrganisme
		{
			get { return this.StringPropertyValue(this.Model.NumeroAffiliationOrganismeProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroAffiliationOrganismeProperty, value); }
		}

		public string NumeroAffiliationURSSAF
		{
			get { return this.StringPropertyValue(this.Model.NumeroAffiliationURSSAFProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroAffiliationURSSAFProperty, value); }
		}

		/// <summary>
		/// A plain int, so a caller of this property cannot tell an unset count from a stored
		/// value.
		/// </summary>
		public int NbSalaries3112
		{
			get { return this.IntPropertyValue(this.Model.NbSalaries3112Property); }
			set { this.SetIntPropertyValue(this.Model.NbSalaries3112Property, value); }
		}

		public bool EmployeurAutoAssurance
		{
			get { return this.BooleanPropertyValue(this.Model.EmployeurAutoAssuranceProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EmployeurAutoAssuranceProperty, value); }
		}

		public bool ConventionDeGestion
		{
			get { return this.BooleanPropertyValue(this.Model.ConventionDeGestionProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ConventionDeGestionProperty, value); }
		}

		public string NumeroConventionDeGestion
		{
			get { return this.StringPropertyValue(this.Model.NumeroConventionDeGestionProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroConventionDeGestionProperty, value); }
		}

		public string CodeAnalytique
		{
			get { return this.StringPropertyValue(this.Model.CodeAnalytiqueProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeAnalytiqueProperty, value); }
		}

		public bool AdhesionRegimesParticuliers
		{
			get { return this.BooleanPropertyValue(this.Model.AdhesionRegimesParticuliersProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AdhesionRegimesParticuliersProperty, value); }
		}

		public bool AdhesionTitreRevocable
		{
			get { return this.BooleanPropertyValue(this.Model.AdhesionTitreRevocableProperty); }
			set { this.SetBooleanPropertyValue(this.Model.AdhesionTitreRevocableProperty, value); }
		}

		public UbiDate DateAdhesion
		{
			get { return this.DatePropertyValue(this.Model.DateAdhesionProperty); }
			set { this.SetDatePropertyValue(this.Model.DateAdhesionProperty, value); }
		}

		/// <summary>
		/// The stored value is cast to TypeStatutSalarieEnum on read, and the setter passes the
		/// enum on unchanged.
		/// </summary>
		public TypeStatutSalarieEnum StatutDuSalarie
		{
			get { return (TypeStatutSalarieEnum) this.EnumPropertyValue(this.Model.StatutDuSalarieProperty); }
			set { this.SetEnumPropertyValue(this.Model.StatutDuSalarieProperty, value); }
		}

		public string SignataireNom
		{
			get { return this.StringPropertyValue(this.Model.SignataireNomProperty); }
			set { this.SetStringPropertyValue(this.Model.SignataireNomProperty, value); }
		}

		public string SignatairePrenom
		{
			get { return this.StringPropertyValue(this.Model.SignatairePrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.SignatairePrenomProperty, value); }
		}

		public string SignataireQualite
		{
			get { return this.StringPropertyValue(this.Model.SignataireQualiteProperty); }
			set { this.SetStringPropertyValue(this.Model.SignataireQualiteProperty, value); }
		}

		public string FaitA
		{
			get { return this.StringPropertyValue(this.Model.FaitAProperty); }
			set { this.SetStringPropertyValue(this.Model.FaitAProperty, value); }
		}

		public string PersonneAJoindre
		{
			get { return this.StringPropertyValue(this.Model.PersonneAJoindreProperty); }
			set { this.SetStringPropertyValue(this.Model.PersonneAJoindreProperty, value); }
		}

		public string TelephoneAJoindre
		{
			get { return this.StringPropertyValue(this.Model.TelephoneAJoindreProperty); }
			set { this.SetStringPropertyValue(this.Model.TelephoneAJoindreProperty, value); }
		}

		public System.Guid IdEtablissement
		{
			get { return this.GuidPropertyValue(this.Model.IdEtablissementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementProperty, value); }
		}

		/// <summary>
		/// This id is nullable, unlike IdEtablissement. The getter uses NullableGuidPropertyValue
		/// and the setter accepts null, so a record can carry no organisme id.
		/// </summary>
		public System.Guid? IdOrganismeRecouvrement
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdOrganismeRecouvrementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdOrganismeRecouvrementProperty, value); }
		}

		/// <summary>
		/// This reference and IdEtablissement are separate model properties, each written through
		/// its own descriptor. A null value stays null after the cast, and a stored object that is
		/// not an IEtablissement throws InvalidCastException.
		/// </summary>
		public IEtablissement Etablissement
		{
			get { return (IEtablissement) this.GetPropertyValue(this.Model.EtablissementProperty); }
			set { this.SetPropertyValue(this.Model.EtablissementProperty, value); }
		}

		/// <summary>
		/// Hides the base Model with the specific type. The cast holds when GetFactory() returns
		/// the Factory that built this instance; otherwise it throws InvalidCastException.
		/// </summary>
		private new EtablissementAssedicModel Model
		{
			get { return (EtablissementAssedicModel) this.GetFactory(); }
		}
	}
}
