/*
 * Holds one salary period line of an ASSEDIC attestation as a persisted object: period dates, pay
 * date, hours worked, unpaid days, gross salary, the precompte amount and free-text observations.
 * The nested Factory also serves as the model. The manager factory creates it, and its NewInstance
 * is the only call to the private constructor. Each property passes a descriptor from that model
 * to a typed base-class getter or setter, so no value is kept in a field of this class.
 */
using AlteTra.Model.DeclarationASSEDIC;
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
	public sealed partial class AttestationASSEDICSalaireObject : AlteTra.Velnefen.Main.PaieObject, IAttestationASSEDICSalaire
	{
		[Serializable()]
		public new sealed partial class Factory : AttestationASSEDICSalaireModel
		{
			/// <summary>
			/// Internal, so only assembly code such as DeclarationASSEDICManagerObject.Factory
			/// builds it. The Type and interface name passed up link this model to
			/// AttestationASSEDICSalaireObject and IAttestationASSEDICSalaire.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AttestationASSEDICSalaireObject), "IAttestationASSEDICSalaire")
			{
				// Assigned after base construction, with this finished factory passed in as the
				// context's model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AttestationASSEDICSalaireObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AttestationASSEDICSalaireModel model) : base(model)
				{
				}
			}
		}

		private AttestationASSEDICSalaireObject(AttestationASSEDICSalaireModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public int Numero
		{
			get { return this.IntPropertyValue(this.Model.NumeroProperty); }
			set { this.SetIntPropertyValue(this.Model.NumeroProperty, value); }
		}

		public UbiDate DateDebutPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateDebutPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateDebutPeriodeProperty, value); }
		}

		public UbiDate DateFinPeriode
		{
			get { return this.DatePropertyValue(this.Model.DateFinPeriodeProperty); }
			set { this.SetDatePropertyValue(this.Model.DateFinPeriodeProperty, value); }
		}

		public UbiDate DatePaie
		{
			get { return this.DatePropertyValue(this.Model.DatePaieProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePaieProperty, value); }
		}

		/// <summary>
		/// Stored as decimal, so fractional values such as 7.5 hours or 0.5 day are kept exactly.
		/// </summary>
		public decimal HeuresTravaillees
		{
			get { return this.DecimalPropertyValue(this.Model.HeuresTravailleesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.HeuresTravailleesProperty, value); }
		}

		public decimal JoursNonPayes
		{
			get { return this.DecimalPropertyValue(this.Model.JoursNonPayesProperty); }
			set { this.SetDecimalPropertyValue(this.Model.JoursNonPayesProperty, value); }
		}

		public string Observations
		{
			get { return this.StringPropertyValue(this.Model.ObservationsProperty); }
			set { this.SetStringPropertyValue(this.Model.ObservationsProperty, value); }
		}

		public decimal PrecompteAssedic
		{
			get { return this.DecimalPropertyValue(this.Model.PrecompteAssedicProperty); }
			set { this.SetDecimalPropertyValue(this.Model.PrecompteAssedicProperty, value); }
		}

		public decimal SalaireBrut
		{
			get { return this.DecimalPropertyValue(this.Model.SalaireBrutProperty); }
			set { this.SetDecimalPropertyValue(this.Model.SalaireBrutProperty, value); }
		}

		public System.Guid IdAttestationASSEDIC
		{
			get { return this.GuidPropertyValue(this.Model.IdAttestationASSEDICProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAttestationASSEDICProperty, value); }
		}

		public IAttestationASSEDIC AttestationASSEDIC
		{
			// The linked attestation is read through the untyped GetPropertyValue and cast to
			// IAttestationASSEDIC; the Guid in IdAttestationASSEDIC goes through its own
			// descriptor.
			get { return (IAttestationASSEDIC) this.GetPropertyValue(this.Model.AttestationASSEDICProperty); }
			set { this.SetPropertyValue(this.Model.AttestationASSEDICProperty, value); }
		}

		/// <summary>
		/// The cast holds because the factory behind this object is the nested Factory, a subclass
		/// of AttestationASSEDICSalaireModel.
		/// </summary>
		private new AttestationASSEDICSalaireModel Model
		{
			get { return (AttestationASSEDICSalaireModel) this.GetFactory(); }
		}
	}
}
