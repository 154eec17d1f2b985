/*
 * Exposes a CICESalarie business object to data binding. Scalar properties read and write through
 * CICESalarieInstance, and three link properties publish its bulletins, its periods and its parent
 * CICE. Getters return a default (Guid.Empty, null, an empty string, false or the enum default)
 * when no ICICESalarie is bound, while setters write straight through and need one bound first.
 * Child factories create a business object through DeclarationCICEManager, bind it, then set
 * IdCICESalarie to this object's InstanceId, so new children point back here. SelectObject and
 * IsPrimaryKeyInValues key everything on the InstanceId entry of a dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model;
using AlteTra.Model.DeclarationCICE;
using AlteTra.Model.DeclarationDADSU;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Meta;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Représente le Data Binding de l'objet métier : CICESalarie
	/// </summary>
	[UbiDataBindingManagerType(typeof(CICESalarieBindingManager))]
	[UbiDataBindingFactoryName("ICICESalarie")]
	[Serializable]
	public sealed class CICESalarieBindingObject : PaieDataBindingObject
	{
		/// <summary>
		/// Constructeur par défaut
		/// </summary>
		public CICESalarieBindingObject() : base()
		{
		}

		/// <summary>
		/// Accesseurs sur l'objet métier
		/// </summary>
		public ICICESalarie CICESalarieInstance
		{
			get
			{
				// Null when nothing is bound or when the bound object is not an ICICESalarie; each
				// getter tests this before reading.
				return Transactable as ICICESalarie;
			}
		}

		public Guid IdCICE
		{
			get
			{
				// Falls back to Guid.Empty, whereas IdSalarie below falls back to null because its
				// type is Guid?.
				return CICESalarieInstance != null ? CICESalarieInstance.IdCICE : Guid.Empty;
			}
			set
			{
				// Setters have no null guard, so assigning before a business object is bound
				// throws NullReferenceException; for this reason NewCICESalaries on the parent
				// binds the object before setting this property.
				CICESalarieInstance.IdCICE = value;
			}
		}
		public Guid? IdSalarie
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.IdSalarie : null;
			}
			set
			{
				CICESalarieInstance.IdSalarie = value;
			}
		}
		public string Code
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.Code : "";
			}
			set
			{
				CICESalarieInstance.Code = value;
			}
		}
		public string Nom
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.Nom : "";
			}
			set
			{
				CICESalarieInstance.Nom = value;
			}
		}
		public string Prenom
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.Prenom : "";
			}
			set
			{
				CICESalarieInstance.Prenom = value;
			}
		}
		public Guid IdCICEEtablissement
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.IdCICEEtablissement : Guid.Empty;
			}
			set
			{
				CICESalarieInstance.IdCICEEtablissement = value;
			}
		}
		public DeclareEnum Declare
		{
			get
			{
				// default(DeclareEnum) is the enum's zero value, and an unbound object reports it.
				return CICESalarieInstance != null ? CICESalarieInstance.Declare : default(DeclareEnum);
			}
			set
			{
				CICESalarieInstance.Declare = value;
			}
		}
		public string DeclareLocalizedLabel
		{
			get
			{
				// Reads through Declare, so an unbound object still yields a label, the one for
				// default(DeclareEnum), rather than null.
				return UbiCSharpEnum.Domain.GetEnumLabel(Declare);
			}
		}
		public bool ExclusionCICE
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.ExclusionCICE : false;
			}
			set
			{
				CICESalarieInstance.ExclusionCICE = value;
			}
		}
		public string MotifExclusionCICE
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.MotifExclusionCICE : "";
			}
			set
			{
				CICESalarieInstance.MotifExclusionCICE = value;
			}
		}
		public bool DecalagePaieDebut
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.DecalagePaieDebut : false;
			}
			set
			{
				CICESalarieInstance.DecalagePaieDebut = value;
			}
		}
		public bool DecalagePaieFin
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.DecalagePaieFin : false;
			}
			set
			{
				CICESalarieInstance.DecalagePaieFin = value;
			}
		}
		public DateTime? DernierMoisPaie
		{
			get
			{
				// UbiDate converts the stored month to a nullable DateTime, giving null for an
				// unbound object; the setter converts back.
				return CICESalarieInstance != null ? UbiDate.ToNullableDateTime(CICESalarieInstance.DernierMoisPaie) : null;
			}
			set
			{
				CICESalarieInstance.DernierMoisPaie = UbiDate.FromNullableDateTime(value);
			}
		}
		public string NatureContratTravail
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.NatureContratTravail : "";
			}
			set
			{
				CICESalarieInstance.NatureContratTravail = value;
			}
		}
		public string IntituleContratTravail
		{
			get
			{
				return CICESalarieInstance != null ? CICESalarieInstance.IntituleContratTravail : "";
			}
			set
			{
				CICESalarieInstance.IntituleContratTravail = value;
			}
		}
        public string LibelleDernierMoisPaie
        {
            get
            {
                // Read-only label supplied by the business object; binding can show it but not
                // write it.
                return CICESalarieInstance != null ? CICESalarieInstance.LibelleDernierMoisPaie : "";
            }
        }
        public bool CotisationsBTP
        {
            get
            {
                return CICESalarieInstance != null ? CICESalarieInstance.CotisationsBTP : false;
            }
            set
            {
                CICESalarieInstance.CotisationsBTP = value;
            }
        }
        public DateTime? MoisReferenceProjection
        {
            get
            {
                return CICESalarieInstance != null ? UbiDate.ToNullableDateTime(CICESalarieInstance.MoisReferenceProjection) : null;
            }
            set
            {
                CICESalarieInstance.MoisReferenceProjection = UbiDate.FromNullableDateTime(value);
            }
        }
        public string LibelleMoisReferenceProjection
        {
            get
            {
                return CICESalarieInstance != null ? CICESalarieInstance.LibelleMoisReferenceProjection : "";
            }
        }



		
		/// <summary>
		/// Nouvel objet lié : CICESalarieBulletinBindingObject
		/// </summary>
		public CICESalarieBulletinBindingObject NewCICESalarieBulletins()
		{
			CICESalarieBulletinBindingObject bindingObject1 = new CICESalarieBulletinBindingObject();
			bindingObject1.SetBusinessObject(bindingObject1.CreateObject());
			// Must follow SetBusinessObject, since the IdCICESalarie setter writes through the
			// child's bound instance.
			bindingObject1.IdCICESalarie = InstanceId;
			return bindingObject1;
		}

		/// <summary>
		/// Obtient la liste des objet métier CICESalarieBulletin
		/// </summary>
		public UbiDataBindingLinkProperty<CICESalarieBulletinBindingObject> CICESalarieBulletins
		{
			get
			{
				// Rebuilt on every read, with NewCICESalarieBulletins registered as the factory
				// for items that the binding layer adds to the list.
				UbiDataBindingLinkProperty<CICESalarieBulletinBindingObject> list = new UbiDataBindingLinkProperty<CICESalarieBulletinBindingObject>(new UbiDataBindingLinkProperty<CICESalarieBulletinBindingObject>.NewDataBindingObject(NewCICESalarieBulletins));
				// An unbound object or a null child collection leaves the returned list empty.
				UbiList<ICICESalarieBulletin> enumerable = CICESalarieInstance == null ? null : CICESalarieInstance.CICESalarieBulletins;
				// Ajoute de liens qui provienennt depuis l'objet métier
				if (enumerable != null)
				{
					foreach (ICICESalarieBulletin transactable in enumerable)
					{
						CICESalarieBulletinBindingObject bindingObject = new CICESalarieBulletinBindingObject();
						// Each business object gets its own new wrapper, and the wrappers are not
						// cached between reads.
						bindingObject.SetBusinessObject(transactable);
						list.Add(bindingObject);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Nouvel objet lié : CICESalariePeriodeBindingObject
		/// </summary>
		public CICESalariePeriodeBindingObject NewCICESalariePeriodes()
		{
			CICESalariePeriodeBindingObject bindingObject1 = new CICESalariePeriodeBindingObject();
			bindingObject1.SetBusinessObject(bindingObject1.CreateObject());
			// Links the new period to this salarié by its InstanceId, set after binding for the
			// same reason as in NewCICESalarieBulletins.
			bindingObject1.IdCICESalarie = InstanceId;
			return bindingObject1;
		}

		/// <summary>
		/// Obtient la liste des objet métier CICESalariePeriode
		/// </summary>
		public UbiDataBindingLinkProperty<CICESalariePeriodeBindingObject> CICESalariePeriodes
		{
			get
			{
				UbiDataBindingLinkProperty<CICESalariePeriodeBindingObject> list = new UbiDataBindingLinkProperty<CICESalariePeriodeBindingObject>(new UbiDataBindingLinkProperty<CICESalariePeriodeBindingObject>.NewDataBindingObject(NewCICESalariePeriodes));
				UbiList<ICICESalariePeriode> enumerable = CICESalarieInstance == null ? null : CICESalarieInstance.CICESalariePeriodes;
				// Ajoute de liens qui provienennt depuis l'objet métier
				if (enumerable != null)
				{
					foreach (ICICESalariePeriode transactable in enumerable)
					{
						CICESalariePeriodeBindingObject bindingObject = new CICESalariePeriodeBindingObject();
						bindingObject.SetBusinessObject(transactable);
						list.Add(bindingObject);
					}
				}
				return list;
			}
		}

		/// <summary>
		/// Nouvel objet lié : CICEBindingObject
		/// </summary>
		private CICEBindingObject NewCICE()
		{
			CICEBindingObject bindingObject1 = new CICEBindingObject();
			// Unlike the child factories, nothing on the new CICE is set to point at this object;
			// the CICE is only created and bound.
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
				UbiDataBindingLinkProperty<CICEBindingObject> list = new UbiDataBindingLinkProperty<CICEBindingObject>(new UbiDataBindingLinkProperty<CICEBindingObject>.NewDataBindingObject(NewCICE));
				// The parent is a single reference, so the returned list holds at most one
				// element, and none when this object is unbound or its CICE is null.
				ICICE transactable = CICESalarieInstance == null ? null : CICESalarieInstance.CICE;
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
            // No InstanceId key means no lookup and a null result.
            if (!keys.Contains("InstanceId"))
            {
                return null;
            }

            // The cast throws InvalidCastException if the value is not a boxed Guid.
            Guid oID = (Guid)keys["InstanceId"];

            // Looks up a CICESalarie, not a CICE, so the key must be a salarié's InstanceId.
            return PaieMainManager.DeclarationCICEManager.GetCICESalarieByPK(oID);
        }

        /// <summary>
        /// Vérification que les valeurs contiennent la clé primaire
        /// </summary>
        public override Boolean IsPrimaryKeyInValues(IDictionary values)
        {
            // The short-circuit keeps the cast from running when the key is absent; a dictionary
            // holding this object's own InstanceId gives true, and a missing key or another Guid
            // gives false.
            return values.Contains("InstanceId") && ((Guid)values["InstanceId"]).Equals(InstanceId);
        }

        /// <summary>
        /// Création d'un objet métier de type CICESalarie
        /// </summary>
        public override UbiTransactable CreateObject()
        {
            // Called by NewCICESalaries on CICEBindingObject before the new object's IdCICE is
            // set.
            return PaieMainManager.DeclarationCICEManager.CreateCICESalarie();
        }
	}
}
