/*
 * Flattens the open payroll file's company record into bindable report properties. Each property
 * reads through SocieteInstance and writes into it. Reads fall back to false, 0, empty text or
 * null when nothing is bound, while nullable flags and enums keep null as a value of its own. Enum
 * fields come with read-only label properties looked up in UbiCSharpEnum.Domain. The overrides at
 * the end make selection and creation hand back the company held by PaieMainManager.DossierManager
 * or already bound.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Wraps the single company record of the open payroll file for report binding. Every key
	/// lookup resolves to that one record, so the wrapper never selects by key.
	/// </summary>
	[UbiDataBindingManagerType(typeof(SocieteBindingManager))]
	[UbiDataBindingFactoryName("ISociete")]
	public sealed class SocieteBindingObject : PaieDataBindingObject
	{
		#region Constructor

		/// <summary>
		/// No setup happens here; a business object is attached afterwards, and until then every
		/// getter returns its fallback value.
		/// </summary>
		public SocieteBindingObject()
		{
		}

		#endregion

        #region Properties

		/// <summary>
		/// Hidden from designers; reports bind to the flattened properties below instead of the raw
		/// instance.
		/// </summary>
		[Browsable(false)]
		public ISociete SocieteInstance
		{
			// Null when no business object is set or it is not an ISociete. Getters then fall back
			// to defaults, but every setter dereferences it and throws NullReferenceException.
			get { return this.Transactable as ISociete; }
		}

		public System.Boolean ActivationEssai {
			// Getters map a missing instance to neutral values: false, 0, empty string, null array
			// or null date, so report fields render blank rather than fail.
			get { return SocieteInstance?.ActivationEssai ?? false; }
			set { SocieteInstance.ActivationEssai = value; }
		}

		public DateTime? DateExpirationEssai {
			// Passed through as DateTime? with no UbiDate conversion, unlike the DSN wrappers; a
			// missing company and a missing expiry date both read as null.
			get { return SocieteInstance?.DateExpirationEssai ?? default(System.DateTime?); }
			set { SocieteInstance.DateExpirationEssai = value; }
		}

		public System.Int32 NbMoisAccesEssai {
			// Month counts read 0 when no company is bound, so a zero here does not by itself show
			// that the stored value is zero.
			get { return SocieteInstance?.NbMoisAccesEssai ?? 0; }
			set { SocieteInstance.NbMoisAccesEssai = value; }
		}

		public System.Int32 NbMoisConserveEssai {
			get { return SocieteInstance?.NbMoisConserveEssai ?? 0; }
			set { SocieteInstance.NbMoisConserveEssai = value; }
		}

		public System.Int32 NbMoisConservation {
			get { return SocieteInstance?.NbMoisConservation ?? 0; }
			set { SocieteInstance.NbMoisConservation = value; }
		}

		public System.String Raison {
			// Only null is replaced by an empty string; any stored text, including surrounding
			// spaces, is returned as it is.
			get { return SocieteInstance?.Raison ?? ""; }
			set { SocieteInstance.Raison = value; }
		}

		public System.String Commentaires {
			get { return SocieteInstance?.Commentaires ?? ""; }
			set { SocieteInstance.Commentaires = value; }
		}

		public System.String Siret {
			// Siret and Siren are separate fields; each setter stores its value as given, with no
			// format or length check in this wrapper.
			get { return SocieteInstance?.Siret ?? ""; }
			set { SocieteInstance.Siret = value; }
		}

		public System.String Siren {
			get { return SocieteInstance?.Siren ?? ""; }
			set { SocieteInstance.Siren = value; }
		}

		public System.Nullable<AlteTra.Model.InfosGlobales.TypeSocieteEnum> TypeSiret {
			// Nullable enums pass null through unchanged, so a report can tell "not set" apart
			// from any enum member.
			get { return SocieteInstance?.TypeSiret; }
			// Writing null clears the type; TypeSiretLocalizedLabel then shows whatever
			// GetEnumLabel returns for null.
			set { SocieteInstance.TypeSiret = value; }
		}

		/// <summary>Libellé du TypeSiret</summary>
		/// <value>AlteTra.Model.InfosGlobales.TypeSocieteEnum</value>
		public string TypeSiretLocalizedLabel
		{
		  // Read-only display text for TypeSiret, looked up in the enum domain. It has no setter,
		  // so it is never written back.
		  get { return UbiCSharpEnum.Domain.GetEnumLabel(this.TypeSiret); }
		}

		public System.String Naf {
			get { return SocieteInstance?.Naf ?? ""; }
			set { SocieteInstance.Naf = value; }
		}

		public System.String AdresseLigne1 {
			// The five address lines are separate fields and a missing line reads as an empty
			// string, so a report that joins them has to drop blank lines itself.
			get { return SocieteInstance?.AdresseLigne1 ?? ""; }
			set { SocieteInstance.AdresseLigne1 = value; }
		}

		public System.String AdresseLigne2 {
			get { return SocieteInstance?.AdresseLigne2 ?? ""; }
			set { SocieteInstance.AdresseLigne2 = value; }
		}

		public System.String AdresseLigne3 {
			get { return SocieteInstance?.AdresseLigne3 ?? ""; }
			set { SocieteInstance.AdresseLigne3 = value; }
		}

		public System.String AdresseLigne4 {
			get { return SocieteInstance?.AdresseLigne4 ?? ""; }
			set { SocieteInstance.AdresseLigne4 = value; }
		}

		public System.String AdresseLigne5 {
			get { return SocieteInstance?.AdresseLigne5 ?? ""; }
			set { SocieteInstance.AdresseLigne5 = value; }
		}

		public System.String CodePostalInsee {
			// Held as a string, so leading zeros are kept through binding.
			get { return SocieteInstance?.CodePostalInsee ?? ""; }
			set { SocieteInstance.CodePostalInsee = value; }
		}

		public System.String TelFixe {
			// Phone, fax and email fields are plain strings with the same empty fallback; this
			// wrapper enforces no format on them.
			get { return SocieteInstance?.TelFixe ?? ""; }
			set { SocieteInstance.TelFixe = value; }
		}

		public System.String TelPortable {
			get { return SocieteInstance?.TelPortable ?? ""; }
			set { SocieteInstance.TelPortable = value; }
		}

		public System.String Fax {
			get { return SocieteInstance?.Fax ?? ""; }
			set { SocieteInstance.Fax = value; }
		}

		public System.String AdresseEmail {
			get { return SocieteInstance?.AdresseEmail ?? ""; }
			set { SocieteInstance.AdresseEmail = value; }
		}

		public System.Byte[] Logo {
			// A missing instance or a missing logo both give a null array; report images must
			// accept null.
			get { return SocieteInstance?.Logo ?? default(byte[]); }
			// Setting null stores null; the wrapper does not substitute an empty array.
			set { SocieteInstance.Logo = value; }
		}

		public System.String ContactCivilite {
			// The Contact fields repeat the company's name, address, phone and email layout as a
			// separate group; each maps one to one onto the model property of the same name.
			get { return SocieteInstance?.ContactCivilite ?? ""; }
			set { SocieteInstance.ContactCivilite = value; }
		}

		public System.String ContactNom {
			get { return SocieteInstance?.ContactNom ?? ""; }
			set { SocieteInstance.ContactNom = value; }
		}

		public System.String ContactPrenom {
			get { return SocieteInstance?.ContactPrenom ?? ""; }
			set { SocieteInstance.ContactPrenom = value; }
		}

		public System.String ContactAdresseLigne1 {
			get { return SocieteInstance?.ContactAdresseLigne1 ?? ""; }
			set { SocieteInstance.ContactAdresseLigne1 = value; }
		}

		public System.String ContactAdresseLigne2 {
			get { return SocieteInstance?.ContactAdresseLigne2 ?? ""; }
			set { SocieteInstance.ContactAdresseLigne2 = value; }
		}

		public System.String ContactAdresseLigne3 {
			get { return SocieteInstance?.ContactAdresseLigne3 ?? ""; }
			set { SocieteInstance.ContactAdresseLigne3 = value; }
		}

		public System.String ContactAdresseLigne4 {
			get { return SocieteInstance?.ContactAdresseLigne4 ?? ""; }
			set { SocieteInstance.ContactAdresseLigne4 = value; }
		}

		public System.String ContactAdresseLigne5 {
			get { return SocieteInstance?.ContactAdresseLigne5 ?? ""; }
			set { SocieteInstance.ContactAdresseLigne5 = value; }
		}

		public System.String ContactCodePostalInsee {
			get { return SocieteInstance?.ContactCodePostalInsee ?? ""; }
			set { SocieteInstance.ContactCodePostalInsee = value; }
		}

		public System.String ContactTelFixe {
			get { return SocieteInstance?.ContactTelFixe ?? ""; }
			set { SocieteInstance.ContactTelFixe = value; }
		}

		public System.String ContactTelPortable {
			get { return SocieteInstance?.ContactTelPortable ?? ""; }
			set { SocieteInstance.ContactTelPortable = value; }
		}

		public System.String ContactFax {
			get { return SocieteInstance?.ContactFax ?? ""; }
			set { SocieteInstance.ContactFax = value; }
		}

		public System.String ContactAdresseEmail {
			get { return SocieteInstance?.ContactAdresseEmail ?? ""; }
			set { SocieteInstance.ContactAdresseEmail = value; }
		}

		public System.String InterlocCivilite {
			// The Interloc fields form a third group with that same layout and the same
			// empty-string fallback.
			get { return SocieteInstance?.InterlocCivilite ?? ""; }
			set { SocieteInstance.InterlocCivilite = value; }
		}

		public System.String InterlocNom {
			// Surname and first name stay separate here; no combined name property is built,
			// unlike NomPrenom in the employee wrapper.
			get { return SocieteInstance?.InterlocNom ?? ""; }
			set { SocieteInstance.InterlocNom = value; }
		}

		public System.String InterlocPrenom {
			get { return SocieteInstance?.InterlocPrenom ?? ""; }
			set { SocieteInstance.InterlocPrenom = value; }
		}

		public System.String InterlocAdresseLigne1 {
			get { return SocieteInstance?.InterlocAdresseLigne1 ?? ""; }
			set { SocieteInstance.InterlocAdresseLigne1 = value; }
		}

		public System.String InterlocAdresseLigne2 {
			get { return SocieteInstance?.InterlocAdresseLigne2 ?? ""; }
			set { SocieteInstance.InterlocAdresseLigne2 = value; }
		}

		public System.String InterlocAdresseLigne3 {
			get { return SocieteInstance?.InterlocAdresseLigne3 ?? ""; }
			set { SocieteInstance.InterlocAdresseLigne3 = value; }
		}

		public System.String InterlocAdresseLigne4 {
			get { return SocieteInstance?.InterlocAdresseLigne4 ?? ""; }
			set { SocieteInstance.InterlocAdresseLigne4 = value; }
		}

		public System.String InterlocAdresseLigne5 {
			get { return SocieteInstance?.InterlocAdresseLigne5 ?? ""; }
			set { SocieteInstance.InterlocAdresseLigne5 = value; }
		}

		public System.String InterlocCodePostalInsee {
			get { return SocieteInstance?.InterlocCodePostalInsee ?? ""; }
			set { SocieteInstance.InterlocCodePostalInsee = value; }
		}

		public System.String InterlocTelFixe {
			get { return SocieteInstance?.InterlocTelFixe ?? ""; }
			set { SocieteInstance.InterlocTelFixe = value; }
		}

		public System.String InterlocTelPortable {
			get { return SocieteInstance?.InterlocTelPortable ?? ""; }
			set { SocieteInstance.InterlocTelPortable = value; }
		}

		public System.String InterlocFax {
			get { return SocieteInstance?.InterlocFax ?? ""; }
			set { SocieteInstance.InterlocFax = value; }
		}

		public System.String InterlocAdresseEmail {
			get { return SocieteInstance?.InterlocAdresseEmail ?? ""; }
			set { SocieteInstance.InterlocAdresseEmail = value; }
		}

		public System.Byte[] AccordDAS2 {
			// Binary like Logo: null when no company is bound or when no content is stored.
			get { return SocieteInstance?.AccordDAS2 ?? default(byte[]); }
			set { SocieteInstance.AccordDAS2 = value; }
		}

		public System.String CodeTerritoire {
			get { return SocieteInstance?.CodeTerritoire ?? ""; }
			set { SocieteInstance.CodeTerritoire = value; }
		}

		public System.String Idcc {
			// Kept as text, so a code with leading zeros is not turned into a number.
			get { return SocieteInstance?.Idcc ?? ""; }
			set { SocieteInstance.Idcc = value; }
		}

		public System.String CRNCED {
			get { return SocieteInstance?.CRNCED ?? ""; }
			set { SocieteInstance.CRNCED = value; }
		}

		public System.Nullable<System.Boolean> AccordDAS2CEDSigne {
			// Tri-state flag: null means unset and is not folded to false, unlike ActivationEssai.
			get { return SocieteInstance?.AccordDAS2CEDSigne; }
			// Writing null stores null rather than false, so a flag can be cleared back to unset
			// through binding.
			set { SocieteInstance.AccordDAS2CEDSigne = value; }
		}

		public System.Nullable<System.Boolean> AccordDAS2CESigne {
			// Like AccordDAS2CEDSigne, this flag and the Nullable<bool> flags below keep three
			// states: true, false and null, where null covers both an unset flag and an unbound
			// company.
			get { return SocieteInstance?.AccordDAS2CESigne; }
			set { SocieteInstance.AccordDAS2CESigne = value; }
		}

		public System.Nullable<System.Boolean> DroitInformationVisualisation {
			get { return SocieteInstance?.DroitInformationVisualisation; }
			set { SocieteInstance.DroitInformationVisualisation = value; }
		}

		public System.Nullable<System.Boolean> EmailReceptionRappel {
			get { return SocieteInstance?.EmailReceptionRappel; }
			set { SocieteInstance.EmailReceptionRappel = value; }
		}

		public System.Nullable<System.Boolean> IndicateurDernierEnvoi {
			get { return SocieteInstance?.IndicateurDernierEnvoi; }
			set { SocieteInstance.IndicateurDernierEnvoi = value; }
		}

		public System.Nullable<System.Boolean> TransmissionDAS2CED {
			// TransmissionDAS2CED and TransmissionDAS2CB are separate flags; setting one leaves
			// the other unchanged in this wrapper.
			get { return SocieteInstance?.TransmissionDAS2CED; }
			set { SocieteInstance.TransmissionDAS2CED = value; }
		}

		public System.Nullable<System.Boolean> TransmissionDAS2CB {
			get { return SocieteInstance?.TransmissionDAS2CB; }
			set { SocieteInstance.TransmissionDAS2CB = value; }
		}

		public System.Nullable<System.Boolean> ModeCertificat {
			get { return SocieteInstance?.ModeCertificat; }
			set { SocieteInstance.ModeCertificat = value; }
		}

		public System.Nullable<System.Boolean> EnvoiDAS2Archive {
			get { return SocieteInstance?.EnvoiDAS2Archive; }
			set { SocieteInstance.EnvoiDAS2Archive = value; }
		}

		public System.Nullable<System.Boolean> EnvoiDAS2Automatique {
			// Each flag is read and written on its own; this wrapper never derives one flag from
			// another.
			get { return SocieteInstance?.EnvoiDAS2Automatique; }
			set { SocieteInstance.EnvoiDAS2Automatique = value; }
		}

		public System.Nullable<System.Boolean> EnvoiDAS2Formatee {
			get { return SocieteInstance?.EnvoiDAS2Formatee; }
			set { SocieteInstance.EnvoiDAS2Formatee = value; }
		}

		public System.Nullable<System.Boolean> OptimisationDAS2 {
			get { return SocieteInstance?.OptimisationDAS2; }
			set { SocieteInstance.OptimisationDAS2 = value; }
		}

		public System.Nullable<System.Boolean> ADAConventionRedevableAD {
			// A Nullable<bool> like the flags above, while the two ADA properties after it are
			// OuiNonParDefautEnum values.
			get { return SocieteInstance?.ADAConventionRedevableAD; }
			set { SocieteInstance.ADAConventionRedevableAD = value; }
		}

		public System.Nullable<AlteTra.Model.InfosGlobales.OuiNonParDefautEnum> ADAConventionLimitationAD {
			// Null when no company is bound or no choice is stored; the label property below reads
			// this getter rather than the model directly.
			get { return SocieteInstance?.ADAConventionLimitationAD; }
			set { SocieteInstance.ADAConventionLimitationAD = value; }
		}

		/// <summary>Libellé du ADAConventionLimitationAD</summary>
		/// <value>AlteTra.Model.InfosGlobales.OuiNonParDefautEnum</value>
		public string ADAConventionLimitationADLocalizedLabel
		{
		  // Display label recomputed from the current enum value on each read.
		  get { return UbiCSharpEnum.Domain.GetEnumLabel(this.ADAConventionLimitationAD); }
		}

		public System.Nullable<AlteTra.Model.InfosGlobales.OuiNonParDefautEnum> ADAConventionRemunerationsStatutaires {
			get { return SocieteInstance?.ADAConventionRemunerationsStatutaires; }
			// Same pattern as ADAConventionLimitationAD: a nullable enum with a read-only label
			// property beside it.
			set { SocieteInstance.ADAConventionRemunerationsStatutaires = value; }
		}

		/// <summary>Libellé du ADAConventionRemunerationsStatutaires</summary>
		/// <value>AlteTra.Model.InfosGlobales.OuiNonParDefautEnum</value>
		public string ADAConventionRemunerationsStatutairesLocalizedLabel
		{
		  // Having no setter, this label cannot be written through binding; how a null value is
		  // labelled is decided by GetEnumLabel.
		  get { return UbiCSharpEnum.Domain.GetEnumLabel(this.ADAConventionRemunerationsStatutaires); }
		}

		public System.String SDACNom {
			// The SDAC fields form one more text group with empty-string fallbacks; SDACAdresse is
			// a single string and is not split into lines like the company address.
			get { return SocieteInstance?.SDACNom ?? ""; }
			set { SocieteInstance.SDACNom = value; }
		}

		public System.String SDACAdresse {
			get { return SocieteInstance?.SDACAdresse ?? ""; }
			set { SocieteInstance.SDACAdresse = value; }
		}

		public System.String SDACTelephone {
			get { return SocieteInstance?.SDACTelephone ?? ""; }
			set { SocieteInstance.SDACTelephone = value; }
		}

		public System.String SDACPrenom {
			get { return SocieteInstance?.SDACPrenom ?? ""; }
			set { SocieteInstance.SDACPrenom = value; }
		}

		public System.String SDACEmail {
			get { return SocieteInstance?.SDACEmail ?? ""; }
			set { SocieteInstance.SDACEmail = value; }
		}

		#endregion

		#region base override

		/// <summary>
		/// Ignores the keys and always returns the file's current company, so any key set, even an
		/// empty one, selects the same record.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// PaieMainManager follows the base class's MainManager rule, so the company comes from
			// the bound object's manager or, when nothing is bound, from MainManagerCourant.
			return PaieMainManager.DossierManager.Societe;
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// The key matches only when InstanceId is present and equals this object's id. A value
			// that is not a Guid throws InvalidCastException.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		/// <summary>
		/// Does not create a record; it hands back the object already bound, or null if none. Link
		/// properties in other wrappers rely on this for their "new" company.
		/// </summary>
		public override UbiTransactable CreateObject()
		{
			// Example: a wrapper bound to company X returns X itself, so the caller receives the
			// very object this wrapper already reads and writes.
			return this.Transactable;
		}

		#endregion

	}
}
