using System;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel.Meta;
using AlteTra.Model.Dossier;
using Valdera.Kernel.DataBinding;
using System.Collections;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Manager spécifique d'un BO spécifique
    /// </summary>
    public class EtablissementAdresseBindingManager : AdresseBindingManager
    {

  

        /// <summary>
        /// Permet d'instancier un BindingObject avec le transactable passé en argument
        /// </summary>
        /// <param name="transactable">transactable associé au nouveau BindingObject instancié</param>
        /// <returns>le BindingObject instancié</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps an existing record; unlike CreateObject, no new record is created here.
            EtablissementAdresseBindingObject result = new EtablissementAdresseBindingObject();
            result.SetBusinessObject(transactable);
            return result;
        }

        
        /// <summary>
        /// Retourne le type du BindingObject
        /// Ne pas supprimer : utilisé par les classes de base
        /// </summary>
        public override Type DataBindingObjectType
        {
            // The base classes use this type to know which wrapper they are handling.
            get { return typeof(EtablissementAdresseBindingObject); }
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
            // Same lookup as EtablissementAdresseBindingObject.SelectObject; both must stay in
            // step.
            return PaieMainManager.DossierManager.GetEtablissementAdresseByPK(instanceId);
        }



        /// <summary>
        /// Charge une liste de tous les objets "En ligne" (non marqués supprimés)
        /// 
        /// Attention : retourne une liste de BO typée. Conçu pour la liaison objet vers les DataObject (NE PAS SUPPRIMER)
        /// </summary>
        /// <returns>liste de tous les objets "En ligne" (non marqués supprimés)</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<EtablissementAdresseBindingObject> SelectObjects()
        {
            // The base returns AdresseBindingObject items; each cast assumes this manager only
            // produced EtablissementAdresseBindingObject through NewBindingObject.
            return base.SelectObjects().ConvertAll<EtablissementAdresseBindingObject>(delegate(AdresseBindingObject item) { return (EtablissementAdresseBindingObject)item; });
        }

        /// <summary>
        /// Sélectionne un objet à partir des clés passées en argument
        /// 
        /// Attention : retourne une liste de BO typée. Conçu pour la liaison objet vers les DataObject (NE PAS SUPPRIMER)
        /// </summary>
        /// <param name="keys">Collection de couples propriétés / valeurs à tester</param>
        /// <returns>Le BO dont les propriétés passées en argument correspondent aux valeurs indiquées </returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new EtablissementAdresseBindingObject Select(IDictionary keys)
        {
            // The cast throws if the base ever returns some other kind of address wrapper; a null
            // result stays null.
            return (EtablissementAdresseBindingObject)base.Select(keys);
        }


    }
}
