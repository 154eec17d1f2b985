/*
 * Makes payroll variable themes bindable. ThemeVariableBindingObject wraps an IThemeVariable and
 * exposes its code, label, groups and theme-group associations as link lists.
 * ThemeVariableBindingManager creates such wrappers and looks themes up by InstanceId through
 * PlanPaieManager. Both types resolve the "InstanceId" key the same way, and new themes come from
 * PlanPaieManager.CreateThemeVariable.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	#region Binding object

	[Serializable]
	[UbiDataBindingManagerType(typeof(ThemeVariableBindingManager))]
	[UbiDataBindingFactoryNameAttribute(@"IThemeVariable")]
	public sealed class ThemeVariableBindingObject : PaieDataBindingObject
	{
		#region Constructors

		public ThemeVariableBindingObject()
		{}

		#endregion

		#region Binding Settings

		/// <summary>
		/// Editing is always allowed for themes.
		/// </summary>
		public override bool IsEditCommandValid => true;

		#endregion

		#region UbiDataBindingObject

		/// <summary>
		/// Null when the bound transactable is missing or is not an IThemeVariable; getters then
		/// return "" or empty lists, but setters need it to be set.
		/// </summary>
		public IThemeVariable ThemeVariableInstance => Transactable as IThemeVariable;

		#endregion		

		#region Properties

		public string Code
		{
			get { return ThemeVariableInstance?.Code ?? ""; }
			set { ThemeVariableInstance.Code = value; }
		}

		public string Libelle
		{
			get { return ThemeVariableInstance?.Libelle ?? ""; }
			set { ThemeVariableInstance.Libelle = value; }
		}

		/// <summary>
		/// Builds a new list on each read, wrapping every group of the theme in its own
		/// GroupeVariableBindingObject, and stays empty when no theme is bound.
		/// </summary>
		public  UbiDataBindingLinkProperty<GroupeVariableBindingObject> Groupes 
		{
			get
			{
				UbiDataBindingLinkProperty<GroupeVariableBindingObject> newDataBindingObjectList = new UbiDataBindingLinkProperty<GroupeVariableBindingObject>();
				UbiList<IGroupeVariable> modelDataObjectList = ThemeVariableInstance?.Groupes;
				if (modelDataObjectList != null)
				{
					foreach (IGroupeVariable modelDataObject in modelDataObjectList)
					{
						GroupeVariableBindingObject newDataBindingObject = new GroupeVariableBindingObject();	
						newDataBindingObject.SetBusinessObject(modelDataObject);	
						newDataBindingObjectList.Add(newDataBindingObject);
					}
				}
				return newDataBindingObjectList;
			}
		}

		#endregion

		#region Relational Functions

		#region Children functions

		
		/// <summary>
		/// Creates a new association through the association binding object's own CreateObject and
		/// binds to it. It then sets IdThemeVariable to this theme's InstanceId so that the new
		/// association refers to this theme.
		/// </summary>
		public AssociationThemeGroupeBindingObject NewAssociationsThemeGroupe()
		{
			AssociationThemeGroupeBindingObject newDataBindingObject = new AssociationThemeGroupeBindingObject();
			newDataBindingObject.SetBusinessObject(newDataBindingObject.CreateObject());
			newDataBindingObject.IdThemeVariable = InstanceId;
			return newDataBindingObject;
		}

		public  UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject> AssociationsThemeGroupe 
		{
			get
			{
				// NewAssociationsThemeGroupe is passed to the link list constructor; the list is
				// rebuilt from the model's associations on every read.
				UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject> newDataBindingObjectList = new UbiDataBindingLinkProperty<AssociationThemeGroupeBindingObject>(NewAssociationsThemeGroupe);
				UbiList<IAssociationThemeGroupe> modelDataObjectList = ThemeVariableInstance?.AssociationsThemeGroupe;
				if (modelDataObjectList != null)
				{
					foreach (IAssociationThemeGroupe modelDataObject in modelDataObjectList)
					{
						AssociationThemeGroupeBindingObject newDataBindingObject = new AssociationThemeGroupeBindingObject();	
						newDataBindingObject.SetBusinessObject(modelDataObject);	
						newDataBindingObjectList.Add(newDataBindingObject);
					}
				}
				return newDataBindingObjectList;
			}
		}

		#endregion

		#endregion

		#region IUbiPrimaryKeyId implementation

		/// <summary>
		/// Same lookup as ThemeVariableBindingManager.SelectObject: null without an "InstanceId"
		/// key, otherwise GetThemeVariableByPK on the Guid it holds.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains(@"InstanceId"))
				return null;
			Guid instanceId = (Guid)keys[@"InstanceId"] ;
			return PaieMainManager.PlanPaieManager.GetThemeVariableByPK(instanceId);
		}


		/// <summary>
		/// True only when the values contain "InstanceId" and it equals this theme's InstanceId;
		/// &amp;&amp; skips the cast when the key is absent, and a non-Guid value makes the cast
		/// throw.
		/// </summary>
		public override bool IsPrimaryKeyInValues(IDictionary values)
		{
			return values.Contains(@"InstanceId") && (Guid)values[@"InstanceId"] == InstanceId;
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.PlanPaieManager.CreateThemeVariable();
		}
		#endregion
		
	}

	#endregion

	#region Binding manager

	public class ThemeVariableBindingManager : PaieDataBindingManager
	{
		#region NewBindingObject

		public ThemeVariableBindingManager()
		{
		}

		/// <summary>
		/// Returns a new ThemeVariableBindingObject bound to the given transactable, typed as the
		/// base class.
		/// </summary>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bo =
				new ThemeVariableBindingObject()
				;
			bo.SetBusinessObject(transactable);
			return bo ;
		}

		public override Type DataBindingObjectType
		{
			get { return typeof(ThemeVariableBindingObject); }
		}

		#endregion

		#region DataBindingManager - SELECT

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains(@"InstanceId"))
				return null;
			Guid instanceId = (Guid)keys[@"InstanceId"] ;
			return PaieMainManager.PlanPaieManager.GetThemeVariableByPK(instanceId);
		}
		#endregion
				
		#region 1/x DataBinding SELECT queries

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public  List<ThemeVariableBindingObject> SelectObjects()
		{
			// Casts each item from the base query, so any item of another type makes the
			// conversion throw.
			return base.SelectObjects().ConvertAll(item => (ThemeVariableBindingObject)item);
		}

		[System.ComponentModel.DataObjectMethod(System.ComponentModel.DataObjectMethodType.Select, true)]
		public  ThemeVariableBindingObject Select(IDictionary keys)
		{
			return (ThemeVariableBindingObject)base.Select(keys);
		}

		#endregion
	}

	#endregion
}
