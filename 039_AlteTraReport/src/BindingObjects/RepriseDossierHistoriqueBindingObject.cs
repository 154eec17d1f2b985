using System;
using System.Collections.Generic;

using AlteTra.Model.RepriseCiel;


using Valdera.Kernel.Core;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Domains;
using PaieReportResources = AlteTra.Report.Properties.Resources;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding wrapper over an IRepriseDossierHistorique record, one archived company import per
    /// period, exposed through RepriseDossierHistoriqueBindingManager.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(RepriseDossierHistoriqueBindingManager))]
    [UbiDataBindingFactoryName("IRepriseDossierHistorique")]
    public sealed class RepriseDossierHistoriqueBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public RepriseDossierHistoriqueBindingObject() : base()
        {

        }

        #region Success properties

        /// <summary>
        /// Instance.
        /// </summary>
        public IRepriseDossierHistorique RepriseDossierHistoriqueInstance
        {
            get
            {
                // Null when nothing is bound or the type differs. Getters fall back to defaults,
                // and setters require a bound instance.
                return Transactable as IRepriseDossierHistorique;
            }
        }
        /// <summary>
        /// Enumeration du type d'état - UbiEnumValue.
        /// </summary>
        public TypeRepriseEtatEnum TypeEtat
        {
            get
            {
                // With no instance this reads as enum value 0, which may or may not be a defined
                // member of TypeRepriseEtatEnum.
                return RepriseDossierHistoriqueInstance?.TypeEtat ?? 0;
            }
            set
            {
                RepriseDossierHistoriqueInstance.TypeEtat = value;
            }
        }
        /// <summary>
        /// This label is derived from TypeEtat, so an unbound object shows the label for value 0.
        /// </summary>
        public String TypeEtatLocalizedLabel
        {
            get
            {
                // Any change to TypeEtat shows up here on the next read, because nothing is
                // cached.
                return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(TypeEtat);
            }
        }
        /// <summary>
        /// Enumeration de la période - UbiEnumValue.
        /// </summary>
        public TypeReprisePeriodeEnum Periode
        {
            get
            {
                // Enum value 0 is the fallback when no instance is bound, the same as TypeEtat.
                return RepriseDossierHistoriqueInstance?.Periode ?? 0;
            }
            set
            {
                RepriseDossierHistoriqueInstance.Periode = value;
            }
        }
        /// <summary>
        /// This label comes from Periode and follows its value-0 fallback.
        /// </summary>
        public String PeriodeLocalizedLabel
        {
            get
            {
                return Valdera.Kernel.Domains.UbiCSharpEnum.Domain.GetEnumLabel(Periode);
            }
        }
        /// <summary>
        /// Année de la période - Integer.
        /// </summary>
        public int AnneePeriode
        {
            get
            {
                // A zero year means no bound instance, but a stored zero reads the same way.
                return RepriseDossierHistoriqueInstance?.AnneePeriode ?? 0;
            }
            set
            {
                RepriseDossierHistoriqueInstance.AnneePeriode = value;
            }
        }
        /// <summary>
        /// Numéro de la période - Integer.
        /// </summary>
        public int NumeroPeriode
        {
            get
            {
                // Zero is also the fallback here, so it cannot be told apart from a stored period
                // number 0.
                return RepriseDossierHistoriqueInstance?.NumeroPeriode ?? 0;
            }
            set
            {
                RepriseDossierHistoriqueInstance.NumeroPeriode = value;
            }
        }
        /// <summary>
        /// Type MIME du fichier.
        /// </summary>
        public string TypeMime
        {
            get
            {
                // The empty string replaces null so that report fields never receive null.
                return RepriseDossierHistoriqueInstance?.TypeMime ?? "";
            }
            set
            {
                RepriseDossierHistoriqueInstance.TypeMime = value;
            }
        }
            /// <summary>
        /// Fichier zippé et encrypté contenant le Cegi, le rapport, et le code DADS.
        /// </summary>
        public byte[] Fichier
        {
            get
            {
                // The ?? null adds nothing, so the result is null whenever the instance or its
                // file is null. Report consumers must handle a null byte array.
                return RepriseDossierHistoriqueInstance?.Fichier ?? null;
            }
            set
            {
                // The array reference is passed straight to the model. Whether the model copies it
                // is up to the model.
                RepriseDossierHistoriqueInstance.Fichier = value;
            }
        }

        #endregion

        #region Méthodes UbiBindingObject

        /// <summary>
        /// Sélectionne un RepriseDossierHistorique.
        /// </summary>
        /// <param name="keys">Collection contenant les clefs pour retrouver l'instance désirée</param>
        /// <returns>L'instance désirée.</returns>
        public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
        {
            // Si aucune clé primaire
            if (!keys.Contains("InstanceId"))
                return null;

            // On extrait l'Id
            Guid id = ((Guid)(keys["InstanceId"]));
            // "InstanceId" must hold a Guid. A missing key has already returned null.
            return PaieMainManager.RepriseCielManager.GetRepriseDossierHistoriqueByPK(id);
        }


        /// <summary>
        /// Vérifie si la clé primaire de l'objet de liaison est contenu dans la liste fournie (No BackOffice).
        /// </summary>
        /// <param name="values">Valeurs primaires à comparer</param>
        /// <returns>True si la clef primaire correspond</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The key check runs before the cast, so a missing key returns false instead of
            // throwing.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Crée une instance d'objet métier correspondant à l'objet de liaison.
        /// </summary>
        /// <returns>L'instance d'objet transactionnel correspondant à l'objet de liaison.</returns>
        public override UbiTransactable CreateObject()
        {
            // New records are created by the reprise manager, not by this wrapper.
            return PaieMainManager.RepriseCielManager.CreateRepriseDossierHistorique();
        }

        #endregion
    }
}
