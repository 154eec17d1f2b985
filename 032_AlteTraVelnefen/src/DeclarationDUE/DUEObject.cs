/*
 * Holds one DUE hiring declaration as a flat record of strings, dates, ids and links. It records
 * the employee's identity, the company and establishment details, the recipient URSSAF, and the
 * generated files kept as byte arrays. Generation is handed off: GenererDUE and GenererFichier
 * each build a fresh DUEHelperObject around this record and call the method of the same name on
 * it. Instances are built by DUEObject.Factory, which DeclarationDUEManagerObject's factory
 * creates in InitSubFactories. The manager then looks records up by primary key, by salarie id
 * through the secondary key, or by query.
 */
using AlteTra.CalculsDADSU;
using AlteTra.GenerationCOPLAT;
using AlteTra.Model.DeclarationDUE;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDUE
{
	[Serializable()]
	public sealed partial class DUEObject : AlteTra.Velnefen.Main.PaieObject, IDUE
	{
		/// <summary>
		/// The three byte arrays hold generated output. The EDI content is what gets transmitted,
		/// as the EnvoiEDI comment notes, while FichierPdf and RapportPdf are kept alongside it.
		/// </summary>
		public byte[] FichierEDI
		{
			get { return this.BytesPropertyValue(this.Model.FichierEDIProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierEDIProperty, value); }
		}

		public byte[] FichierPdf
		{
			get { return this.BytesPropertyValue(this.Model.FichierPdfProperty); }
			set { this.SetBytesPropertyValue(this.Model.FichierPdfProperty, value); }
		}

		public byte[] RapportPdf
		{
			get { return this.BytesPropertyValue(this.Model.RapportPdfProperty); }
			set { this.SetBytesPropertyValue(this.Model.RapportPdfProperty, value); }
		}

		[Serializable()]
		public new sealed partial class Factory : DUEModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(DUEObject), "IDUE")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new DUEObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(DUEModel model) : base(model)
				{
				}
			}
		}

		private DUEObject(DUEModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		/// <summary>
		/// A new helper is created on every call, so no helper state carries over between
		/// GenererDUE and GenererFichier. Anything one step needs from the other must be stored on
		/// this object's properties.
		/// </summary>
		public void GenererDUE()
		{
			new DUEHelperObject(this).GenererDUE();
		}

		/// <summary>
		/// Same delegation as GenererDUE, with the same fresh-helper rule.
		/// </summary>
		public void GenererFichier()
		{
			new DUEHelperObject(this).GenererFichier();
		}

		/// <summary>
		/// The transmission itself is made by the EDI front from FichierEDI (as for the DSN, whose EnvoiEDI sends nothing here).
		/// </summary>
		public void EnvoiEDI(ref UbiErrorContainer errorContainer)
		{
		}

		/// <summary>
		/// Time of hiring, kept as a UbiTime under its own descriptor, separate from the UbiDate in
		/// DateEmbauche.
		/// </summary>
		public UbiTime HeureEmbauche
		{
			get { return this.TimePropertyValue(this.Model.HeureEmbaucheProperty); }
			set { this.SetTimePropertyValue(this.Model.HeureEmbaucheProperty, value); }
		}

		/// <summary>
		/// The URSSAF is stored three ways: this code string, the IOrganisme reference below and
		/// the nullable IdURSSAFDestinataire. Each has its own descriptor, and nothing here syncs
		/// them.
		/// </summary>
		public string CodeURSSAFDestinataire
		{
			get { return this.StringPropertyValue(this.Model.CodeURSSAFDestinataireProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeURSSAFDestinataireProperty, value); }
		}

		public IOrganisme URSSAFDestinataire
		{
			get { return (IOrganisme) this.GetPropertyValue(this.Model.URSSAFDestinataireProperty); }
			set { this.SetPropertyValue(this.Model.URSSAFDestinataireProperty, value); }
		}

		/// <summary>
		/// Date the declaration was generated, separate from DateEmbauche.
		/// </summary>
		public UbiDate DateGeneration
		{
			get { return this.DatePropertyValue(this.Model.DateGenerationProperty); }
			set { this.SetDatePropertyValue(this.Model.DateGenerationProperty, value); }
		}

		/// <summary>
		/// The employee's identity is stored as plain values on the DUE itself. These are kept
		/// apart from the Salarie link.
		/// </summary>
		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
			set { this.SetStringPropertyValue(this.Model.NomProperty, value); }
		}

		public string Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
			set { this.SetStringPropertyValue(this.Model.PrenomProperty, value); }
		}

		public UbiDate DateNaissance
		{
			get { return this.DatePropertyValue(this.Model.DateNaissanceProperty); }
			set { this.SetDatePropertyValue(this.Model.DateNaissanceProperty, value); }
		}

		public string LieuNaissance
		{
			get { return this.StringPropertyValue(this.Model.LieuNaissanceProperty); }
			set { this.SetStringPropertyValue(this.Model.LieuNaissanceProperty, value); }
		}

		public UbiDate DateEmbauche
		{
			get { return this.DatePropertyValue(this.Model.DateEmbaucheProperty); }
			set { this.SetDatePropertyValue(this.Model.DateEmbaucheProperty, value); }
		}

		/// <summary>
		/// Country links for birth and nationality. LibellePaysNaissance and LibellePaysNationalite
		/// hold the labels as strings, and IdPaysNaissance and IdPaysNationalite hold the nullable
		/// ids, each under its own descriptor.
		/// </summary>
		public IPays PaysNaissance
		{
			get { return (IPays) this.GetPropertyValue(this.Model.PaysNaissanceProperty); }
			set { this.SetPropertyValue(this.Model.PaysNaissanceProperty, value); }
		}

		public IPays PaysNationalite
		{
			get { return (IPays) this.GetPropertyValue(this.Model.PaysNationaliteProperty); }
			set { this.SetPropertyValue(this.Model.PaysNationaliteProperty, value); }
		}

		/// <summary>
		/// Company and establishment details are kept as strings on the record. The APE also has a
		/// nullable id, IdEtablissementAPE.
		/// </summary>
		public string SocieteRaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.SocieteRaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.SocieteRaisonSocialeProperty, value); }
		}

		public string SocieteEMail
		{
			get { return this.StringPropertyValue(this.Model.SocieteEMailProperty); }
			set { this.SetStringPropertyValue(this.Model.SocieteEMailProperty, value); }
		}

		public string EtablissementSIRET
		{
			get { return this.StringPropertyValue(this.Model.EtablissementSIRETProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementSIRETProperty, value); }
		}

		public string EtablissementRaisonSociale
		{
			get { return this.StringPropertyValue(this.Model.EtablissementRaisonSocialeProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementRaisonSocialeProperty, value); }
		}

		public string EtablissementAPE
		{
			get { return this.StringPropertyValue(this.Model.EtablissementAPEProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementAPEProperty, value); }
		}

		public string EtablissementAdresse
		{
			get { return this.StringPropertyValue(this.Model.EtablissementAdresseProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementAdresseProperty, value); }
		}

		public string EtablissementComplement
		{
			get { return this.StringPropertyValue(this.Model.EtablissementComplementProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementComplementProperty, value); }
		}

		public string EtablissementCodePostal
		{
			get { return this.StringPropertyValue(this.Model.EtablissementCodePostalProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementCodePostalProperty, value); }
		}

		public string EtablissementVille
		{
			get { return this.StringPropertyValue(this.Model.EtablissementVilleProperty); }
			set { this.SetStringPropertyValue(this.Model.EtablissementVilleProperty, value); }
		}

		public string NumeroSS
		{
			get { return this.StringPropertyValue(this.Model.NumeroSSProperty); }
			set { this.SetStringPropertyValue(this.Model.NumeroSSProperty, value); }
		}

		public string LibellePaysNaissance
		{
			get { return this.StringPropertyValue(this.Model.LibellePaysNaissanceProperty); }
			set { this.SetStringPropertyValue(this.Model.LibellePaysNaissanceProperty, value); }
		}

		public string LibellePaysNationalite
		{
			get { return this.StringPropertyValue(this.Model.LibellePaysNationaliteProperty); }
			set { this.SetStringPropertyValue(this.Model.LibellePaysNationaliteProperty, value); }
		}

		/// <summary>
		/// Boolean flag stored like the others. This class never reads it, so its effect lies with
		/// whoever does.
		/// </summary>
		public bool MajPaie
		{
			get { return this.BooleanPropertyValue(this.Model.MajPaieProperty); }
			set { this.SetBooleanPropertyValue(this.Model.MajPaieProperty, value); }
		}

		/// <summary>
		/// A plain Guid, unlike the nullable ids below. DeclarationDUEManagerObject.GetDUEBySK
		/// takes a salarie id as the secondary key of DUEModel.
		/// </summary>
		public Guid IdSalarie
		{
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		/// <summary>
		/// The nullable ids are read with NullableGuidPropertyValue and written with the same
		/// SetGuidPropertyValue used for plain Guids, passing the Guid? through.
		/// </summary>
		public Guid? IdPaysNaissance
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdPaysNaissanceProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPaysNaissanceProperty, value); }
		}

		public Guid? IdPaysNationalite
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdPaysNationaliteProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdPaysNationaliteProperty, value); }
		}

		public Guid? IdURSSAFDestinataire
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdURSSAFDestinataireProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdURSSAFDestinataireProperty, value); }
		}

		public Guid? IdEtablissementAPE
		{
			get { return this.NullableGuidPropertyValue(this.Model.IdEtablissementAPEProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdEtablissementAPEProperty, value); }
		}

		public ISalarie Salarie
		{
			get { return (ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		/// <summary>
		/// Every descriptor above comes from this cast of GetFactory() to DUEModel.
		/// </summary>
		private new DUEModel Model
		{
			get { return (DUEModel) this.GetFactory(); }
		}
	}
}
