/*
 * Carries one imported establishment row and turns it into a dossier establishment. The nested
 * Factory registers the type under the IEtablissementImport name, and its NewInstance is the only
 * way to build an instance because the constructor is private. The import base class works through
 * the overridden hooks. The Code is the key and is used both to look up and to create the
 * establishment through the dossier manager. RemplitPaieObject then copies the other fields onto
 * the object held in Transactable. Every field lives in the property store described by
 * EtablissementImportModel, reached through the private Model accessor.
 */
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSIJ;
using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie
{
	[Serializable()]
	public sealed partial class EtablissementImportObject : AlteTra.Velnefen.ImportPaie.DonneeImportObject, IEtablissementImport
	{
		[Serializable()]
		public new sealed partial class Factory : EtablissementImportModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(EtablissementImportObject), "IEtablissementImport")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new EtablissementImportObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.ImportPaie.DonneeImportObject.Factory.FactoryContext
			{
				internal FactoryContext(EtablissementImportModel model) : base(model)
				{
				}
			}
		}

		private EtablissementImportObject(EtablissementImportModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public string RaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.RaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.RaisonSocialeProperty, value); }
		}

		public string SIREN
		{
			get { return this.StringPropertyValue(this.Model.SIRENProperty); }
			set { this.SetStringPropertyValue(this.Model.SIRENProperty, value); }
		}

		public string NIC
		{
			get { return this.StringPropertyValue(this.Model.NICProperty); }
			set { this.SetStringPropertyValue(this.Model.NICProperty, value); }
		}

		public string CodeAPE
		{
			get { return this.StringPropertyValue(this.Model.CodeAPEProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeAPEProperty, value); }
		}

		/// <summary>
		/// Nullable: a missing value stays null, and RemplitPaieObject treats it the same as false.
		/// </summary>
		public bool? EstEtablissementPrincipal
		{
			get { return this.NullableBooleanPropertyValue(this.Model.EstEtablissementPrincipalProperty); }
			set { this.SetBooleanPropertyValue(this.Model.EstEtablissementPrincipalProperty, value); }
		}

		protected override bool VerifiePrimaryKey()
		{
			// An empty or null Code fails the key check, and Code is also the value used to find
			// and to create the establishment.
			return !string.IsNullOrEmpty(this.Code);
		}

		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			// The parent is ignored and only Code is set here; the other fields are filled later
			// by RemplitPaieObject.
			AlteTra.Model.Dossier.IEtablissement paieObject = this.MainManager.DossierManager.CreateEtablissement();
			paieObject.Code = this.Code;
			return paieObject;
		}

		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			return this.MainManager.DossierManager.GetEtablissementBySK(this.Code);
		}

		protected override void RemplitPaieObject()
		{
			// The cast throws if Transactable is not an establishment. Each field goes through
			// SetString or SetApe together with its current value, so the rule that keeps or
			// replaces an existing value lives in those helpers. The result of SetApe is stored as
			// IdAPE.
			AlteTra.Model.Dossier.IEtablissement paieObject = (AlteTra.Model.Dossier.IEtablissement)(this.Transactable);
			paieObject.RaisonSociale = this.SetString(this.RaisonSociale, paieObject.RaisonSociale);
			paieObject.Siren = this.SetString(this.SIREN, paieObject.Siren);
			paieObject.Nic = this.SetString(this.NIC, paieObject.Nic);
			paieObject.IdAPE = this.SetApe(this.CodeAPE, paieObject.Ape);
			// Only an explicit true marks the company's main establishment, and only when a
			// Societe exists. A false or null value never clears an existing main establishment.
			if (this.EstEtablissementPrincipal == true && this.MainManager.DossierManager.Societe != null)
				this.MainManager.DossierManager.Societe.IdEtablissementPrincipal = paieObject.InstanceId;
		}

		private new EtablissementImportModel Model
		{
			get { return (EtablissementImportModel) this.GetFactory(); }
		}
	}
}
