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
    /// Binding wrapper over an IRepriseSalarieHistorique record, an archived per-employee import,
    /// with a link to its Salarie.
    /// </summary>
    [Serializable()]
    [UbiDataBindingManagerType(typeof(RepriseSalarieHistoriqueBindingManager))]
    [UbiDataBindingFactoryName("IRepriseSalarieHistorique")]
    public sealed class RepriseSalarieHistoriqueBindingObject : PaieDataBindingObject
    {
        /// <summary>
        /// Constructeur.
        /// </summary>
        public RepriseSalarieHistoriqueBindingObject() : base()
        {

        }

        #region Success properties

        /// <summary>
        /// Instance.
        /// </summary>
        public IRepriseSalarieHistorique RepriseSalarieHistoriqueInstance
        {
            get
            {
                // Null when nothing is bound or the type differs. Getters return defaults, and
                // setters require a bound instance.
                return Transactable as IRepriseSalarieHistorique;
            }
        }
        /// <summary>
        /// Enumeration de la période - UbiEnumValue.
        /// </summary>
        public TypeReprisePeriodeEnum Periode
        {
            get
            {
                // Enum value 0 is returned when no instance is bound.
                return RepriseSalarieHistoriqueInstance?.Periode ?? 0;
            }
            set
            {
                RepriseSalarieHistoriqueInstance.Periode = value;
            }
        }
        /// <summary>
        /// Derived from Periode on every read, so an unbound object shows the label for value 0.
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
                // Zero means either no instance or a stored zero.
                return RepriseSalarieHistoriqueInstance?.AnneePeriode ?? 0;
            }
            set
            {
                RepriseSalarieHistoriqueInstance.AnneePeriode = value;
            }
        }
        /// <summary>
        /// Numéro de la période - Integer.
        /// </summary>
        public int NumeroPeriode
        {
            get
            {
                // Zero is the fallback when no instance is bound.
                return RepriseSalarieHistoriqueInstance?.NumeroPeriode ?? 0;
            }
            set
            {
                RepriseSalarieHistoriqueInstance.NumeroPeriode = value;
            }
        }
        /// <summary>
        /// Type MIME du fichier.
        /// </summary>
        public string TypeMime
        {
            get
            {
                // The empty string replaces null for the report.
                return RepriseSalarieHistoriqueInstance?.TypeMime ?? "";
            }
            set
            {
                RepriseSalarieHistoriqueInstance.TypeMime = value;
            }
        }
            /// <summary>
        /// Fichier zippé et encrypté contenant le Cegi, le rapport, et le code DADS.
        /// </summary>
        public byte[] Fichier
        {
            get
            {
                // May be null. The ?? null leaves the value unchanged.
                return RepriseSalarieHistoriqueInstance?.Fichier ?? null;
            }
            set
            {
                RepriseSalarieHistoriqueInstance.Fichier = value;
            }
        }
        /// <summary>
        /// Salarie (IdSalarie).
        /// </summary>
        public Guid IdSalarie
        {
            get
            {
                // Guid.Empty means no bound instance.
                if (RepriseSalarieHistoriqueInstance == null)
                    return Guid.Empty;
                return RepriseSalarieHistoriqueInstance.IdSalarie;
            }
            set
            {
                // Only the id is set here. The Salarie link below reads the model's Salarie
                // object, which this setter does not assign itself.
                RepriseSalarieHistoriqueInstance.IdSalarie = value;
            }
        }
        /// <summary>
        /// Numéro d'ordre - Integer.
        /// </summary>
        public int NoOrdre
        {
            get
            {
                // Zero is the fallback when no instance is bound.
                return RepriseSalarieHistoriqueInstance?.NoOrdre ?? 0;
            }
            set
            {
                RepriseSalarieHistoriqueInstance.NoOrdre = value;
            }
        }

        #endregion

        #region Relational properties

        // Salarie builder.
        private SalarieBindingObject NewSalarie()
        {
            // This factory backs new link targets with a real SalarieBindingObject created through
            // its own CreateObject.
            SalarieBindingObject dataBindingObject = new SalarieBindingObject();
            dataBindingObject.SetBusinessObject(dataBindingObject.CreateObject());
            return dataBindingObject;
        }

        /// <summary>
        /// Salarie associé (exemple de nom de champs pour une liaison 1-1 sur la clé primaire.
        /// </summary>
        public UbiDataBindingLinkProperty<SalarieBindingObject> Salarie
        {
            get
            {
                // A new link object is built on every read, holding one item when the model has a
                // Salarie and none otherwise. It is never null.
                UbiDataBindingLinkProperty<SalarieBindingObject> salarieLink = new UbiDataBindingLinkProperty<SalarieBindingObject>(NewSalarie);
                if (RepriseSalarieHistoriqueInstance?.Salarie != null)
                {
                    SalarieBindingObject bindingSalarie = new SalarieBindingObject();
                    bindingSalarie.SetBusinessObject(RepriseSalarieHistoriqueInstance.Salarie);
                    salarieLink.Add(bindingSalarie);
                }
                return salarieLink;
            }
        }
        #endregion

        #region Méthodes UbiBindingObject

        /// <summary>
        /// Sélectionne un RepriseSalarieHistorique.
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
            // "InstanceId" must be a Guid. A missing key has already returned null above.
            return PaieMainManager.RepriseCielManager.GetRepriseSalarieHistoriqueByPK(id);
        }


        /// <summary>
        /// Vérifie si la clé primaire de l'objet de liaison est contenu dans la liste fournie (No BackOffice).
        /// </summary>
        /// <param name="values">Valeurs primaires à comparer</param>
        /// <returns>True si la clef primaire correspond</returns>
        public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
        {
            // The short-circuit avoids the cast when the key is absent.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"] == this.InstanceId);
        }

        /// <summary>
        /// Crée une instance d'objet métier correspondant à l'objet de liaison.
        /// </summary>
        /// <returns>L'instance d'objet transactionnel correspondant à l'objet de liaison.</returns>
        public override UbiTransactable CreateObject()
        {
            // New instances are always created by the reprise manager.
            return PaieMainManager.RepriseCielManager.CreateRepriseSalarieHistorique();
        }

        #endregion
    }
}
