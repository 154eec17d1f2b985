using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Représente le manager de Data Binding de l'objet métier CICESalarie
	/// </summary>
	public class CICESalarieBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur par défaut : CICESalarieBindingManager
		/// </summary>
		public CICESalarieBindingManager() : base()
		{
		}

        /// <summary>
        /// Construit une nouvelle instance de CICESalarieBindingObject
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps the business object without checking its type; if it does not match, the
            // instance accessor is null and the getters return defaults.
            UbiDataBindingObject bindingObject = new CICESalarieBindingObject();
            bindingObject.SetBusinessObject(transactable);
            return bindingObject;
        }
        /// <summary>
        /// Obtient le type de l'objet de gestion de données du DataBindingObject.  
        /// </summary>
        public override System.Type DataBindingObjectType
        {
            get
            {
                return typeof(CICESalarieBindingObject);
            }
        }

        /// <summary>
        /// Retourne l'objet correspondant au Dictionnaire de clés
        /// </summary>
        /// <param name="keys">le dictionnaire de données</param>
        /// <returns>L'objet</returns>
        public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            System.Guid oID = (System.Guid)keys["InstanceId"];

            // Must stay in step with CICESalarieBindingObject.SelectObject so both resolve keys
            // the same way.
            return PaieMainManager.DeclarationCICEManager.GetCICESalarieByPK(oID);
        }

        /// <summary>
        /// Retourne la liste des objets de la collection
        /// </summary>
        /// <returns>Les objets demandés</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CICESalarieBindingObject> SelectObjects()
        {
            // Each item is cast to CICESalarieBindingObject; this relies on NewBindingObject being
            // the only producer of items.
            return base.SelectObjects().ConvertAll<CICESalarieBindingObject>(delegate(UbiDataBindingObject item) { return (CICESalarieBindingObject)item; });
        }

        /// <summary>
        /// Retourne l'objet demandé
        /// </summary>
        /// <param name="keys">le dictionnaire de données</param>
        /// <returns>L'objet demandé</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CICESalarieBindingObject Select(IDictionary keys)
        {
            // The cast throws if the base returns another binding type; a null result passes
            // through as null.
            return (CICESalarieBindingObject)base.Select(keys);
        }
    }
}
