using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

using AlteTra.Model.DeclarationDUCS;

namespace AlteTra.Report.BindingObjects
{

	#region Class DUCSBindingObject

	/// <summary>
	/// Binding Object matérialisant l'information liée à la déclaration DUCS.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerType(typeof(DUCSBindingManager))]	
	[UbiDataBindingFactoryName("IDUCS")]
	public sealed class DUCSBindingObject : PaieDataBindingObject
	{	
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public DUCSBindingObject()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Accès à l'instance métier.
		/// </summary>
		public IDUCS DUCSInstance
		{
			get
			{
				// Null when nothing is attached; all getters below then return defaults (null
				// dates, false flags, Guid.Empty establishment).
				return base.Transactable as IDUCS;
			}
		}

		public DateTime? DateDebut
		{
			get
			{
				// A declaration period is read as nullable dates; null when no instance is
				// attached.
				return DUCSInstance == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(DUCSInstance.DateDebut);
			}
			set
			{
				DUCSInstance.DateDebut = UbiDate.FromNullableDateTime(value);
			}
		}

		public DateTime? DateFin
		{
			get
			{
				return DUCSInstance == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(DUCSInstance.DateFin);
			}
			set
			{
				DUCSInstance.DateFin = UbiDate.FromNullableDateTime(value);
			}
		}

		public byte[] FichierDeclaration
		{
			get
			{
				// The declaration file is returned as the same array the business object holds,
				// with null when absent.
				byte[] value = DUCSInstance == null ? null : DUCSInstance.FichierDeclaration;
				if (value == null)
				{
					value = null;
				}
				return value;
				 
			}
			set
			{
				DUCSInstance.FichierDeclaration = value;
			}
		}

		public Guid? IdOrganisme
		{
			get
			{
				return DUCSInstance == null ? default(Nullable<Guid>) : DUCSInstance.IdOrganisme;
			}
			set
			{
				DUCSInstance.IdOrganisme = value;
			}
		}

		public Guid IdEtablissement
		{
			get
			{
				// IdEtablissement is not nullable, so an unattached declaration reads Guid.Empty
				// while IdOrganisme reads null.
				return DUCSInstance == null ? Guid.Empty : DUCSInstance.IdEtablissement;
			}
			set
			{
				DUCSInstance.IdEtablissement = value;
			}
		}

		public Boolean AvecRegroupement
		{
			get
			{
				return DUCSInstance == null ? false : DUCSInstance.AvecRegroupement;
			}
			set
			{
				DUCSInstance.AvecRegroupement = value;
			}
		}

		public Boolean ModeTest
		{
			get
			{
				return DUCSInstance == null ? false : DUCSInstance.ModeTest;
			}
			set
			{
				DUCSInstance.ModeTest = value;
			}
		}

		public Boolean EstTR
		{
			get
			{
				return DUCSInstance == null ? false : DUCSInstance.EstTR;
			}
			set
			{
				DUCSInstance.EstTR = value;
			}
		}

		public Boolean SalDeclEDI
		{
			get
			{
				return DUCSInstance == null ? false : DUCSInstance.SalDeclEDI;
			}
			set
			{
				DUCSInstance.SalDeclEDI = value;
			}
		}

		public DateTime? DatePaiement
		{
			get
			{
				// Same UbiDate conversion as the period dates; a null value clears the payment
				// date on write.
				return DUCSInstance == null ? default(Nullable<DateTime>) : UbiDate.ToNullableDateTime(DUCSInstance.DatePaiement);
			}
			set
			{
				DUCSInstance.DatePaiement = UbiDate.FromNullableDateTime(value);
			}
		}

		public Guid? IdGroupeOrganisme
		{
			get
			{
				return DUCSInstance == null ? default(Nullable<Guid>) : DUCSInstance.IdGroupeOrganisme;
			}
			set
			{
				DUCSInstance.IdGroupeOrganisme = value;
			}
		}

		private OrganismeBindingObject NewOrganisme()
		{
			OrganismeBindingObject bo = new OrganismeBindingObject();
			// Each factory creates a fresh business object through the target binding object's own
			// CreateObject, with no key copied from this declaration.
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		public UbiDataBindingLinkProperty<OrganismeBindingObject> Organisme
		{
			get
			{
				// Single references are wrapped in a link collection of zero or one item, rebuilt
				// on every read.
				UbiDataBindingLinkProperty<OrganismeBindingObject> value = new UbiDataBindingLinkProperty<OrganismeBindingObject>(NewOrganisme);
				
				AlteTra.Model.Dossier.IOrganisme item = DUCSInstance == null ? null : DUCSInstance.Organisme;
				if (item != null)
				{
					OrganismeBindingObject bo = new OrganismeBindingObject();
					bo.SetBusinessObject(item);
					value.Add(bo);
				}
				
				return value;
			}
		}

		private EtablissementBindingObject NewEtablissement()
		{
			EtablissementBindingObject bo = new EtablissementBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		public UbiDataBindingLinkProperty<EtablissementBindingObject> Etablissement
		{
			get
			{
				UbiDataBindingLinkProperty<EtablissementBindingObject> value = new UbiDataBindingLinkProperty<EtablissementBindingObject>(NewEtablissement);
				
				AlteTra.Model.Dossier.IEtablissement item = DUCSInstance == null ? null : DUCSInstance.Etablissement;
				if (item != null)
				{
					EtablissementBindingObject bo = new EtablissementBindingObject();
					bo.SetBusinessObject(item);
					value.Add(bo);
				}
				
				return value;
			}
		}

		private GroupeOrganismesDUCSBindingObject NewGroupeOrganismesDUCS()
		{
			GroupeOrganismesDUCSBindingObject bo = new GroupeOrganismesDUCSBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		public UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject> GroupeOrganismesDUCS
		{
			get
			{
				UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject> value = new UbiDataBindingLinkProperty<GroupeOrganismesDUCSBindingObject>(NewGroupeOrganismesDUCS);
				
				IGroupeOrganismesDUCS item = DUCSInstance == null ? null : DUCSInstance.GroupeOrganismesDUCS;
				if (item != null)
				{
					GroupeOrganismesDUCSBindingObject bo = new GroupeOrganismesDUCSBindingObject();
					bo.SetBusinessObject(item);
					value.Add(bo);
				}
				
				return value;
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Renvoie l'objet métier à binder à partir de sa clé.
		/// </summary>
		/// <param name="values">Liste de valeurs communes à l'ensemble des objets métiers recherchés.</param>
		/// <returns>Renvoie un objet métier ou Null si aucune instance ne correspond à la clé.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary values)
		{
			if (!values.Contains("InstanceId"))
			{
				return null;
			}

			Guid instanceId = (Guid)values["InstanceId"];

			// Declarations are looked up by primary key; a missing "InstanceId" entry returns null
			// before any lookup.
			return PaieMainManager.DeclarationDUCSManager.GetDUCSByPK(instanceId);
		}

		/// <summary>
		/// Indique si la clé primaire est dans les valeurs paramètres.
		/// </summary>
		/// <param name="values">Liste de valeurs.</param>
		/// <returns>Renvoie un booléen.</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// Both conditions must hold; a present key with another Guid returns false.
			return values.Contains("InstanceId") && (Guid)values["InstanceId"] == InstanceId;
		}

		/// <summary>
		/// Crée un nouveau BO métier.
		/// </summary>
		/// <returns>
		/// Renvoie un objet métier.
		/// </returns>
		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.DeclarationDUCSManager.CreateDUCS();
		}

		#endregion

	}

	#endregion

	#region Class DUCSBindingManager

	/// <summary>
	/// Manage DUCSBindingObject.
	/// </summary>
	public class DUCSBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public DUCSBindingManager()
		{
		}

		#endregion

		#region Methods

		/// <summary>
		/// Create a new binding object with business object.
		/// </summary>
		/// <param name="transactable">Business object.</param>
		/// <returns>Binding object.</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bindingObject = new DUCSBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Declaring type of binding object.
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(DUCSBindingObject); }
		}

		/// <summary>
		/// Renvoie l'objet métier à binder à partir de sa clé.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Renvoie un objet métier ou Null si aucune instance ne correspond à la clé.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}

			Guid instanceId = (Guid)keys["InstanceId"];

			return PaieMainManager.DeclarationDUCSManager.GetDUCSByPK(instanceId);
		}

		/// <summary>
		/// Renvoie la liste des binding objects.
		/// </summary>
		/// <returns>Liste de binding objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<DUCSBindingObject> SelectObjects()
		{
			// Each base item is cast directly to DUCSBindingObject, so the base list must hold
			// only that type.
			return base.SelectObjects().ConvertAll<DUCSBindingObject>(item => (DUCSBindingObject)item);
		}

		/// <summary>
		/// Renvoie le binding object correspondant aux clés.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Binding object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public DUCSBindingObject Select(System.Collections.IDictionary keys)
		{
			return (DUCSBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion

}
