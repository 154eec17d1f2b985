using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using AlteTra.Model.Paiements;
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
	public sealed partial class PaiementEmetteurObject : AlteTra.Velnefen.Main.PaieObject, IPaiementEmetteur
	{
		public byte[] EditionBordereau
		{
			get { return this.BytesPropertyValue(this.Model.EditionBordereauProperty); }
			set { this.SetBytesPropertyValue(this.Model.EditionBordereauProperty, value); }
		}

		public byte[] FichierCFONB
		{
			get { return this.BytesPropertyValue(this.Model.FichierCFONBProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierCFONBProperty, value); }
		}

		public byte[] FichierSEPA
		{
			get { return this.BytesPropertyValue(this.Model.FichierSEPAProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierSEPAProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : PaiementEmetteurModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(PaiementEmetteurObject), "IPaiementEmetteur")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new PaiementEmetteurObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(PaiementEmetteurModel model) : base(model)
				{
				}
			}
		}

		private PaiementEmetteurObject(PaiementEmetteurModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string CleRIB
		{
			get { return this.StringPropertyValue(this.Model.CleRIBProperty); }
			set { this.SetStringPropertyValue(this.Model.CleRIBProperty, value); }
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

		public string NoEmetteur
		{
			get { return this.StringPropertyValue(this.Model.NoEmetteurProperty); }
			set { this.SetStringPropertyValue(this.Model.NoEmetteurProperty, value); }
		}

		public Guid IdPaiement
		{
			get { return this.GuidPropertyValue(this.Model.IdPaiementProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPaiementProperty, value); }
		}

		public string LibelleCompte
		{
			get { return this.StringPropertyValue(this.Model.LibelleCompteProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleCompteProperty, value); }
		}

		public string LibelleEtablissement
		{
			get { return this.StringPropertyValue(this.Model.LibelleEtablissementProperty); }
			set { this.SetStringPropertyValue(this.Model.LibelleEtablissementProperty, value); }
		}

		public string DomiciliationEtablissement
		{
			get { return this.StringPropertyValue(this.Model.DomiciliationEtablissementProperty); }
			set { this.SetStringPropertyValue(this.Model.DomiciliationEtablissementProperty, value); }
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

		public string NumeroVoie
		{
			get { return this.StringPropertyValue(this.Model.NumeroVoieProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroVoieProperty, value); }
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

		public string CodePaysISO2
		{
			get { return this.StringPropertyValue(this.Model.CodePaysISO2Property); }
			set { this.SetStringPropertyValue(this.Model.CodePaysISO2Property, value); }
		}

		public string Siret
		{
			get { return this.StringPropertyValue(this.Model.SiretProperty); }
			set { this.SetStringPropertyValue(this.Model.SiretProperty, value); }
		}

		public FormatSEPA? NormeSEPA
		{
			get { return (FormatSEPA?) this.EnumPropertyValue(this.Model.NormeSEPAProperty); }
			set { this.SetEnumPropertyValue(this.Model.NormeSEPAProperty, value); }
		}

		public UbiList<IPaiementSalarie> PaiementsSalarie
		{
			get { return (UbiList<IPaiementSalarie>) this.CollectionPropertyValue(this.Model.PaiementsSalarieProperty); }
		}

		public IPaiementSalarie GetFromPaiementsSalarie(Guid idSalarie)
		{
			return (IPaiementSalarie) ((AlteTra.Model.Paiements.PaiementSalarieModel)World.PaiementsModel.PaiementSalarieModel).SecondaryKey.GetFirstThat(this.MainManagerObject, this.InstanceId, idSalarie);
		}

		public IPaiement Paiement
		{
			get { return (IPaiement) this.GetPropertyValue(this.Model.PaiementProperty); }
			set { this.SetPropertyValue(this.Model.PaiementProperty, value); }
		}

		private new PaiementEmetteurModel Model
		{
			get { return (PaiementEmetteurModel) this.GetFactory(); }
		}
	}
}
