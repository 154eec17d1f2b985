using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using AlteTra.CalculsDADSU;

namespace AlteTra.Report.BindingObjects
{
    /// <summary>
    /// Binding manager for accounting entries, including the web lookup by request parameter.
    /// </summary>
    public class EcritureBindingManager : PaieDataBindingManager
    {
        #region Constructeur
        /// <summary>
        /// Constructeur métier.
        /// </summary>
        public EcritureBindingManager() : base() {}
        #endregion

        #region Méthodes

        /// <summary>
        /// Name of the request parameter that carries the entry id. The field is static and
        /// mutable, so changing it affects every manager instance.
        /// </summary>
        public static string KeyIdEcriture = "IdEcriture";

        /// <summary>
        /// Returns null when the parameter is missing, is not a valid Guid, or names no existing
        /// entry; the caller never gets an exception for a bad id.
        /// </summary>
        public EcritureBindingObject WebSelectFromParameters()
        {
            string idEcriture = GetParameter(KeyIdEcriture);

            // Converted to a nullable Guid so that bad text does not throw but leads to the null
            // result below.
            Guid? guid = PaieUbiquisHelper.StringToNullableGuid(idEcriture);
            if (guid != null)
            {
                AlteTra.Model.Comptabilite.IEcriture ecriture = PaieMainManager.ComptabiliteManager.GetEcritureByPK(guid.Value);

                if (ecriture != null)
                {
                    EcritureBindingObject ecritureBinoding = new EcritureBindingObject();
                    ecritureBinoding.SetBusinessObject(ecriture);

                    return ecritureBinoding;
                }
            }

            return null;
        }
        /// <summary>
        /// Création de l'instance de l'objet métier à partir d'un objet binding
        /// </summary>
        /// <param name="transactable">L'objet métier</param>
        /// <returns>L'objet binding</returns>
        public override UbiDataBindingObject NewBindingObject(Valdera.Kernel.Meta.UbiTransactable transactable)
        {
            UbiDataBindingObject itemBinding = new EcritureBindingObject();
            itemBinding.SetBusinessObject( transactable );
            return itemBinding;
        }

        /// <summary>
        /// Définit le type du de l'objet binding
        /// </summary>
        public override System.Type DataBindingObjectType { get { return typeof(EcritureBindingObject); } }

        /// <summary>
        /// Sélectionner l'objet dont sa clé contient InstanceId
        /// </summary>
        /// <param name="keys"></param>
        /// <returns></returns>
        public override Valdera.Kernel.Meta.UbiTransactable SelectObject(IDictionary keys)
        {
            if (keys.Contains(UbiDataBindingObject.KeyInstanceId))
            {
                // Assumes a boxed Guid under KeyInstanceId; any other type throws here.
                System.Guid instanceId = (System.Guid)keys[UbiDataBindingObject.KeyInstanceId];
                return PaieMainManager.ComptabiliteManager.GetEcritureByPK(instanceId);
            }
            return null;
        }
        #endregion

        #region MethodesGestionWeb

        #region Select

        /// <summary>
        /// Selectionne l'ensemble des objets metiers.
        /// </summary>
        /// <returns>Liste d'objets metiers d'une liste binding</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public System.Collections.Generic.List<EcritureBindingObject> SelectObjects()
        {
            // The casts rely on NewBindingObject always producing EcritureBindingObject.
            return base.SelectObjects().ConvertAll<EcritureBindingObject>(
                delegate(UbiDataBindingObject item)
                {
                    return (EcritureBindingObject)item;
                });
        }

        /// <summary>
        /// Sélectionne un objet <seealso cref="EcritureBindingObject"/>
        /// </summary>
        /// <param name="keys">Dictionnaire des clés de l'objet à séléctionner</param>
        /// <returns>Objet métier <seealso cref="EcritureBindingObject"/> trouvé</returns>
        [System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
        public EcritureBindingObject Select(IDictionary keys)
        {
            return (EcritureBindingObject)base.Select(keys);
        }
        #endregion

        #endregion

    }//Fin Class EcritureBindingManager
}//Fin namespace AlteTra.Report.BindingObjects
