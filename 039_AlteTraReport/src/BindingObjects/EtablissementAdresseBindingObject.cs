using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Drawing;
using Valdera.Kernel.Domains;
using System.Collections;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Report.BindingObjects
{
    /// <summary> 
    /// Class implémentant un Binding Object permettant d'accéder à des instances du type <see cref="EtablissementAdresse"/> 
    /// Objet générique : réutilisable multi-contextes
    /// </summary> 
    [Serializable]
    [UbiDataBindingManagerType(typeof(EtablissementAdresseBindingManager))]
    [UbiDataBindingFactoryName("IEtablissementAdresse")]
    public sealed class EtablissementAdresseBindingObject : AdresseBindingObject
    {

        /// <summary>
        /// Parameterless constructor, needed so the manager and the link properties can create the
        /// wrapper before attaching a record with SetBusinessObject.
        /// </summary>
        public EtablissementAdresseBindingObject()
            : base()
        { }



        /// <summary>
        /// Instance du transactable sur lequel on travaille
        /// </summary>
        public IEtablissementAdresse EtablissementAdresseInstance
        {
            // Null when no record is attached or when the attached record is not an
            // IEtablissementAdresse; every getter below checks for that.
            get { return this.Transactable as IEtablissementAdresse; }
        }

        /// <summary>
        /// Identifiant technique unique de l'établissement
        /// </summary>
        public Guid IdEtablissement
        {
            // With no record attached, reads give Guid.Empty so a report shows an empty key
            // instead of failing.
            get { return (EtablissementAdresseInstance != null) ? EtablissementAdresseInstance.IdEtablissement : Guid.Empty; }
            // The setter has no null check: writing before a record is attached throws a
            // NullReferenceException.
            set { EtablissementAdresseInstance.IdEtablissement = value; }
        }


        /// <summary> 
        /// Création d'un objet enfant, lié à l'objet actuel
        /// </summary> 
        public EtablissementAdresseHistoriqueBindingObject NewEtablissementAdresseHistoriques()
        {
            // The new child gets a freshly created business record, so it is never left without a
            // transactable.
            EtablissementAdresseHistoriqueBindingObject result = new EtablissementAdresseHistoriqueBindingObject();
            result.SetBusinessObject(result.CreateObject());
            // The child is tied to this address through IdObjetPaie, which takes this wrapper's
            // InstanceId.
            result.IdObjetPaie = this.InstanceId;
            return result;
        }

        /// <summary>
        /// Accès à tous les objets enfants
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementAdresseHistoriqueBindingObject> EtablissementAdresseHistoriques
        {
            get
            {
                // NewEtablissementAdresseHistoriques is passed as the factory the link property
                // uses whenever it has to create a new child.
                UbiDataBindingLinkProperty<EtablissementAdresseHistoriqueBindingObject> result = new UbiDataBindingLinkProperty<EtablissementAdresseHistoriqueBindingObject>(NewEtablissementAdresseHistoriques);

                // With no record or no history collection, the result stays an empty list, never
                // null.
                if (EtablissementAdresseInstance != null && EtablissementAdresseInstance.EtablissementAdresseHistoriques != null)
                {
                    foreach (IEtablissementAdresseHistorique item in EtablissementAdresseInstance.EtablissementAdresseHistoriques)
                    {
                        EtablissementAdresseHistoriqueBindingObject child = new EtablissementAdresseHistoriqueBindingObject();
                        // The cast assumes every history item is also a UbiTransactable; an item
                        // that is not would throw InvalidCastException.
                        child.SetBusinessObject(item);
                        result.Add(child);
                    }
                }

                return result;
            }
        }


        ////<summary>
        ////Méthode permettant de factoriser la création d'un objet parent approprié
        ////</summary>
        private EtablissementBindingObject NewEtablissement()
        {
            // Factory handed to the Etablissement link property; the parent it builds is a new
            // record, not one that has been looked up.
            EtablissementBindingObject result = new EtablissementBindingObject();
            result.SetBusinessObject(result.CreateObject());
            return result;
        }


        /// <summary>
        /// Accès au parent de l'objet actuel (chargé)
        /// </summary>
        public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
        {
            get
            {
                // The list holds at most one element, the loaded site, and is empty when the
                // address has no site.
                UbiDataBindingLinkProperty<EtablissementBindingObject> result = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);

                if (EtablissementAdresseInstance != null && EtablissementAdresseInstance.Etablissement != null)
                {
                    EtablissementBindingObject parent = new EtablissementBindingObject();
                    parent.SetBusinessObject(EtablissementAdresseInstance.Etablissement);
                    result.Add(parent);
                }

                return result;
            }
        }

        #region Surcharges


        /// <summary>
        /// Accès en lecture au transactable correspondant
        /// </summary>
        /// <param name="keys">clés identifiant le transactable</param>
        /// <returns>instance dans le binding object du transactable correspondant</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Without an "InstanceId" key the lookup is skipped and null is returned rather than
            // throwing.
            if (!keys.Contains("InstanceId")) { return null; }

            // The cast expects a boxed Guid; a string or any other type under this key throws
            // InvalidCastException.
            Guid instanceId = (Guid)keys["InstanceId"];

            return PaieMainManager.DossierManager.GetEtablissementAdresseByPK(instanceId);
        }

        /// <summary>
        /// Méthode permettant d'indiquer si le transactable actuel est le même que celui identifié par l'ensemble de valeurs passé en argument
        /// (En pratique, il faut comparer la partie "CLef primaire" de l'objet passé en argument avec l'InstanceId)
        /// </summary>
        /// <param name="values">Collection de valeurs de propriétés à tester (généralement : les clefs primaires)</param>
        /// <returns>True si l'instance du transactable possède les mêmes valeurs pour les propriétés</returns>
        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
            // Only InstanceId is compared; any other keys in values are ignored. A missing key
            // gives false, and a value that is not a Guid throws.
            return ((values.Contains("InstanceId")) && (((Guid)(values["InstanceId"])) == this.InstanceId));
        }

        /// <summary> 
        /// Instanciation d'un objet métier 
        /// </summary> 
        /// <returns> L'objet métier instancié </returns> 
        public override UbiTransactable CreateObject()
        {
            // New records are created through the dossier manager, the same manager that
            // SelectObject searches.
            return PaieMainManager.DossierManager.CreateEtablissementAdresse();
        }

        #endregion

    }
}
