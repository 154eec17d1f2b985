using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Représente le manager de Data Binding de l'objet métier CICEEtablissement
	/// </summary>
	public class CICEEtablissementBindingManager : PaieDataBindingManager
	{
		/// <summary>
		/// Constructeur par défaut : CICEEtablissementBindingManager
		/// </summary>
		public CICEEtablissementBindingManager() : base()
		{
		}

        /// <summary>
        /// Construit une nouvelle instance de CICEEtablissementBindingObject
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
        {
            // Wraps the given business object without checking its type; if it is not an
            // ICICEEtablissement, the instance accessor is null and the getters return defaults.
            UbiDataBindingObject bindingObject = new CICEEtablissementBindingObject();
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
                return typeof(CICEEtablissementBindingObject);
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

            // A missing key gives null; a non-Guid value under "InstanceId" throws an
            // InvalidCastException.
            return PaieMainManager.DeclarationCICEManager.GetCICEEtablissementByPK(oID);
        }

        /// <summary>
        /// Retourne la liste des objets de la collection
        /// </summary>
        /// <returns>Les objets demandés</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new List<CICEEtablissementBindingObject> SelectObjects()
        {
            // Relies on the base list holding only CICEEtablissementBindingObject items; any other
            // item makes the cast throw.
            return base.SelectObjects().ConvertAll<CICEEtablissementBindingObject>(delegate(UbiDataBindingObject item) { return (CICEEtablissementBindingObject)item; });
        }

        /// <summary>
        /// Retourne l'objet demandé
        /// </summary>
        /// <param name="keys">le dictionnaire de données</param>
        /// <returns>L'objet demandé</returns>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
        public new CICEEtablissementBindingObject Select(IDictionary keys)
        {
            // The cast throws if the base returns another binding type; a null result passes
            // through as null.
            return (CICEEtablissementBindingObject)base.Select(keys);
        }
    }
}
