/*
 * Exposes a CICE business object to data binding through flat properties and two child link lists.
 * Every property reads through CICEInstance, which is the base Transactable cast to ICICE, so
 * getters fall back to 0, an empty string, false or null when nothing of that type is bound, while
 * setters write straight through and need a bound object. The CICESalaries and CICEEtablissements
 * lists are rebuilt on every read by wrapping each child business object in a new binding object.
 * Their factory methods create a child through DeclarationCICEManager and stamp it with this
 * object's InstanceId. SelectObject, IsPrimaryKeyInValues and CreateObject tie lookup and creation
 * to the same manager, keyed by InstanceId.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model;
using AlteTra.Model.DeclarationCICE;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Représente le Data Binding de l'objet métier : CICE
	/// </summary>
	[UbiDataBindingManagerType(typeof(CICEBindingManager))]
	[UbiDataBindingFactoryName("ICICE")]
	[Serializable]
	public sealed class CICEBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public CICEBindingObject() : base()
		{
		}

		/// <summary>
		/// Accesseurs sur l'objet métier
		/// </summary>
		public ICICE CICEInstance
		{
			get
			{
				// The as cast yields null when no business object is bound or when it does not
				// implement ICICE, and every getter below tests for that null.
				return Transactable as ICICE;
			}
		}

		public int Exercice
		{
			get
			{
				return CICEInstance != null ? CICEInstance.Exercice : 0;
			}
			set
			{
				// There is no null check here, so writing before a business object is bound throws
				// NullReferenceException through CICEInstance.
				CICEInstance.Exercice = value;
			}
		}
		public string Titre
		{
			get
			{
				return CICEInstance != null ? CICEInstance.Titre : "";
			}
			set
			{
				CICEInstance.Titre = value;
			}
		}
		public DateTime? DernierMoisRealise
		{
			get
			{
				// An unbound object reports null; otherwise UbiDate converts the stored month to a
				// nullable DateTime, and the setter runs the reverse conversion.
				return CICEInstance != null ? UbiDate.ToNullableDateTime(CICEInstance.DernierMoisRealise) : null;
			}
			set
			{
				CICEInstance.DernierMoisRealise = UbiDate.FromNullableDateTime(value);
			}
		}
		public DateTime? MoisReferenceProjection
		{
			get
			{
				return CICEInstance != null ? UbiDate.ToNullableDateTime(CICEInstance.MoisReferenceProjection) : null;
			}
			set
			{
				CICEInstance.MoisReferenceProjection = UbiDate.FromNullableDateTime(value);
			}
		}
		public DateTime? DateDerniereConsultation
		{
			get
			{
				return CICEInstance != null ? UbiDate.ToNullableDateTime(CICEInstance.DateDerniereConsultation) : null;
			}
			set
			{
				CICEInstance.DateDerniereConsultation = UbiDate.FromNullableDateTime(value);
			}
		}
		public DateTime? HeureDerniereConsultation
		{
			get
			{
				// Converts through UbiTime rather than UbiDate, unlike the date properties above.
				return CICEInstance != null ? UbiTime.ToNullableDateTime(CICEInstance.HeureDerniereConsultation) : null;
			}
			set
			{
				CICEInstance.HeureDerniereConsultation = UbiTime.FromNullableDateTime(value);
			}
		}
        public string LibelleDernierMoisRealise
        {
            get
            {
                // Read-only: the label comes from the business object and there is no setter, so
                // binding can display it but not edit it.
                return CICEInstance != null ? CICEInstance.LibelleDernierMoisRealise : "";
            }
        }
        public string LibelleMoisReferenceProjection
        {
            get
            {
                return CICEInstance != null ? CICEInstance.LibelleMoisReferenceProjection : "";
            }
        }
        public bool Initialisee
        {
            get
            {
                return CICEInstance != null ? CICEInstance.Initialisee : false;
            }
            set
            {
                CICEInstance.Initialisee = value;
            }
        }



		
		/// <summary>
		/// Nouvel objet lié : CICESalarieBindingObject
		/// </summary>
		public CICESalarieBindingObject NewCICESalaries()
		{
			CICESalarieBindingObject bindingObject1 = new CICESalarieBindingObject();
			// The business object must be set before IdCICE, because the IdCICE setter writes
			// through the child's instance and would throw on an unbound child.
			bindingObject1.SetBusinessObject(bindingObject1.CreateObject());
			// Links the new child to this CICE by copying this object's InstanceId.
			bindingObject1.IdCICE = InstanceId;
			return bindingObject1;
		}

		/// <summary>
		/// Obtient la liste des objet métier CICESalarie
		/// </summary>
		public UbiDataBindingLinkProperty<CICESalarieBindingObject> CICESalaries
		{
			get
			{
				// A new list is built on every read, and NewCICESalaries is handed to it as the
				// factory for items added through the list.
				UbiDataBindingLinkProperty<CICESalarieBindingObject> list = new UbiDataBindingLinkProperty<CICESalarieBindingObject>(new UbiDataBindingLinkProperty<CICESalarieBindingObject>.NewDataBindingObject(NewCICESalaries));
				// When this object is unbound or the child collection is null, the loop is skipped
				// and an empty list is returned.
				UbiList<ICICESalarie> enumerable = CICEInstance == null ? null : CICEInstance.CICESalaries;
				// Ajoute de liens qui provienennt depuis l'objet métier
				if (enumerable != null)
				{
					foreach (ICICESalarie transactable in enumerable)
					{
						CICESalarieBindingObject bindingObject = new CICESalarieBindingObject();
						// Each child gets a fresh wrapper, so two reads return distinct binding
						// objects over the same business objects.
						bindingObject.SetBusinessObject(transactable);
						list.Add(bindingObject);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Nouvel objet lié : CICEEtablissementBindingObject
		/// </summary>
		public CICEEtablissementBindingObject NewCICEEtablissements()
		{
			CICEEtablissementBindingObject bindingObject1 = new CICEEtablissementBindingObject();
			bindingObject1.SetBusinessObject(bindingObject1.CreateObject());
			// Set after SetBusinessObject for the same reason as in NewCICESalaries.
			bindingObject1.IdCICE = InstanceId;
			return bindingObject1;
		}

		/// <summary>
		/// Obtient la liste des objet métier CICEEtablissement
		/// </summary>
		public UbiDataBindingLinkProperty<CICEEtablissementBindingObject> CICEEtablissements
		{
			get
			{
				UbiDataBindingLinkProperty<CICEEtablissementBindingObject> list = new UbiDataBindingLinkProperty<CICEEtablissementBindingObject>(new UbiDataBindingLinkProperty<CICEEtablissementBindingObject>.NewDataBindingObject(NewCICEEtablissements));
				UbiList<ICICEEtablissement> enumerable = CICEInstance == null ? null : CICEInstance.CICEEtablissements;
				// Ajoute de liens qui provienennt depuis l'objet métier
				if (enumerable != null)
				{
					foreach (ICICEEtablissement transactable in enumerable)
					{
						CICEEtablissementBindingObject bindingObject = new CICEEtablissementBindingObject();
						bindingObject.SetBusinessObject(transactable);
						list.Add(bindingObject);
					}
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
            // Without an InstanceId key no lookup is made and null is returned.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // The value must be a boxed Guid; any other type makes this cast throw
            // InvalidCastException.
            Guid oID = (Guid)keys["InstanceId"];

            return PaieMainManager.DeclarationCICEManager.GetCICEByPK(oID);
        }

        /// <summary>
        /// Vérification que les valeurs contiennent la clé primaire
        /// </summary>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            // The && short-circuits, so the cast only runs when the key exists; a dictionary
            // holding this object's own InstanceId returns true, while a different Guid or a
            // missing key returns false.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Création d'un objet métier de type CICE
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Called by the NewCICE factories of the child binding objects before any property of
            // the new object is set.
            return PaieMainManager.DeclarationCICEManager.CreateCICE();
        }
	}
}
