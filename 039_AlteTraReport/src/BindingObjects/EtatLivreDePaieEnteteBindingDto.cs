/*
 * Wraps an IEtatLivreDePaieEntete model as a bindable header holding the period, the establishment
 * fields and the list of row models. Period dates are converted between the model's UbiDate form
 * and DateTime? in both directions, and every getter falls back to null or "" when no model is
 * set.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatLivreDePaieEntete")]
    public class EtatLivreDePaieEnteteBindingDto : PaieDataBindingDto
    {
        public EtatLivreDePaieEnteteBindingDto(IEtatLivreDePaieEntete iEtatLivreDePaieEntete) : base((PaieSerializableObject)iEtatLivreDePaieEntete)
        {
        }

        private IEtatLivreDePaieEntete EtatLivreDePaieEnteteInstance => (IEtatLivreDePaieEntete)ModelDto;

        public DateTime? DebutPeriode
        {
            // The model is tested before conversion, so a missing model yields null without
            // calling UbiDate. Setting a value converts it back with FromNullableDateTime and
            // throws NullReferenceException when there is no model.
            get => EtatLivreDePaieEnteteInstance == null ? null : UbiDate.ToNullableDateTime(EtatLivreDePaieEnteteInstance.DebutPeriode);
            set => EtatLivreDePaieEnteteInstance.DebutPeriode = UbiDate.FromNullableDateTime(value);
        }

        public DateTime? FinPeriode
        {
            get => EtatLivreDePaieEnteteInstance == null ? null : UbiDate.ToNullableDateTime(EtatLivreDePaieEnteteInstance.FinPeriode);
            set => EtatLivreDePaieEnteteInstance.FinPeriode = UbiDate.FromNullableDateTime(value);
        }

        /// <summary>
        /// With no model the list reads as null, not as an empty list. Its elements are
        /// IEtatLivreDePaie models rather than EtatLivreDePaieBindingDto objects.
        /// </summary>
        public List<IEtatLivreDePaie> ListeEtatLivreDePaie { get => EtatLivreDePaieEnteteInstance?.ListeEtatLivreDePaie ?? null; set => EtatLivreDePaieEnteteInstance.ListeEtatLivreDePaie = value; }
        public string IntituleDossier { get => EtatLivreDePaieEnteteInstance?.IntituleDossier ?? ""; set => EtatLivreDePaieEnteteInstance.IntituleDossier = value; }
        public string CodeEtablissement { get => EtatLivreDePaieEnteteInstance?.CodeEtablissement ?? ""; set => EtatLivreDePaieEnteteInstance.CodeEtablissement = value; }
        public string RaisonSocialeEtablissement { get => EtatLivreDePaieEnteteInstance?.RaisonSocialeEtablissement ?? ""; set => EtatLivreDePaieEnteteInstance.RaisonSocialeEtablissement = value; }
    }
}
