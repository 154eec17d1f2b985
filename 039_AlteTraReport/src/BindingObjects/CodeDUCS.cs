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

	#region Class CodeDUCSBindingObject

	/// <summary>
	/// Binding Object matérialisant un code DUCS d'une rubrique.
	/// </summary>
	[Serializable]
    [UbiDataBindingManagerType(typeof(CodeDUCSBindingManager))]	
	[UbiDataBindingFactoryName("ICodeDUCS")]
	public sealed class CodeDUCSBindingObject : PaieDataBindingObject
	{	
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public CodeDUCSBindingObject()
		{
		}

		#endregion

		#region Properties

		/// <summary>
		/// Accès à l'instance métier.
		/// </summary>
		public ICodeDUCS CodeDUCSInstance
		{
			get
			{
				// Null when no business object is attached or it does not implement ICodeDUCS.
				return base.Transactable as ICodeDUCS;
			}
		}

		public String Code
		{
			get
			{
				// Text properties return an empty string instead of null, for both a missing
				// instance and a null value, so report expressions need no null checks.
				return CodeDUCSInstance?.Code ?? "";
			}
			set
			{
				CodeDUCSInstance.Code = value;
			}
		}

		public String Libelle
		{
			get
			{
				return CodeDUCSInstance?.Libelle ?? "";
			}
			set
			{
				CodeDUCSInstance.Libelle = value;
			}
		}

		public Guid? IdFormatCodeDUCS
		{
			get
			{
				return CodeDUCSInstance == null ? default(Nullable<Guid>) : CodeDUCSInstance.IdFormatCodeDUCS;
			}
			set
			{
				CodeDUCSInstance.IdFormatCodeDUCS = value;
			}
		}

		public String CodeSubstitution
		{
			get
			{
				return CodeDUCSInstance?.CodeSubstitution ?? "";
			}
			set
			{
				CodeDUCSInstance.CodeSubstitution = value;
			}
		}

		public Boolean RubriquesMontantNul
		{
			get
			{
				// A missing instance reads as false, the same as an explicit false on the business
				// object.
				return CodeDUCSInstance == null ? false : CodeDUCSInstance.RubriquesMontantNul;
			}
			set
			{
				CodeDUCSInstance.RubriquesMontantNul = value;
			}
		}

		public String QualifiantSubstitution1
		{
			get
			{
				return CodeDUCSInstance?.QualifiantSubstitution1 ?? "";
			}
			set
			{
				CodeDUCSInstance.QualifiantSubstitution1 = value;
			}
		}

		public String QualifiantSubstitution2
		{
			get
			{
				return CodeDUCSInstance?.QualifiantSubstitution2 ?? "";
			}
			set
			{
				CodeDUCSInstance.QualifiantSubstitution2 = value;
			}
		}

		/// <summary>
		/// The factory links the new association to this code through IdCodeDUCS before returning
		/// it, so an added row already points at its parent.
		/// </summary>
		public AssociationOrganismeRubriqueBindingObject NewAssociationsOrganismeRubrique()
		{
			AssociationOrganismeRubriqueBindingObject bo = new AssociationOrganismeRubriqueBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			// InstanceId is read at call time; the new association takes whatever key this code
			// has at that moment.
			bo.IdCodeDUCS = InstanceId;
			return bo;
		}

		public UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject> AssociationsOrganismeRubrique
		{
			get
			{
				// A new link collection is built on every read, so edits to the returned list are
				// not kept between two reads of the property.
				UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject> value = new UbiDataBindingLinkProperty<AssociationOrganismeRubriqueBindingObject>(NewAssociationsOrganismeRubrique);
				
				// A missing instance or a null list gives an empty collection rather than null.
				UbiList<IAssociationOrganismeRubrique> items = CodeDUCSInstance == null ? null : CodeDUCSInstance.AssociationsOrganismeRubrique;
				if (items != null)
				{
					foreach (IAssociationOrganismeRubrique item in items)
					{
						AssociationOrganismeRubriqueBindingObject bo = new AssociationOrganismeRubriqueBindingObject();
						bo.SetBusinessObject(item);
						value.Add(bo);
					}
				}
				
				return value;
			}
		}

		/// <summary>
		/// Unlike the collection factories, this one sets no key on the created format; this object
		/// holds the reference through IdFormatCodeDUCS instead.
		/// </summary>
		private FormatCodeDUCSBindingObject NewFormatCodeDUCS()
		{
			FormatCodeDUCSBindingObject bo = new FormatCodeDUCSBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			return bo;
		}

		public UbiDataBindingLinkProperty<FormatCodeDUCSBindingObject> FormatCodeDUCS
		{
			get
			{
				// A single reference is exposed as a collection holding zero or one item, so it
				// binds like the list properties.
				UbiDataBindingLinkProperty<FormatCodeDUCSBindingObject> value = new UbiDataBindingLinkProperty<FormatCodeDUCSBindingObject>(NewFormatCodeDUCS);
				
				IFormatCodeDUCS item = CodeDUCSInstance == null ? null : CodeDUCSInstance.FormatCodeDUCS;
				if (item != null)
				{
					FormatCodeDUCSBindingObject bo = new FormatCodeDUCSBindingObject();
					bo.SetBusinessObject(item);
					value.Add(bo);
				}
				
				return value;
			}
		}

		public CodeDUCSChangementValeurBindingObject NewCodeDUCSChangementValeurs()
		{
			CodeDUCSChangementValeurBindingObject bo = new CodeDUCSChangementValeurBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			bo.IdCodeDUCS = InstanceId;
			return bo;
		}

		public UbiDataBindingLinkProperty<CodeDUCSChangementValeurBindingObject> CodeDUCSChangementValeurs
		{
			get
			{
				UbiDataBindingLinkProperty<CodeDUCSChangementValeurBindingObject> value = new UbiDataBindingLinkProperty<CodeDUCSChangementValeurBindingObject>(NewCodeDUCSChangementValeurs);
				
				UbiList<ICodeDUCSChangementValeur> items = CodeDUCSInstance == null ? null : CodeDUCSInstance.CodeDUCSChangementValeurs;
				if (items != null)
				{
					foreach (ICodeDUCSChangementValeur item in items)
					{
						CodeDUCSChangementValeurBindingObject bo = new CodeDUCSChangementValeurBindingObject();
						bo.SetBusinessObject(item);
						value.Add(bo);
					}
				}
				
				return value;
			}
		}

		/// <summary>
		/// Created rubriques get this code's key in IdCodeDUCS, the same way as the associations
		/// and value changes.
		/// </summary>
		public RubriqueBindingObject NewRubriques()
		{
			RubriqueBindingObject bo = new RubriqueBindingObject();
			bo.SetBusinessObject(bo.CreateObject());
			bo.IdCodeDUCS = InstanceId;
			return bo;
		}

		public UbiDataBindingLinkProperty<RubriqueBindingObject> Rubriques
		{
			get
			{
				UbiDataBindingLinkProperty<RubriqueBindingObject> value = new UbiDataBindingLinkProperty<RubriqueBindingObject>(NewRubriques);
				
				// Rubriques come from the pay plan model, not from the declaration model.
				UbiList<AlteTra.Model.PlanPaie.IRubrique> items = CodeDUCSInstance == null ? null : CodeDUCSInstance.Rubriques;
				if (items != null)
				{
					foreach (AlteTra.Model.PlanPaie.IRubrique item in items)
					{
						RubriqueBindingObject bo = new RubriqueBindingObject();
						bo.SetBusinessObject(item);
						value.Add(bo);
					}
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

			// The lookup goes through the declaration manager by primary key; null is returned
			// when no code matches.
			return PaieMainManager.DeclarationDUCSManager.GetCodeDUCSByPK(instanceId);
		}

		/// <summary>
		/// Indique si la clé primaire est dans les valeurs paramètres.
		/// </summary>
		/// <param name="values">Liste de valeurs.</param>
		/// <returns>Renvoie un booléen.</returns>
		public override bool IsPrimaryKeyInValues(System.Collections.IDictionary values)
		{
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
			return PaieMainManager.DeclarationDUCSManager.CreateCodeDUCS();
		}

		#endregion

	}

	#endregion

	#region Class CodeDUCSBindingManager

	/// <summary>
	/// Manage CodeDUCSBindingObject.
	/// </summary>
	public class CodeDUCSBindingManager : PaieDataBindingManager
	{
		#region Constructor

		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public CodeDUCSBindingManager()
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
			UbiDataBindingObject bindingObject = new CodeDUCSBindingObject();
			bindingObject.SetBusinessObject(transactable);
			return bindingObject;
		}

		/// <summary>
		/// Declaring type of binding object.
		/// </summary>
		public override System.Type DataBindingObjectType
		{
			get { return typeof(CodeDUCSBindingObject); }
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

			return PaieMainManager.DeclarationDUCSManager.GetCodeDUCSByPK(instanceId);
		}

		/// <summary>
		/// Renvoie la liste des binding objects.
		/// </summary>
		/// <returns>Liste de binding objects.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<CodeDUCSBindingObject> SelectObjects()
		{
			return base.SelectObjects().ConvertAll<CodeDUCSBindingObject>(item => (CodeDUCSBindingObject)item);
		}

		/// <summary>
		/// Renvoie le binding object correspondant aux clés.
		/// </summary>
		/// <param name="keys">Liste de valeurs clés.</param>
		/// <returns>Binding object.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public CodeDUCSBindingObject Select(System.Collections.IDictionary keys)
		{
			return (CodeDUCSBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion

}
