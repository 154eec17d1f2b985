using System;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.Dossier;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using System.Collections;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Manager spécifique d'un BO spécifique
    /// </summary>
    public class EtablissementBanqueBindingManager : BanqueBindingManager
    {

  

        /// <summary>
        /// Permet d'instancier un BindingObject avec le transactable passé en argument
        /// </summary>
        /// <param name="transactable">transactable associé au nouveau BindingObject instancié</param>
        /// <returns>le BindingObject instancié</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps an existing record without creating a new one.
            EtablissementBanqueBindingObject result = new EtablissementBanqueBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        
        /// <summary>
        /// Retourne le type du BindingObject
        /// Ne pas supprimer : utilisé par les classes de base
        /// </summary>
        public override Type DataBindingObjectType
        {
            // The base classes use this type to identify the wrapper they handle.
            get { return typeof(EtablissementBanqueBindingObject); }
        }

        /// <summary>
        /// Méthode retournant une instance à partir de ses clefs primaires
        /// </summary>
        /// <param name="keys">
        /// Clés identifiant le transactable recherché
        /// Contient un ensemble de couples propriétés / valeurs
        /// </param>
        /// <returns>Le transactable correspondant aux keys</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // Si l'identifiant technique n'est pas dans les clés, on retourne null
            if (!keys.Contains("InstanceId")) { return null; }

            // On recherche l'objet
            Guid instanceId = (Guid)keys["InstanceId"];
            // Must stay in step with EtablissementBanqueBindingObject.SelectObject.
            return PaieMainManager.DossierManager.GetEtablissementBanqueByPK(instanceId);
        }



        /// <summary>
        /// Charge une liste de tous les objets "En ligne" (non marqués supprimés)
        /// 
        /// Attention : retourne une liste de BO typée. Conçu pour la liaison objet vers les DataObject (NE PAS SUPPRIMER)
        /// </summary>
        /// <returns>liste de tous les objets "En ligne" (non marqués supprimés)</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<EtablissementBanqueBindingObject> SelectObjects()
        {
            // The base returns BanqueBindingObject items; each cast assumes this manager produced
            // EtablissementBanqueBindingObject instances only.
            return base.SelectObjects().ConvertAll<EtablissementBanqueBindingObject>(delegate(BanqueBindingObject item) { return (EtablissementBanqueBindingObject)item; });
        }

        /// <summary>
        /// Sélectionne un objet à partir des clés passées en argument
        /// 
        /// Attention : retourne une liste de BO typée. Conçu pour la liaison objet vers les DataObject (NE PAS SUPPRIMER)
        /// </summary>
        /// <param name="keys">Collection de couples propriétés / valeurs à tester</param>
        /// <returns>Le BO dont les propriétés passées en argument correspondent aux valeurs indiquées </returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new EtablissementBanqueBindingObject Select(IDictionary keys)
        {
            // Null passes through; a bank wrapper of another type throws InvalidCastException.
            return (EtablissementBanqueBindingObject)base.Select(keys);
        }


    }
}
