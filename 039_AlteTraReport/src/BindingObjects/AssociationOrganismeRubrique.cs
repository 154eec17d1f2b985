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

	#region Class AssociationOrganismeRubriqueBindingObject

	/// <summary>
	/// Binding Object matérialisant un lien entre une rubrique et un Organisme DUCS.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerType(typeof(AssociationOrganismeRubriqueBindingManager))]	
	[UbiDataBindingFactoryName("IAssociationOrganismeRubrique")]
	public partial class AssociationOrganismeRubriqueBindingObject : PaieDataBindingObject
	{	
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public AssociationOrganismeRubriqueBindingObject()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Accès à l'instance métier.
		/// </summary>
		public IAssociationOrganismeRubrique AssociationOrganismeRubriqueInstance
		{
			get
			{
				// The "as" cast yields null when no business object is set or it is of another
				// type, so every getter below tests this property before reading.
				return base.Transactable as IAssociationOrganismeRubrique;
			}
		}

		[Description("Ordre")]
		public Int32 Ordre
		{
			get
			{
				// Reads fall back to 0 when no business object is attached, so a report row still
				// renders with an empty binding object.
				return AssociationOrganismeRubriqueInstance == null ? 0 : AssociationOrganismeRubriqueInstance.Ordre;
			}
			set
			{
				AssociationOrganismeRubriqueInstance.Ordre = value;
			}
		}

		[Description("IdRubrique")]
		public Guid? IdRubrique
		{
			get
			{
				// An unattached binding object reports no rubrique rather than Guid.Empty, so the
				// link stays distinguishable from a real key.
				return AssociationOrganismeRubriqueInstance == null ? default(Nullable<Guid>) : AssociationOrganismeRubriqueInstance.IdRubrique;
			}
			set
			{
				AssociationOrganismeRubriqueInstance.IdRubrique = value;
			}
		}

		[Description("IdCodeDUCS")]
		public Guid? IdCodeDUCS
		{
			get
			{
				// Null here means either no business object or no code attached; callers cannot
				// tell the two apart from this value.
				return AssociationOrganismeRubriqueInstance == null ? default(Nullable<Guid>) : AssociationOrganismeRubriqueInstance.IdCodeDUCS;
			}
			set
			{
				AssociationOrganismeRubriqueInstance.IdCodeDUCS = value;
			}
		}

		[Description("IdOrganisme")]
		public Guid? IdOrganisme
		{
			get
			{
				// Same fallback as the other identifiers: null when no business object is
				// attached.
				return AssociationOrganismeRubriqueInstance == null ? default(Nullable<Guid>) : AssociationOrganismeRubriqueInstance.IdOrganisme;
			}
			set
			{
				AssociationOrganismeRubriqueInstance.IdOrganisme = value;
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
            // Without the "InstanceId" key there is nothing to look up, so the data source gets
            // null instead of an exception.
            if (!values.Contains("InstanceId"))
            {
                return null;
            }

            // The key value is unboxed directly; it must be a Guid, or the cast throws
            // InvalidCastException.
            Guid instanceId = (Guid)values["InstanceId"];

            return PaieMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueByPK(instanceId);
        }

		/// <summary>
		/// Indique si la clé primaire est dans les valeurs paramètres.
		/// </summary>
		/// <param name="values">Liste de valeurs.</param>
		/// <returns>Renvoie un booléen.</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
			// The key is only compared when present, so a dictionary without "InstanceId" never
			// matches this object.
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
			// The new business object comes from the declaration manager, so it is created in the
			// same model as the lookups above.
			return PaieMainManager.DeclarationDUCSManager.CreateAssociationOrganismeRubrique();
		}

		#endregion

	}

	#endregion

	#region Class AssociationOrganismeRubriqueBindingManager

	/// <summary>
	/// Manage AssociationOrganismeRubriqueBindingObject.
	/// </summary>
	public class AssociationOrganismeRubriqueBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public AssociationOrganismeRubriqueBindingManager()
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
			// The business object is attached right after construction; until then every getter
			// returns its default value.
			UbiDataBindingObject bindingObject = new AssociationOrganismeRubriqueBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Declaring type of binding object.
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(AssociationOrganismeRubriqueBindingObject); }
		}

		/// <summary>
		/// Renvoie l'objet métier à binder à partir de sa clé.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Renvoie un objet métier ou Null si aucune instance ne correspond à la clé.</returns>
		public override UbiTransactable SelectObject(System.Collections.IDictionary keys)
		{
			// The manager applies the same key rule as the binding object: no "InstanceId" entry
			// gives null.
			if (!keys.Contains("InstanceId"))
			{
				return null;
			}

			Guid instanceId = (Guid)keys["InstanceId"];

			// Both this manager and the binding object resolve the key through the same manager
			// call, so they return the same instance for a given key.
			return PaieMainManager.DeclarationDUCSManager.GetAssociationOrganismeRubriqueByPK(instanceId);
		}

		/// <summary>
		/// Renvoie la liste des binding objects.
		/// </summary>
		/// <returns>Liste de binding objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<AssociationOrganismeRubriqueBindingObject> SelectObjects()
		{
			// Each item from the base list is cast directly; an item of another binding type would
			// throw here.
			return base.SelectObjects().ConvertAll<AssociationOrganismeRubriqueBindingObject>(item => (AssociationOrganismeRubriqueBindingObject)item);
		}

		/// <summary>
		/// Renvoie le binding object correspondant aux clés.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Binding object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public AssociationOrganismeRubriqueBindingObject Select(System.Collections.IDictionary keys)
		{
			// The result is null when the base lookup finds nothing; the cast keeps null as null.
			return (AssociationOrganismeRubriqueBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion

}
