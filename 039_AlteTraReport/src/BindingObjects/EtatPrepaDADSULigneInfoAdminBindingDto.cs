/*
 * Presents one administrative line of the DADS-U preparation report to data binding by wrapping
 * the IEtatPrepaDADSULigneInfoAdmin given to the constructor. Every getter reads through the typed
 * instance and falls back to "", 0 or null when it is missing, and every setter writes the value
 * straight back to it. The two period dates are converted between UbiDate and nullable DateTime,
 * so bound controls see only standard types.
 */
using System;
using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
    [UbiDataBindingFactoryName("IEtatPrepaDADSULigneInfoAdmin")]
    public class EtatPrepaDADSULigneInfoAdminBindingDto : PaieDataBindingDto
    {
        public EtatPrepaDADSULigneInfoAdminBindingDto(IEtatPrepaDADSULigneInfoAdmin iEtatPrepaDADSULigneInfoAdmin) : base(iEtatPrepaDADSULigneInfoAdmin)
        {}

        /// <summary>
        /// Null when ModelDto is absent or of another type; getters test for that, while setters
        /// rely on it being set.
        /// </summary>
        private IEtatPrepaDADSULigneInfoAdmin EtatPrepaDADSULigneInfoAdminInstance
        {
            get { return ModelDto as IEtatPrepaDADSULigneInfoAdmin; }
        }

        public string Adresse
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.Adresse ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.Adresse = value; }
        }

        public string Matricule
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.Matricule ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.Matricule = value; }
        }

        public string NatureEmploi
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.NatureEmploi ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.NatureEmploi = value; }
        }

        public decimal NbHeuresTravaillees
        {
            // 0 stands both for a missing line and for a real zero hours value.
            get { return EtatPrepaDADSULigneInfoAdminInstance?.NbHeuresTravaillees ?? 0; }
            set { EtatPrepaDADSULigneInfoAdminInstance.NbHeuresTravaillees = value; }
        }

        public string Nom
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.Nom ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.Nom = value; }
        }

        public string NoSecurite
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.NoSecurite ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.NoSecurite = value; }
        }

        public string NumeroTauxAT
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.NumeroTauxAT ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.NumeroTauxAT = value; }
        }

        public System.DateTime? DebutPeriode
        {
            // With no line the result is null; otherwise ToNullableDateTime converts the stored
            // UbiDate, and the setter converts back with FromNullableDateTime, passing a null
            // input on to it.
            get { return EtatPrepaDADSULigneInfoAdminInstance == null ? null : UbiDate.ToNullableDateTime(EtatPrepaDADSULigneInfoAdminInstance.DebutPeriode); }
            set { EtatPrepaDADSULigneInfoAdminInstance.DebutPeriode = UbiDate.FromNullableDateTime(value); }
        }

        public System.DateTime? FinPeriode
        {
            // Same two-way conversion as DebutPeriode, applied to the period end.
            get { return EtatPrepaDADSULigneInfoAdminInstance == null ? null : UbiDate.ToNullableDateTime(EtatPrepaDADSULigneInfoAdminInstance.FinPeriode); }
            set { EtatPrepaDADSULigneInfoAdminInstance.FinPeriode = UbiDate.FromNullableDateTime(value); }
        }

        public string Prenom
        {
            get { return EtatPrepaDADSULigneInfoAdminInstance?.Prenom ?? ""; }
            set { EtatPrepaDADSULigneInfoAdminInstance.Prenom = value; }
        }
    }
}
