using System;
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.Salaries;

namespace AlteTra.Model.DeclarationDUE
{
	/// <summary>
	/// DUEModel is the model base class for DUE in model AlteTra.Model.DeclarationDUE.
	/// </summary>
	[Serializable]
	public abstract class DUEModel : PaieTransactableModel
	{
	
		/// <summary>
		/// Meta property for attribute HeureEmbauche defined in class DUE as domain UbiTime
		/// </summary>
		public readonly UbiProperty HeureEmbaucheProperty;
	
		/// <summary>
		/// Meta property for attribute CodeURSSAFDestinataire defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty CodeURSSAFDestinataireProperty;
	
		/// <summary>
		/// Meta property for attribute URSSAFDestinataire defined in class DUE as a domain IOrganisme
		/// </summary>
		public readonly UbiProperty URSSAFDestinataireProperty;
	
		/// <summary>
		/// Meta property for attribute DateGeneration defined in class DUE as domain UbiDate
		/// </summary>
		public readonly UbiProperty DateGenerationProperty;
	
		/// <summary>
		/// Meta property for attribute Nom defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty NomProperty;
	
		/// <summary>
		/// Meta property for attribute Prenom defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty PrenomProperty;
	
		/// <summary>
		/// Meta property for attribute DateNaissance defined in class DUE as domain UbiDate
		/// </summary>
		public readonly UbiProperty DateNaissanceProperty;
	
		/// <summary>
		/// Meta property for attribute LieuNaissance defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty LieuNaissanceProperty;
	
		/// <summary>
		/// Meta property for attribute DateEmbauche defined in class DUE as domain UbiDate
		/// </summary>
		public readonly UbiProperty DateEmbaucheProperty;
	
		/// <summary>
		/// Meta property for attribute PaysNaissance defined in class DUE as a domain IPays
		/// </summary>
		public readonly UbiProperty PaysNaissanceProperty;
	
		/// <summary>
		/// Meta property for attribute PaysNationalite defined in class DUE as a domain IPays
		/// </summary>
		public readonly UbiProperty PaysNationaliteProperty;
	
		/// <summary>
		/// Meta property for attribute FichierEDI defined in class DUE as domain UbiByteArray
		/// </summary>
		public readonly UbiProperty FichierEDIProperty;
	
		/// <summary>
		/// Meta property for attribute SocieteRaisonSociale defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty SocieteRaisonSocialeProperty;
	
		/// <summary>
		/// Meta property for attribute SocieteEMail defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty SocieteEMailProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementSIRET defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementSIRETProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementRaisonSociale defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementRaisonSocialeProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementAPE defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementAPEProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementAdresse defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementAdresseProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementComplement defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementComplementProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementCodePostal defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementCodePostalProperty;
	
		/// <summary>
		/// Meta property for attribute EtablissementVille defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty EtablissementVilleProperty;
	
		/// <summary>
		/// Meta property for attribute NumeroSS defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty NumeroSSProperty;
	
		/// <summary>
		/// Meta property for attribute LibellePaysNaissance defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty LibellePaysNaissanceProperty;
	
		/// <summary>
		/// Meta property for attribute LibellePaysNationalite defined in class DUE as domain UbiString
		/// </summary>
		public readonly UbiProperty LibellePaysNationaliteProperty;
	
		/// <summary>
		/// Meta property for attribute MajPaie defined in class DUE as domain UbiBoolean
		/// </summary>
		public readonly UbiProperty MajPaieProperty;
	
		/// <summary>
		/// Meta property for attribute FichierPdf defined in class DUE as domain UbiByteArray
		/// </summary>
		public readonly UbiProperty FichierPdfProperty;
	
		/// <summary>
		/// Meta property for attribute IdSalarie defined in class DUE as domain UbiGuid
		/// </summary>
		public readonly UbiProperty IdSalarieProperty;
	
		/// <summary>
		/// Meta property for attribute IdPaysNaissance defined in class DUE as domain UbiNullableGuid
		/// </summary>
		public readonly UbiProperty IdPaysNaissanceProperty;
	
		/// <summary>
		/// Meta property for attribute IdPaysNationalite defined in class DUE as domain UbiNullableGuid
		/// </summary>
		public readonly UbiProperty IdPaysNationaliteProperty;
	
		/// <summary>
		/// Meta property for attribute IdURSSAFDestinataire defined in class DUE as domain UbiNullableGuid
		/// </summary>
		public readonly UbiProperty IdURSSAFDestinataireProperty;
	
		/// <summary>
		/// Meta property for attribute IdEtablissementAPE defined in class DUE as domain UbiNullableGuid
		/// </summary>
		public readonly UbiProperty IdEtablissementAPEProperty;
	
		/// <summary>
		/// Meta property for attribute RapportPdf defined in class DUE as domain UbiByteArray
		/// </summary>
		public readonly UbiProperty RapportPdfProperty;
	
		/// <summary>
		/// Meta property for property Salarie defined in class DUE as a domain ISalarie
		/// </summary>
		public readonly UbiProperty SalarieProperty;
	
		/// <summary>
		/// Constructor for DUEModel
		/// </summary>
		protected DUEModel(UbiBaseWorld world, Type type, string name)
			: base(world, type, name, "DUE")
		{
			this.HeureEmbaucheProperty = new UbiProperty(this, "HeureEmbauche", UbiTime.DefaultDomain);
			// Each string property fixes its maximum length in its domain: 40 for the recipient
			// office code and the APE code, 100 for names, addresses and country labels.
			this.CodeURSSAFDestinataireProperty = new UbiProperty(this, "CodeURSSAFDestinataire", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			// The recipient office is a reference to IOrganisme, resolved by type name through a
			// thunk so this model does not need that type loaded at construction time; its Guid is
			// kept separately in IdURSSAFDestinataire.
			this.URSSAFDestinataireProperty = new UbiProperty(this, "URSSAFDestinataire", new UbiDomainThunk("AlteTra.Model.Dossier.IOrganisme"), UbiProperty.Flags.Redefine);
			this.URSSAFDestinataireProperty.SetIsResult();
			this.DateGenerationProperty = new UbiProperty(this, "DateGeneration", UbiDate.DefaultDomain);
			this.NomProperty = new UbiProperty(this, "Nom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.NomProperty.SetIsResult();
			this.PrenomProperty = new UbiProperty(this, "Prenom", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.PrenomProperty.SetIsResult();
			this.DateNaissanceProperty = new UbiProperty(this, "DateNaissance", UbiDate.DefaultDomain);
			this.DateNaissanceProperty.SetIsResult();
			this.LieuNaissanceProperty = new UbiProperty(this, "LieuNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.LieuNaissanceProperty.SetIsResult();
			this.DateEmbaucheProperty = new UbiProperty(this, "DateEmbauche", UbiDate.DefaultDomain);
			this.DateEmbaucheProperty.SetIsResult();
			// The birth and nationality countries are IPays references, while their Guids and
			// readable labels are stored in separate properties further down; these three views of
			// each country are set independently in this class.
			this.PaysNaissanceProperty = new UbiProperty(this, "PaysNaissance", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IPays"), UbiProperty.Flags.Redefine);
			this.PaysNaissanceProperty.SetIsResult();
			this.PaysNationaliteProperty = new UbiProperty(this, "PaysNationalite", new UbiDomainThunk("AlteTra.Model.InfosGlobales.IPays"), UbiProperty.Flags.Redefine);
			this.PaysNationaliteProperty.SetIsResult();
			this.FichierEDIProperty = new UbiProperty(this, "FichierEDI", UbiByteArray.Domain.Make(true));
			this.FichierEDIProperty.SetIsResult();
			this.SocieteRaisonSocialeProperty = new UbiProperty(this, "SocieteRaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.SocieteEMailProperty = new UbiProperty(this, "SocieteEMail", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			// The SIRET is capped at 14 characters; a longer value does not fit the declared
			// domain.
			this.EtablissementSIRETProperty = new UbiProperty(this, "EtablissementSIRET", UbiString.Domain.Make(14, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.EtablissementRaisonSocialeProperty = new UbiProperty(this, "EtablissementRaisonSociale", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.EtablissementAPEProperty = new UbiProperty(this, "EtablissementAPE", UbiString.Domain.Make(40, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.EtablissementAdresseProperty = new UbiProperty(this, "EtablissementAdresse", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.EtablissementComplementProperty = new UbiProperty(this, "EtablissementComplement", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			// The postal code is capped at 10 characters, and the social-security number below at
			// 15.
			this.EtablissementCodePostalProperty = new UbiProperty(this, "EtablissementCodePostal", UbiString.Domain.Make(10, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.EtablissementVilleProperty = new UbiProperty(this, "EtablissementVille", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.NumeroSSProperty = new UbiProperty(this, "NumeroSS", UbiString.Domain.Make(15, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.NumeroSSProperty.SetIsResult();
			this.LibellePaysNaissanceProperty = new UbiProperty(this, "LibellePaysNaissance", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			this.LibellePaysNationaliteProperty = new UbiProperty(this, "LibellePaysNationalite", UbiString.Domain.Make(100, UbiString.Domain.CmpEnum.Equiv, 0, false, true));
			// MajPaie and IdSalarie are flagged ForInternalUse, unlike the other stored fields.
			this.MajPaieProperty = new UbiProperty(this, "MajPaie", UbiBoolean.DefaultDomain, UbiProperty.Flags.ForInternalUse);
			this.FichierPdfProperty = new UbiProperty(this, "FichierPdf", UbiByteArray.Domain.Make(true));
			this.FichierPdfProperty.SetIsResult();
			this.IdSalarieProperty = new UbiProperty(this, "IdSalarie", UbiGuid.DefaultDomain, UbiProperty.Flags.ForInternalUse);
			// The three country and office Guids use the nullable domain, so a declaration can be
			// stored without them; IdSalarie uses the non-nullable domain and is always expected
			// to be set.
			this.IdPaysNaissanceProperty = new UbiProperty(this, "IdPaysNaissance", UbiGuid.NullableDomain);
			this.IdPaysNaissanceProperty.SetIsResult();
			this.IdPaysNationaliteProperty = new UbiProperty(this, "IdPaysNationalite", UbiGuid.NullableDomain);
			this.IdPaysNationaliteProperty.SetIsResult();
			this.IdURSSAFDestinataireProperty = new UbiProperty(this, "IdURSSAFDestinataire", UbiGuid.NullableDomain);
			this.IdEtablissementAPEProperty = new UbiProperty(this, "IdEtablissementAPE", UbiGuid.NullableDomain);
			this.RapportPdfProperty = new UbiProperty(this, "RapportPdf", UbiByteArray.Domain.Make(true));
			this.RapportPdfProperty.SetIsResult();
			// Salarie is resolved through the ISalarie primary-key index using the value of
			// IdSalarie, so it can only be found once IdSalarie has been set; the Retrieve flag
			// makes it a fetched reference rather than a stored column.
			this.SalarieProperty = new UbiProperty(this, "Salarie", new UbiDomainThunk("AlteTra.Model.Salaries.ISalarie"), "ISalarie.IdxPrimaryKey(IdSalarie)", UbiProperty.Flags.ForInternalUse | UbiProperty.Flags.Retrieve);
			// IdSalarie is declared as a secondary key, with the true argument passed to
			// MakeSecondaryKey, so lookups of a declaration by employee go through this key;
			// IdSalarieProperty must already exist here, which is why this follows its creation.
			this.MakeSecondaryKey(new UbiProperty[]{ this.IdSalarieProperty }, true);
			// Ties IdSalarie to the InstanceId of IPaieTransactable, so the stored Guid is
			// expected to match an existing transactable instance rather than be an arbitrary
			// value.
			this.IdSalarieProperty.PropertyReferences = new UbiPropertyThunk[]{ new UbiPropertyThunk(this.WorldObject, "IPaieTransactable", "InstanceId") };
			// Records are persisted in the DUE table, the same name passed to the base constructor
			// as the model name.
			this.TableName = "DUE";
			// Model customization
			this.CanHaveFactoryPatcher = false;
			// Must run after every property above is built, since the GDPR list holds references
			// to those property objects; called earlier they would still be null.
			this.AddGdprProperties();
			// end model customization
			this.ConstructorUserCode();
		}
		/// <summary>
		/// Add model properties to the GDPR properties list.
		/// </summary>
		protected override void AddGdprProperties()
		{
			// The base list is filled first so inherited personal fields stay registered; the
			// entries below only add this model's own fields.
			base.AddGdprProperties();
			// The hire time and hire date are both flagged, not only the identity fields, so any
			// new personal field added to the constructor needs its own entry here as well.
			GdprProperties.Add(new GdprProperty(this.HeureEmbaucheProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.NomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PrenomProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.DateNaissanceProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.LieuNaissanceProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.DateEmbaucheProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PaysNaissanceProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.PaysNationaliteProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.FichierEDIProperty, GdprLevel.Level2));
			// The social-security number is placed at Level3, one level above the other identity
			// fields, together with the generated PDF file and report.
			GdprProperties.Add(new GdprProperty(this.NumeroSSProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(this.LibellePaysNaissanceProperty, GdprLevel.Level2));
			GdprProperties.Add(new GdprProperty(this.LibellePaysNationaliteProperty, GdprLevel.Level2));
			// Both PDF outputs sit at Level3 while the EDI file stays at Level2, so changing one
			// file kind does not imply the same level for the others.
			GdprProperties.Add(new GdprProperty(this.FichierPdfProperty, GdprLevel.Level3));
			GdprProperties.Add(new GdprProperty(this.RapportPdfProperty, GdprLevel.Level3));
		}

		/// <summary>
		/// Generates a new, empty collection of type List&lt;IDUE&gt;
		/// </summary>
		public new UbiList<IDUE> NewCollection()
		{
			// The base result is cast to the typed list, which relies on the overload below always
			// creating a UbiList of IDUE.
			return (UbiList<IDUE>) base.NewCollection();
		}
		/// <summary>
		/// Generates a new collection with potential contents of type List&lt;IDUE&gt;
		/// </summary>
		public override UbiCollection NewCollection(object[] contents,
													UbiExpression[] sortExpressions, int sortBits,
													object[] restrictingValues, bool readOnly)
		{
			// Sorting, restricting values and the read-only flag are passed through unchanged to
			// the typed list.
			return new UbiList<IDUE>(this, contents, sortExpressions, sortBits,
								restrictingValues, readOnly);
		}
		/// <summary>
		/// Registration key is IDUE
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			// This registration key must keep matching the IDUE interface's full name.
			return "AlteTra.Model.DeclarationDUE.IDUE";
		}
		/// <summary>
		/// Returns the ResourceManager for global resources in the model.
		/// </summary>
		public override ResourceManager GetResourceManager()
		{
			return DeclarationDUEBaseStrings.ResourceManager;
		}
		/// <summary>
		/// Runs last in the constructor, after the table name and GDPR list are in place; it is
		/// empty here and is the place for extra set-up.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
