/*
 * Holds one bonus or allowance line of an ASSEDIC attestation as a persisted object. Its values
 * live in the PaieObject base machinery, not in fields. The nested Factory is also this type's
 * model. DeclarationASSEDICManagerObject.Factory.InitSubFactories builds it, and its NewInstance
 * is the only call to the private constructor. Each property reads and writes through a descriptor
 * taken from that model, keyed by the property's type.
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
	public sealed partial class AttestationASSEDICPrimeObject : AlteTra.Velnefen.Main.PaieObject, IAttestationASSEDICPrime
	{
		[Serializable()]
		public new sealed partial class Factory : AttestationASSEDICPrimeModel
		{
			/// <summary>
			/// Being internal, it is built only by code in this assembly, such as the manager
			/// factory. The type and interface name passed up bind this model to
			/// AttestationASSEDICPrimeObject and IAttestationASSEDICPrime.
			/// </summary>
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(AttestationASSEDICPrimeObject), "IAttestationASSEDICPrime")
			{
				// The context is created after the base constructor has run and receives this
				// finished factory as its model.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new AttestationASSEDICPrimeObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(AttestationASSEDICPrimeModel model) : base(model)
				{
				}
			}
		}

		private AttestationASSEDICPrimeObject(AttestationASSEDICPrimeModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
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

		public UbiDate DatePaiement
		{
			get { return this.DatePropertyValue(this.Model.DatePaiementProperty); }
			set { this.SetDatePropertyValue(this.Model.DatePaiementProperty, value); }
		}

		public decimal Montant
		{
			get { return this.DecimalPropertyValue(this.Model.MontantProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantProperty, value); }
		}

		public string NaturePrimeIndemnite
		{
			get { return this.StringPropertyValue(this.Model.NaturePrimeIndemniteProperty); }
			set { this.SetStringPropertyValue(this.Model.NaturePrimeIndemniteProperty, value); }
		}

		public System.Guid IdAttestationASSEDIC
		{
			get { return this.GuidPropertyValue(this.Model.IdAttestationASSEDICProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdAttestationASSEDICProperty, value); }
		}

		/// <summary>
		/// Holds the linked attestation object, read through the untyped GetPropertyValue and cast
		/// back; IdAttestationASSEDIC above stores a Guid through its own separate descriptor.
		/// </summary>
		public IAttestationASSEDIC AttestationASSEDIC
		{
			get { return (IAttestationASSEDIC) this.GetPropertyValue(this.Model.AttestationASSEDICProperty); }
			set { this.SetPropertyValue(this.Model.AttestationASSEDICProperty, value); }
		}

		/// <summary>
		/// GetFactory returns this type's Factory, which derives from AttestationASSEDICPrimeModel,
		/// so the cast exposes the descriptors every property above uses.
		/// </summary>
		private new AttestationASSEDICPrimeModel Model
		{
			get { return (AttestationASSEDICPrimeModel) this.GetFactory(); }
		}
	}
}
