using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Représente le manager de Data Binding de l'objet métier CICE
	/// </summary>
	public class CICEBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur par défaut : CICEBindingManager
		/// </summary>
		public CICEBindingManager() : base()
		{
		}

        /// <summary>
        /// Construit une nouvelle instance de CICEBindingObject
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Every business object is wrapped in a new binding object; no instance is reused
            // between calls.
            UbiDataBindingObject bindingObject = new CICEBindingObject();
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
                return typeof(CICEBindingObject);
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

            // Same lookup as CICEBindingObject.SelectObject; the two must change together so key
            // handling stays the same for the object and its manager.
            return PaieMainManager.DeclarationCICEManager.GetCICEByPK(oID);
        }

        /// <summary>
        /// Retourne la liste des objets de la collection
        /// </summary>
        /// <returns>Les objets demandés</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CICEBindingObject> SelectObjects()
        {
            // The base list is cast element by element, so it must only hold CICEBindingObject
            // items, which NewBindingObject produces.
            return base.SelectObjects().ConvertAll<CICEBindingObject>(delegate(UbiDataBindingObject item) { return (CICEBindingObject)item; });
        }

        /// <summary>
        /// Retourne l'objet demandé
        /// </summary>
        /// <param name="keys">le dictionnaire de données</param>
        /// <returns>L'objet demandé</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CICEBindingObject Select(IDictionary keys)
        {
            // The direct cast throws InvalidCastException if the base returns another binding
            // type; a null result stays null.
            return (CICEBindingObject)base.Select(keys);
        }
    }
}
