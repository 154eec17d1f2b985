using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model;
using AlteTra.Model.DeclarationCICE;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Représente le Data Binding de l'objet métier : CICEEtablissement
	/// </summary>
	[UbiDataBindingManagerType(typeof(CICEEtablissementBindingManager))]
	[UbiDataBindingFactoryName("ICICEEtablissement")]
	[Serializable]
	public sealed class CICEEtablissementBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public CICEEtablissementBindingObject() : base()
		{
		}

		/// <summary>
		/// Accesseurs sur l'objet métier
		/// </summary>
		public ICICEEtablissement CICEEtablissementInstance
		{
			get
			{
				return Transactable as ICICEEtablissement;
			}
		}

		public string Code
		{
			get
			{
				// Getters fall back to an empty string or Guid.Empty when nothing is bound;
				// setters throw when nothing is bound.
				return CICEEtablissementInstance != null ? CICEEtablissementInstance.Code : "";
			}
			set
			{
				CICEEtablissementInstance.Code = value;
			}
		}
		public string RaisonSociale
		{
			get
			{
				return CICEEtablissementInstance != null ? CICEEtablissementInstance.RaisonSociale : "";
			}
			set
			{
				CICEEtablissementInstance.RaisonSociale = value;
			}
		}
		public Guid IdEtablissement
		{
			get
			{
				return CICEEtablissementInstance != null ? CICEEtablissementInstance.IdEtablissement : Guid.Empty;
			}
			set
			{
				CICEEtablissementInstance.IdEtablissement = value;
			}
		}
		public Guid IdCICE
		{
			get
			{
				// Guid.Empty here means either no bound establishment or an establishment with no
				// parent declaration; the getter does not tell them apart.
				return CICEEtablissementInstance != null ? CICEEtablissementInstance.IdCICE : Guid.Empty;
			}
			set
			{
				CICEEtablissementInstance.IdCICE = value;
			}
		}



		
		/// <summary>
		/// Nouvel objet lié : CICEBindingObject
		/// </summary>
		private CICEBindingObject NewCICE()
		{
			// Unlike the child factories, no key is set on the created declaration, since the link
			// is held by this establishment's IdCICE.
			CICEBindingObject bindingObject1 = new CICEBindingObject();
			bindingObject1.SetBusinessObject(bindingObject1.CreateObject());
			return bindingObject1;
		}

		/// <summary>
		/// Obtient la liste des objet métier CICE
		/// </summary>
		public UbiDataBindingLinkProperty<CICEBindingObject> CICE
		{
			get
			{
				// The parent is shown as a list of at most one item, so a report can bind it like
				// any other link property.
				UbiDataBindingLinkProperty<CICEBindingObject> list = new UbiDataBindingLinkProperty<CICEBindingObject>(new UbiDataBindingLinkProperty<CICEBindingObject>.NewDataBindingObject(NewCICE));
				ICICE transactable = CICEEtablissementInstance == null ? null : CICEEtablissementInstance.CICE;
				// Ajoute de liens qui provienennt depuis l'objet métier
				if (transactable != null)
				{
					CICEBindingObject bindingObject = new CICEBindingObject();
					bindingObject.SetBusinessObject(transactable);
					list.Add(bindingObject);
				}
				return list;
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

            Guid oID = (Guid)keys["InstanceId"];

            // Looks up establishments only; an InstanceId from another entity type is not
            // translated.
            return PaieMainManager.DeclarationCICEManager.GetCICEEtablissementByPK(oID);
        }

        /// <summary>
        /// Vérification que les valeurs contiennent la clé primaire
        /// </summary>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            // Matches only values whose "InstanceId" equals this establishment's own key.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Création d'un objet métier de type CICEEtablissement
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            return PaieMainManager.DeclarationCICEManager.CreateCICEEtablissement();
        }
	}
}
