/*
 * Binds one association between a conventional status and a payroll item (Rubrique) for reports.
 * Its two Guid properties read and write the foreign keys on the bound IAssociationStatutRubrique,
 * returning Guid.Empty when nothing is bound. Its two link properties wrap the linked objects in
 * their own binding types. The base overrides resolve, match and create records through the
 * global-information manager.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Meta;
using Valdera.Kernel;
using Valdera.Kernel.Domains;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Report.BindingObjects
{
	[Serializable]
	[UbiDataBindingManagerType(typeof(AssociationStatutRubriqueBindingManager))]
	[UbiDataBindingFactoryName("IAssociationStatutRubrique")]
	public sealed class AssociationStatutRubriqueBindingObject : PaieDataBindingObject
	{
		#region Constructor

		public AssociationStatutRubriqueBindingObject()
		{
		}

		#endregion

        #region Properties

		public IAssociationStatutRubrique AssociationStatutRubriqueInstance
		{
			get { return this.Transactable as IAssociationStatutRubrique; }
		}

		public System.Guid IdStatutConventionnel {
			get { return AssociationStatutRubriqueInstance?.IdStatutConventionnel ?? System.Guid.Empty; }
			// Writes need a bound instance. Without one, AssociationStatutRubriqueInstance is null
			// and the setter throws NullReferenceException.
			set { AssociationStatutRubriqueInstance.IdStatutConventionnel = value; }
		}

		public System.Guid IdRubrique {
			get { return AssociationStatutRubriqueInstance?.IdRubrique ?? System.Guid.Empty; }
			set { AssociationStatutRubriqueInstance.IdRubrique = value; }
		}

		/// <summary>
		/// This factory is given to the StatutConventionnel link property. It creates a status
		/// business object and binds a new wrapper to it.
		/// </summary>
		private AlteTra.Report.BindingObjects.StatutConventionnelBindingObject NewStatutConventionnel()
		{
			AlteTra.Report.BindingObjects.StatutConventionnelBindingObject res = new AlteTra.Report.BindingObjects.StatutConventionnelBindingObject();
			res.SetBusinessObject(res.CreateObject());
			return res;
		}
		public UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject> StatutConventionnel
		{
			get
			{
			  // Built anew on each read, so the list never carries state from an earlier access.
			  UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject> lp = new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject>(new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject>.NewDataBindingObject(NewStatutConventionnel));
			  // The linked status is added only when it exists. With no status, or no bound
			  // instance, the list is returned empty.
			  if( AssociationStatutRubriqueInstance?.StatutConventionnel != null)
			  {
				AlteTra.Report.BindingObjects.StatutConventionnelBindingObject bo = new AlteTra.Report.BindingObjects.StatutConventionnelBindingObject();
				bo.SetBusinessObject(AssociationStatutRubriqueInstance?.StatutConventionnel);
				lp.Add(bo);
			  }
			  return lp;
			}
		}

		/// <summary>
		/// This factory is given to the Rubrique link property. It binds a new
		/// RubriqueBindingObject to what that object's CreateObject returns.
		/// </summary>
		private AlteTra.Report.BindingObjects.RubriqueBindingObject NewRubrique()
		{
			AlteTra.Report.BindingObjects.RubriqueBindingObject res = new AlteTra.Report.BindingObjects.RubriqueBindingObject();
			res.SetBusinessObject(res.CreateObject());
			return res;
		}
		public UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.RubriqueBindingObject> Rubrique
		{
			get
			{
			  // The same one-item-at-most construction as StatutConventionnel, applied to the
			  // linked Rubrique.
			  UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.RubriqueBindingObject> lp = new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.RubriqueBindingObject>(new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.RubriqueBindingObject>.NewDataBindingObject(NewRubrique));
			  if( AssociationStatutRubriqueInstance?.Rubrique != null)
			  {
				AlteTra.Report.BindingObjects.RubriqueBindingObject bo = new AlteTra.Report.BindingObjects.RubriqueBindingObject();
				bo.SetBusinessObject(AssociationStatutRubriqueInstance?.Rubrique);
				lp.Add(bo);
			  }
			  return lp;
			}
		}

		#endregion

		#region base override

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetAssociationStatutRubriqueByPK(instanceId);
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// Returns false if "InstanceId" is absent. Otherwise the value is unboxed as a Guid
			// and compared with this object's InstanceId.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		public override UbiTransactable CreateObject()
		{
			// The new association comes back unbound. Callers wrap it with SetBusinessObject, as
			// the New... factories in these files do.
			return PaieMainManager.InfosGlobalesManager.CreateAssociationStatutRubrique();
		}

		#endregion

	}
}
