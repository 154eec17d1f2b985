using System;
using System.Collections.Generic;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Salaries;
using System.Collections;
using System.ComponentModel;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding manager for payslips. Besides the generic select methods, it offers three entry
    /// points: all current payslips, the current payslip of one employee, and a payslip chosen by a
    /// parameter.
    /// </summary>
    public class BulletinBindingManager : PaieDataBindingManager
    {
        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        public BulletinBindingManager()
        {
        }

        /// <summary>
        /// Liste des bulletins en cours des salariés.
        /// </summary>
        /// <returns>Liste des bulletins en cours des salariés.</returns>
        public List<BulletinBindingObject> SelectBulletinsEnCours()
        {
            var listeBulletins = new List<BulletinBindingObject>();
            // Goes through every employee. An anonymised employee never gets a row, whether or not
            // a payslip exists for them.
            foreach (ISalarie item in PaieMainManager.SalariesManager.GetAllSalaries()) 
            {
                if (!item.EstAnonymise) 
                {
                    // Il faut pouvoir récupérer tous les bulletins en cours de chaque salarié même ceux non archivés
                    IBulletin bulletin = item.SalariePoste.BulletinEnCours;
                    // Selecting has a side effect: a non-archived employee with no current payslip
                    // gets one created here. Archived employees are never given a new payslip.
                    if (bulletin == null && item.Archive == false)
                    {
                        item.CreeBulletin();
                        // The payslip is read again after creation. If it is still null, that
                        // employee is left out silently.
                        bulletin = item.SalariePoste.BulletinEnCours;
                    }
                    // Erreur - si aucun bulletin en cours
                    if (bulletin != null)
                    {
                        var bindingObj = new BulletinBindingObject();
                        bindingObj.SetBusinessObject(bulletin);
                        listeBulletins.Add(bindingObj);
                    }
                }
            }
            return listeBulletins;
        }

        /// <summary>
        /// Recherche le bulletin courant pour le salarié concerné.
        /// </summary>
        /// <returns>Bulletin par défaut.</returns>
        public BulletinBindingObject SelectBulletinCourant(IDictionary keys)
        {
            // The result is never null. When no employee or current payslip is found, the caller
            // gets a binding object with no business object set.
            BulletinBindingObject bulletinBO = new BulletinBindingObject();
            SalarieBindingObject salarieBO = new SalarieBindingManager().Select(keys);
            // salarieBO is null when no employee matches the keys, so the null-conditional
            // operators carry that case through to the empty result.
            ISalarie salarieOnLigne = (ISalarie)salarieBO?.Transactable;

            // Test if current Bulletin not empty 
            if (salarieOnLigne?.SalariePoste != null &&
                salarieOnLigne.SalariePoste.BulletinEnCours != null)
            {
                bulletinBO.SetBusinessObject(salarieOnLigne.SalariePoste.BulletinEnCours);
            }

            return bulletinBO;
        }

        /// <summary>
        /// Le nom du paramètre identifiant le bulletin
        /// </summary>
        public static string KeyIdBulletin = "IdBulletin";

        /// <summary>
        /// Sélection d'un objet métier à partir des paramètres passés par la page de paramétrage
        /// </summary>
        /// <returns>Objet métier récupéré</returns>
        public BulletinBindingObject WebSelectFromParameters()
        {
            // A missing or unreadable parameter gives a null id, and the method then returns null.
            Guid? id = PaieUbiquisHelper.StringToNullableGuid(GetParameter(KeyIdBulletin));
            if (id.HasValue)
            {
                IBulletin bulletin = PaieMainManager.BulletinsManager.GetBulletinByPK(id.Value);
                if (bulletin != null)
                {
                    var bo = new BulletinBindingObject();
                    bo.SetBusinessObject(bulletin);
                    return bo;
                }
            }
            // Unlike SelectBulletinCourant, this method returns null rather than an empty object
            // when nothing is found.
            return null;
        }

        /// <summary>
        /// Methode de création d'un BO de type BulletinBindingObject liée à un bulletin (Recherche d'un bulletin)
        /// </summary>
        /// <param name="transactable">bulletin</param>
        /// <returns>BulletinBindingObject</returns>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            UbiDataBindingObject res = new BulletinBindingObject();
            res.SetBusinessObject(transactable);
            return res;
        }

        /// <summary>
        /// Retourne le type d'objet métier contenu dans un BO.
        /// </summary>
        public override Type DataBindingObjectType
        {
            get { return typeof(BulletinBindingObject); }
        }

        /// <summary>
        /// Sélection d'un objet métier
        /// </summary>
        /// <param name="keys">Informations sur la clé primaire recherchée</param>
        /// <returns>Objet métier récupéré</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            // A missing key returns null. A present key whose value is not a Guid makes the cast
            // below throw.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }
            Guid instanceId = (Guid)keys["InstanceId"];
            return PaieMainManager.BulletinsManager.GetBulletinByPK(instanceId);
        }

        /// <summary>
        /// Sélection d'un ensemble d'objets métier
        /// </summary>
        /// <returns>Ensemble d'objets métier selectionné</returns>        
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public List<BulletinBindingObject> SelectObjects()
        {
            // Each item is cast, which relies on NewBindingObject having built every element as a
            // BulletinBindingObject.
            return base.SelectObjects().ConvertAll(item => (BulletinBindingObject)item);
        }

        /// <summary>
        /// Sélection d'un objet métier 
        /// </summary>
        /// <param name="keys">Critères sur la clé primaire identifiant l'objet métier recherché</param>
        /// <returns>Objet métier récupéré</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public BulletinBindingObject Select(IDictionary keys)
        {
            return (BulletinBindingObject)base.Select(keys);
        }
    }
}
