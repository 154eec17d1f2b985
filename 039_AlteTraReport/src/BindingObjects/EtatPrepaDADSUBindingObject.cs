using System;
using AlteTra.Model.EtatsDePaie;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// DataBinding Object des DADSU
    /// </summary>
    [UbiDataBindingManagerType(typeof(EtatPrepaDADSUBindingManager))]
    [UbiDataBindingFactoryName("IEtatPrepaDADSU")]
    public sealed class EtatPrepaDADSUBindingObject : PaieDataBindingObject
    {

        /// <summary>
        /// Constructeur de base
        /// </summary>
        public EtatPrepaDADSUBindingObject()
        {
        }

        /// <summary>
        /// Null when nothing is attached or the entity is not an IEtatPrepaDADSU.
        /// </summary>
        private IEtatPrepaDADSU _etatPrepaDADSU
        {
            get
            {
                return (Transactable as IEtatPrepaDADSU);
            }
        }

        /// <summary>
        /// Pour que les entités bénéficient d'un type fort.
        /// </summary>
        public IEtatPrepaDADSU EtatPrepaDADSUInstance
        {
            get
            {
                return (Transactable as IEtatPrepaDADSU);
            }
        }

        /// <summary>
        /// Début de la période du bordereau
        /// </summary>
        public DateTime? DebutPeriode
        {
            get
            {
                if (_etatPrepaDADSU == null)
                    return null;

                // Stored as UbiDate and exposed as DateTime? for the report; null without an
                // entity.
                return UbiDate.ToNullableDateTime(_etatPrepaDADSU.DebutPeriode);
            }
            set
            {
                // Throws NullReferenceException if no entity is attached.
                _etatPrepaDADSU.DebutPeriode = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Fin de la période du bordereau
        /// </summary>
        public DateTime? FinPeriode
        {
            get
            {
                if (_etatPrepaDADSU == null)
                    return null;

                return UbiDate.ToNullableDateTime(_etatPrepaDADSU.FinPeriode);
            }
            set
            {
                _etatPrepaDADSU.FinPeriode = UbiDate.FromNullableDateTime(value);
            }
        }

        /// <summary>
        /// Le fichier PDF au format byte[]
        /// </summary>
        public byte[] FichierPdf
        {
            get
            {
                // The PDF bytes are handed over as the entity holds them; null means no entity or
                // no file.
                if (_etatPrepaDADSU == null) return null;
                return _etatPrepaDADSU.FichierPdf;
            }
            set
            {
                _etatPrepaDADSU.FichierPdf = value;
            }
        }

        #region UbiDataBindingObject Membres

        /// <summary>
        /// Sélection d'un objet EtatPrepaDADSUBindingObject à partir d'un IDictionary contenant en clé la clé primaire de l'objet.
        /// </summary>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Null when the key is absent; a non-Guid value makes the cast throw.
            if (!keys.Contains("InstanceId"))
                return null;

            Guid _id = (Guid)keys["InstanceId"];
            return PaieMainManager.EtatsDePaieManager.GetEtatPrepaDADSU(_id);
        }

        /// <summary>
        /// Renvoi vrai si dans l'ensemble des clés de l'indictionnaire il existe une clé correspondant à la clé primaire de l'objet.
        /// </summary>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // Short-circuit keeps the cast from running on a missing key.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Renvoi une instance de EtatPrepaDADSU.
        /// </summary>
        /// <returns></returns>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.EtatsDePaieManager.CreateEtatPrepaDADSU();
        }

        #endregion
    }
}
