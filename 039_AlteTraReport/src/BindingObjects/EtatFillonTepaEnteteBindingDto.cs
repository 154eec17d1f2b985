using System;
using System.Collections.Generic;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;

using AlteTra.Model.EtatsDePaie;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Dto permettant de gérer l'échange entre les pages asp.net et les instances de la table "EtatFillonTepaEntete".
    /// Ce type d'objet DTO se fonde sur l'object source : <c>IEtatFillonTepaEntete</c>.
    /// </summary>
    [UbiDataBindingFactoryName("IEtatFillonTepaEntete")]
    public class EtatFillonTepaEnteteBindingDto : PaieDataBindingDto
    {
        /// <summary>
        /// Default constructor
        /// </summary>
        public EtatFillonTepaEnteteBindingDto(IEtatFillonTepaEntete iEtatFillonTepaEntete) : base((PaieSerializableObject)iEtatFillonTepaEntete)
        {
        }

        /// <summary>
        /// Accès à l'instance de l'objet de gestion "proxyfié" par ce <c>ModelDto</c>. 
        /// </summary>
        IEtatFillonTepaEntete EtatFillonTepaEnteteInstance
        {
            // Direct cast: a ModelDto of another type throws InvalidCastException here.
            get { return (IEtatFillonTepaEntete)ModelDto; }
        }

        /// <summary>
        /// Accès à la propriété <c>DebutPeriode</c> Date de debut de periode
        /// </summary>
        public DateTime? DebutPeriode
        {
            get
            {
                // The period reads as null without an instance; the setter needs a bound instance.
                if (EtatFillonTepaEnteteInstance == null) return null;
                return UbiDate.ToNullableDateTime(EtatFillonTepaEnteteInstance.DebutPeriode);
            }
            set { EtatFillonTepaEnteteInstance.DebutPeriode = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Accès à la propriété <c>FinPeriode</c> Date de fin de periode
        /// </summary>
        public DateTime? FinPeriode
        {
            get
            {
                if (EtatFillonTepaEnteteInstance == null) return null;
                return UbiDate.ToNullableDateTime(EtatFillonTepaEnteteInstance.FinPeriode);
            }
            set { EtatFillonTepaEnteteInstance.FinPeriode = UbiDate.FromNullableDateTime(value); }
        }

        /// <summary>
        /// Accès à la propriété <c>CodeEtablissement</c> Code établissement de l'organisme
        /// </summary>
        public string CodeEtablissement
        {
            // Text fields fall back to "" when the header is missing.
            get { return EtatFillonTepaEnteteInstance?.CodeEtablissement ?? ""; }
            set { EtatFillonTepaEnteteInstance.CodeEtablissement = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>RaisonSocialeEtablissement</c> Raison sociale de l'établissement
        /// </summary>
        public string RaisonSocialeEtablissement
        {
            get { return EtatFillonTepaEnteteInstance?.RaisonSocialeEtablissement ?? ""; }
            set { EtatFillonTepaEnteteInstance.RaisonSocialeEtablissement = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>InstanceId</c> Id du rapport
        /// </summary>
        public Guid InstanceId
        {
            // An unbound header reports Guid.Empty, which cannot match a stored record.
            get { return EtatFillonTepaEnteteInstance?.InstanceId ?? Guid.Empty; }
            set { EtatFillonTepaEnteteInstance.InstanceId = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>ListeDonneesSalarie</c> Liste des salaries du rapport
        /// </summary>
        public List<IEtatFillonTepaSalarie> ListeDonneesSalarie
        {
            // Unlike the charges header, no empty default is supplied here: this reads as null
            // when unbound, and the returned list is the model's own list.
            get { return EtatFillonTepaEnteteInstance?.ListeDonneesSalarie; }
            // Assigning replaces the model's list reference itself, not just its contents.
            set { EtatFillonTepaEnteteInstance.ListeDonneesSalarie = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>TxHsStruct</c> Taux d'heures supplémentaires 1
        /// </summary>
        public decimal TxHsStruct
        {
            // The three overtime rates read as 0 when unbound, which is the same as a real zero
            // rate.
            get { return EtatFillonTepaEnteteInstance?.TxHsStruct ?? 0; }
            set { EtatFillonTepaEnteteInstance.TxHsStruct = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>TxHsStructSecondTx</c> Taux d'heures supplémentaires 2
        /// </summary>
        public decimal TxHsStructSecondTx
        {
            get { return EtatFillonTepaEnteteInstance?.TxHsStructSecondTx ?? 0; }
            set { EtatFillonTepaEnteteInstance.TxHsStructSecondTx = value; }
        }

        /// <summary>
        /// Accès à la propriété <c>TxhrsSupAutre</c> Taux d'heures supplémentaires autre
        /// </summary>
        public decimal TxhrsSupAutre
        {
            get { return EtatFillonTepaEnteteInstance?.TxhrsSupAutre ?? 0; }
            set { EtatFillonTepaEnteteInstance.TxhrsSupAutre = value; }
        }

    }
}
