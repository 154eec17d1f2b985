/*
 * Row type for the view set exposed by the context: one flat record per dossier with identity,
 * contact, address, tax, officer and status columns, plus forty free zones. Every text column is a
 * string and every other column is nullable, so a SQL NULL comes through as null instead of
 * failing materialisation. Anything that copies these rows into the non-nullable members of other
 * models has to pick a value for those nulls.
 */
using System;

namespace CalneLia.MireVan.Services.Entities
{
    /// <summary>
    /// Property names and types have to match the entity declared in the mapping metadata, so
    /// renaming or retyping one breaks loading of the set.
    /// </summary>
    public class viewDossiersEdmx01
    {
        public string dosCodeDossier { get; set; }
        public string dosNomDossier { get; set; }
        public string dosRaisonSociale { get; set; }
        public string dosType { get; set; }
        public string dosFormeJuridique { get; set; }
        public string dosEmail { get; set; }
        public string dosFax { get; set; }
        public string dosTelephone { get; set; }
        public string doqTelephonePortable { get; set; }
        public string dosAdresse1 { get; set; }
        public string dosAdresse2 { get; set; }
        public string dosAdresse3 { get; set; }
        public string dosPeriodeTVA { get; set; }
        public string dosRegimeFiscal { get; set; }
        public string dosRegimeTVA { get; set; }
        public string dosStatutFiscal { get; set; }
        public string dosInterlocuteurClientDossier { get; set; }
        public string dosResponsableEntrepriseDossier { get; set; }
        public string dosCodePostal { get; set; }
        public string dosVille { get; set; }
        public string dosSiret { get; set; }
        public string doqSirenDossier { get; set; }
        public string dosApe { get; set; }
        public string dosActivite { get; set; }
        public string doqDirigeantChefEntrepriseNom { get; set; }
        public string dotNomAutreConseilExterieurDossier { get; set; }
        public string dotNomChefDeServiceDossier { get; set; }
        public string dotNomRepresentantLegalDossier { get; set; }
        public string dotNomResponsableInformatiqueDossier { get; set; }
        public string dotNomResponsablePayeDossier { get; set; }
        public string dotNomServicePersonnelDossier { get; set; }
        /// <summary>
        /// Nullable short, while Company.Archived is a non-nullable int, so a null here needs a
        /// default when copied across.
        /// </summary>
        public Nullable<short> dosArchive { get; set; }
        public Nullable<short> dosCabinetEntite { get; set; }
        public string dosGroupeDossier { get; set; }
        public string dosRepertoireLogiqueDossier { get; set; }
        /// <summary>
        /// Same nullable date type as Company.ClosureDate, so a null can pass straight through
        /// without a substitute.
        /// </summary>
        public Nullable<System.DateTime> dosDateCloture { get; set; }
        public string dodCodePays { get; set; }
        /// <summary>
        /// Float rather than an integer, so a fractional count can be stored;
        /// Company.LeadersNumberOfChildrenInCharge keeps the same float? type.
        /// </summary>
        public Nullable<float> dodDirigeantNbreEnfantsACharge { get; set; }
        public string dodDirigeantRegimeMatrimonial { get; set; }
        public string dodDirigeantStatutConjoint { get; set; }
        public string dosResponsableDossier { get; set; }
        /// <summary>
        /// Both identifiers are nullable here but plain Guid on Company, so copying a null there
        /// needs a substitute value such as Guid.Empty.
        /// </summary>
        public Nullable<System.Guid> dotIdEtablissement { get; set; }
        public Nullable<System.Guid> dotIdConnecteurCloud { get; set; }
        public Nullable<System.DateTime> dopDateExtraction { get; set; }
        public Nullable<System.DateTime> dopDateReintegration { get; set; }
        public string dopCodeCollaboExtracteur { get; set; }
        /// <summary>
        /// Forty free text zones numbered 01 to 40 with two-digit suffixes; Company has the same
        /// count of FreeZone properties, so each zone has a counterpart with the same number.
        /// </summary>
        public string dozZone01 { get; set; }
        public string dozZone02 { get; set; }
        public string dozZone03 { get; set; }
        public string dozZone04 { get; set; }
        public string dozZone05 { get; set; }
        public string dozZone06 { get; set; }
        public string dozZone07 { get; set; }
        public string dozZone08 { get; set; }
        public string dozZone09 { get; set; }
        public string dozZone10 { get; set; }
        public string dozZone11 { get; set; }
        public string dozZone12 { get; set; }
        public string dozZone13 { get; set; }
        public string dozZone14 { get; set; }
        public string dozZone15 { get; set; }
        public string dozZone16 { get; set; }
        public string dozZone17 { get; set; }
        public string dozZone18 { get; set; }
        public string dozZone19 { get; set; }
        public string dozZone20 { get; set; }
        public string dozZone21 { get; set; }
        public string dozZone22 { get; set; }
        public string dozZone23 { get; set; }
        public string dozZone24 { get; set; }
        public string dozZone25 { get; set; }
        public string dozZone26 { get; set; }
        public string dozZone27 { get; set; }
        public string dozZone28 { get; set; }
        public string dozZone29 { get; set; }
        public string dozZone30 { get; set; }
        public string dozZone31 { get; set; }
        public string dozZone32 { get; set; }
        public string dozZone33 { get; set; }
        public string dozZone34 { get; set; }
        public string dozZone35 { get; set; }
        public string dozZone36 { get; set; }
        public string dozZone37 { get; set; }
        public string dozZone38 { get; set; }
        public string dozZone39 { get; set; }
        public string dozZone40 { get; set; }
        /// <summary>
        /// The only property here without a lowercase prefix; Company has a property of the same
        /// name and type.
        /// </summary>
        public string SignatoryAccountantCode { get; set; }
    }
}
