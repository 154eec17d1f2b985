/*
 * Wraps an IEtatPrepaDADSUEntete model as a bindable header carrying establishment and declarant
 * details, the period, several lists of line models, a rate list and a single totalisation. Simple
 * values pass straight through to the model. Getters return "", 0, null or Guid.Empty when no
 * model is set, and setters throw NullReferenceException in that case. Dates are converted between
 * UbiDate and DateTime? on each access. The Totalisation link is the only member that builds new
 * binding objects: it wraps the model's totalisation in an EtatPrepaDADSUTotalisationBindingDto on
 * every read.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatPrepaDADSUEntete")]
    public class EtatPrepaDADSUEnteteBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// As in the other binding objects, the argument must derive from PaieSerializableObject
        /// for the cast to succeed.
        /// </summary>
        public EtatPrepaDADSUEnteteBindingDto(IEtatPrepaDADSUEntete iEtatPrepaDADSUEntete) : base((PaieSerializableObject)iEtatPrepaDADSUEntete)
        {
        }

        private IEtatPrepaDADSUEntete EtatPrepaDADSUEnteteInstance => (IEtatPrepaDADSUEntete)ModelDto;

        public string Activite { get => EtatPrepaDADSUEnteteInstance?.Activite ?? ""; set => EtatPrepaDADSUEnteteInstance.Activite = value; }
        public string Adresse1 { get => EtatPrepaDADSUEnteteInstance?.Adresse1 ?? ""; set => EtatPrepaDADSUEnteteInstance.Adresse1 = value; }
        public string Adresse2 { get => EtatPrepaDADSUEnteteInstance?.Adresse2 ?? ""; set => EtatPrepaDADSUEnteteInstance.Adresse2 = value; }
        public string CodeAPE { get => EtatPrepaDADSUEnteteInstance?.CodeAPE ?? ""; set => EtatPrepaDADSUEnteteInstance.CodeAPE = value; }
        public string CodeEtablissement { get => EtatPrepaDADSUEnteteInstance?.CodeEtablissement ?? ""; set => EtatPrepaDADSUEnteteInstance.CodeEtablissement = value; }
        public string CodePostal { get => EtatPrepaDADSUEnteteInstance?.CodePostal ?? ""; set => EtatPrepaDADSUEnteteInstance.CodePostal = value; }

        public DateTime? DebutPeriode
        {
            // Returns null without calling UbiDate when there is no model; otherwise the model's
            // stored date is converted on each read.
            get => EtatPrepaDADSUEnteteInstance == null ? null : UbiDate.ToNullableDateTime(EtatPrepaDADSUEnteteInstance.DebutPeriode);
            set => EtatPrepaDADSUEnteteInstance.DebutPeriode = UbiDate.FromNullableDateTime(value);
        }

        public DateTime? FinPeriode
        {
            get => EtatPrepaDADSUEnteteInstance == null ? null : UbiDate.ToNullableDateTime(EtatPrepaDADSUEnteteInstance.FinPeriode);
            set => EtatPrepaDADSUEnteteInstance.FinPeriode = UbiDate.FromNullableDateTime(value);
        }
        
        /// <summary>
        /// Lists read as null, not empty, when there is no model, so code iterating them has to
        /// handle null. Their entries are model interfaces, not binding objects.
        /// </summary>
        public List<IEtatPrepaDADSULigneInfoAdmin> ListeDonneeSalarieAdmin { get => EtatPrepaDADSUEnteteInstance?.ListeDonneeSalarieAdmin ?? null; set => EtatPrepaDADSUEnteteInstance.ListeDonneeSalarieAdmin = value; }
        /// <summary>
        /// NombreSalaries is a stored value and is not derived from the length of any list here, so
        /// it can differ from their counts.
        /// </summary>
        public int NombreSalaries { get => EtatPrepaDADSUEnteteInstance?.NombreSalaries ?? 0; set => EtatPrepaDADSUEnteteInstance.NombreSalaries = value; }
        public string NomEtablissement { get => EtatPrepaDADSUEnteteInstance?.NomEtablissement ?? ""; set => EtatPrepaDADSUEnteteInstance.NomEtablissement = value; }
        public string Siret { get => EtatPrepaDADSUEnteteInstance?.Siret ?? ""; set => EtatPrepaDADSUEnteteInstance.Siret = value; }
        public string Ville { get => EtatPrepaDADSUEnteteInstance?.Ville ?? ""; set => EtatPrepaDADSUEnteteInstance.Ville = value; }
        
        public List<IEtatPrepaDADSULigneInfoMontant1> ListeDonneeSalarieMontant1 { get => EtatPrepaDADSUEnteteInstance?.ListeDonneeSalarieMontant1 ?? null; set => EtatPrepaDADSUEnteteInstance.ListeDonneeSalarieMontant1 = value; }
        public List<IEtatPrepaDADSULigneInfoMontant2> ListeDonneeSalarieMontant2 { get => EtatPrepaDADSUEnteteInstance?.ListeDonneeSalarieMontant2 ?? null; set => EtatPrepaDADSUEnteteInstance.ListeDonneeSalarieMontant2 = value; }
        
        public List<IEtatPrepaDADSULigneTAT> ListeTauxAT { get => EtatPrepaDADSUEnteteInstance?.ListeTauxAT ?? null; set => EtatPrepaDADSUEnteteInstance.ListeTauxAT = value; }
        public string SiretDeclarant { get => EtatPrepaDADSUEnteteInstance?.SiretDeclarant ?? ""; set => EtatPrepaDADSUEnteteInstance.SiretDeclarant = value; }
        public string Adresse1Declarant { get => EtatPrepaDADSUEnteteInstance?.Adresse1Declarant ?? ""; set => EtatPrepaDADSUEnteteInstance.Adresse1Declarant = value; }
        public string Adresse2Declarant { get => EtatPrepaDADSUEnteteInstance?.Adresse2Declarant ?? ""; set => EtatPrepaDADSUEnteteInstance.Adresse2Declarant = value; }
        public string CodePostalDeclarant { get => EtatPrepaDADSUEnteteInstance?.CodePostalDeclarant ?? ""; set => EtatPrepaDADSUEnteteInstance.CodePostalDeclarant = value; }
        public string VilleDeclarant { get => EtatPrepaDADSUEnteteInstance?.VilleDeclarant ?? ""; set => EtatPrepaDADSUEnteteInstance.VilleDeclarant = value; }
        public string ApplicationTaxeSalaire { get => EtatPrepaDADSUEnteteInstance?.ApplicationTaxeSalaire ?? ""; set => EtatPrepaDADSUEnteteInstance.ApplicationTaxeSalaire = value; }
        /// <summary>
        /// MontantTaxeDue stays nullable: a missing model and a model without an amount both read
        /// as null rather than 0.
        /// </summary>
        public decimal? MontantTaxeDue { get => EtatPrepaDADSUEnteteInstance?.MontantTaxeDue ?? null; set => EtatPrepaDADSUEnteteInstance.MontantTaxeDue = value; }
        /// <summary>
        /// A missing model gives Guid.Empty.
        /// </summary>
        public Guid InstanceId { get => EtatPrepaDADSUEnteteInstance?.InstanceId ?? Guid.Empty; set => EtatPrepaDADSUEnteteInstance.InstanceId = value; }
        public string PersonneAContacter { get => EtatPrepaDADSUEnteteInstance?.PersonneAContacter ?? ""; set => EtatPrepaDADSUEnteteInstance.PersonneAContacter = value; }

        /// <summary>
        /// This property is read-only and rebuilt on every get, returning a fresh link object each
        /// time. The link holds one EtatPrepaDADSUTotalisationBindingDto when the model has a
        /// Totalisation and none otherwise. For example, two reads of a header with a totalisation
        /// give two distinct wrappers over the same model.
        /// </summary>
        public UbiDataBindingLinkDTO<EtatPrepaDADSUTotalisationBindingDto> Totalisation
        {
            get
            {
                var result = new UbiDataBindingLinkDTO<EtatPrepaDADSUTotalisationBindingDto>();
                // Covers both a missing model and a null Totalisation, leaving the link empty
                // instead of wrapping null.
                if (EtatPrepaDADSUEnteteInstance?.Totalisation != null)
                {
                    result.Add(new EtatPrepaDADSUTotalisationBindingDto(EtatPrepaDADSUEnteteInstance?.Totalisation));
                }

                return result;
            }
        }

    }
}
