/*
 * Holds one employee's payment inside an emitter. It stores the amount, the employee's bank
 * details in both domestic form (bank, branch, account, key) and international form (IBAN, BIC),
 * and links to the employee and the emitter. The emitter reads these values to total its header
 * and to write one CFONB record or one SEPA transaction per payment; the printed line is filled by
 * a helper. Values live in property slots described by PaiementSalarieModel, and the Factory is
 * that model, creating instances through the private constructor.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Paiements
{
	[Serializable()]
	public sealed partial class PaiementSalarieObject : AlteTra.Velnefen.Main.PaieObject, IPaiementSalarie
	{
		public void InitialiseEdition(IEditionLignePaiement editionLignePaiement)
		{
			// A new helper wraps this payment on every call and does the filling; this object does
			// not keep the helper afterwards.
			new PaiementSalarieHelperObject(this).InitialiseEdition(editionLignePaiement);
		}

		[Serializable()]
		public new sealed partial class Factory : PaiementSalarieModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PaiementSalarieObject), "IPaiementSalarie")
			{
				// The context is created after base construction because it needs the finished
				// factory.
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PaiementSalarieObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PaiementSalarieModel model) : base(model)
				{
				}
			}
		}

		private PaiementSalarieObject(PaiementSalarieModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// Identifier of the owning emitter, stored in its own slot beside the PaiementEmetteur
		/// reference.
		/// </summary>
		public Guid IdPaiementEmetteur
		{
			get { return this.GuidPropertyValue(this.Model.IdPaiementEmetteurProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPaiementEmetteurProperty, value); }
		}

		/// <summary>
		/// Employee identifier; PaiementEmetteurObject.GetFromPaiementsSalarie takes an id of this
		/// kind as its lookup key.
		/// </summary>
		public Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public string CodeBanque
		{
			get { return this.StringPropertyValue(this.Model.CodeBanqueProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeBanqueProperty, value); }
		}

		public string CodeGuichet
		{
			get { return this.StringPropertyValue(this.Model.CodeGuichetProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeGuichetProperty, value); }
		}

		public string NoCompte
		{
			get { return this.StringPropertyValue(this.Model.NoCompteProperty); }
			set { this.SetStringPropertyValue(this.Model.NoCompteProperty, value); }
		}

		/// <summary>
		/// Cut to 24 characters when written into a CFONB line.
		/// </summary>
		public string Domiciliation
		{
			get { return this.StringPropertyValue(this.Model.DomiciliationProperty); }
			set { this.SetStringPropertyValue(this.Model.DomiciliationProperty, value); }
		}

		/// <summary>
		/// Cut to 24 characters in a CFONB record, but written whole as the SEPA creditor name.
		/// </summary>
		public string NomSalarie
		{
			get { return this.StringPropertyValue(this.Model.NomSalarieProperty); }
			set { this.SetStringPropertyValue(this.Model.NomSalarieProperty, value); }
		}

		/// <summary>
		/// The emitter sums this value unrounded. In CFONB it becomes 16 digits of cents, such as
		/// 0000000000150050 for 1500.50. In SEPA it becomes a two-decimal invariant string.
		/// </summary>
		public decimal MontantPaiement
		{
			get { return this.DecimalPropertyValue(this.Model.MontantPaiementProperty); }
			set { this.SetDecimalPropertyValue(this.Model.MontantPaiementProperty, value); }
		}

		public string CleRIB
		{
			get { return this.StringPropertyValue(this.Model.CleRIBProperty); }
			set { this.SetStringPropertyValue(this.Model.CleRIBProperty, value); }
		}

		public string NomBanque
		{
			get { return this.StringPropertyValue(this.Model.NomBanqueProperty); }
			set { this.SetStringPropertyValue(this.Model.NomBanqueProperty, value); }
		}

		public string IBAN
		{
			get { return this.StringPropertyValue(this.Model.IBANProperty); }
			set { this.SetStringPropertyValue(this.Model.IBANProperty, value); }
		}

		public string CodeBIC
		{
			get { return this.StringPropertyValue(this.Model.CodeBICProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeBICProperty, value); }
		}

		/// <summary>
		/// The employee's Code becomes the CFONB beneficiary reference, cut to 12 characters, and
		/// the SEPA EndToEndId, so it must be set before either file is built.
		/// </summary>
		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		/// <summary>
		/// The CFONB line reads the emitter number through this reference.
		/// </summary>
		public IPaiementEmetteur PaiementEmetteur
		{
			get { return (IPaiementEmetteur) this.GetPropertyValue(this.Model.PaiementEmetteurProperty); }
			set { this.SetPropertyValue(this.Model.PaiementEmetteurProperty, value); }
		}

		private new PaiementSalarieModel Model
		{
			get { return (PaiementSalarieModel) this.GetFactory(); }
		}
	}
}
