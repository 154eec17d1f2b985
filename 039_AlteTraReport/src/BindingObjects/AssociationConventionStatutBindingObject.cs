/*
 * Presents one association between a collective agreement and a conventional status to report
 * binding. Scalar properties read the bound IAssociationConventionStatut and fall back to "" or
 * Guid.Empty when nothing is bound. The two link properties wrap the linked agreement and status
 * in their own binding objects, and the label properties read Libelle from those wrappers. Lookup,
 * key matching and creation go through the global-information manager.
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
	[UbiDataBindingManagerType(typeof(AssociationConventionStatutBindingManager))]
	[UbiDataBindingFactoryName("IAssociationConventionStatut")]
	public sealed class AssociationConventionStatutBindingObject : PaieDataBindingObject
	{
		#region Constructor

		public AssociationConventionStatutBindingObject()
		{
		}

		#endregion

		/// <summary>
		/// Empty when there is no linked agreement; the link
		/// list is empty when the agreement reference is null.
		/// </summary>
		public string LabelConvention
		{
			// Each read builds a whole new link property through the ConventionCollective getter,
			// so the label follows the instance's current link rather than any cached value.
			get { return ConventionCollective.SingleItem?.Libelle ?? ""; }
		}

		/// <summary>
		/// The same behaviour as LabelConvention, applied to the status link.
		/// </summary>
		public string LabelStatut
		{
			get { return StatutConventionnel.SingleItem?.Libelle ?? ""; }
		}

        #region Properties

		public IAssociationConventionStatut AssociationConventionStatutInstance
		{
			get { return this.Transactable as IAssociationConventionStatut; }
		}

		public System.String CodeConventionCollective {
			// These codes are read-only here. There is no setter, so they cannot be changed
			// through this binding object.
			get { return AssociationConventionStatutInstance?.CodeConventionCollective ?? ""; }
		}

		public System.String CodeStatutConventionnel {
			get { return AssociationConventionStatutInstance?.CodeStatutConventionnel ?? ""; }
		}

		public System.Guid IdConventionCollective {
			get { return AssociationConventionStatutInstance?.IdConventionCollective ?? System.Guid.Empty; }
			// Setting needs a bound instance, otherwise the assignment throws
			// NullReferenceException. Nothing is cached here, so the ConventionCollective link
			// property simply rereads the instance on its next access.
			set { AssociationConventionStatutInstance.IdConventionCollective = value; }
		}

		public System.Guid IdStatutConventionnel {
			get { return AssociationConventionStatutInstance?.IdStatutConventionnel ?? System.Guid.Empty; }
			set { AssociationConventionStatutInstance.IdStatutConventionnel = value; }
		}

		/// <summary>
		/// This is the factory handed to the ConventionCollective link property. It binds a fresh
		/// ConventionCollectiveBindingObject to whatever that object's CreateObject returns.
		/// </summary>
		private AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject NewConventionCollective()
		{
			AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject res = new AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject();
			res.SetBusinessObject(res.CreateObject());
			return res;
		}
		public UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject> ConventionCollective
		{
			get
			{
			  // A new link property is built on every read, so items added to a previously
			  // returned list are not seen by later reads.
			  UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject> lp = new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject>(new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject>.NewDataBindingObject(NewConventionCollective));
			  // The list holds at most one item: the linked agreement if there is one. An unbound
			  // object also leaves the list empty, because the null-conditional makes this test
			  // false.
			  if( AssociationConventionStatutInstance?.ConventionCollective != null)
			  {
				// The wrapper is also new on each read, so two reads give distinct binding objects
				// over the same agreement.
				AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject bo = new AlteTra.Report.BindingObjects.ConventionCollectiveBindingObject();
				bo.SetBusinessObject(AssociationConventionStatutInstance?.ConventionCollective);
				lp.Add(bo);
			  }
			  return lp;
			}
		}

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
			  // Follows the same pattern as ConventionCollective: a fresh link property, filled
			  // with the linked status only when the instance has one.
			  UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject> lp = new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject>(new UbiDataBindingLinkProperty<AlteTra.Report.BindingObjects.StatutConventionnelBindingObject>.NewDataBindingObject(NewStatutConventionnel));
			  if( AssociationConventionStatutInstance?.StatutConventionnel != null)
			  {
				AlteTra.Report.BindingObjects.StatutConventionnelBindingObject bo = new AlteTra.Report.BindingObjects.StatutConventionnelBindingObject();
				bo.SetBusinessObject(AssociationConventionStatutInstance?.StatutConventionnel);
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
			return PaieMainManager.InfosGlobalesManager.GetAssociationConventionStatutByPK(instanceId);
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// The match is on InstanceId alone. A missing key gives false, and a present value
			// that is not a Guid throws on the cast.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		public override UbiTransactable CreateObject()
		{
			// Returns an unbound business object. The New... factories in these files pass such a
			// result to SetBusinessObject themselves.
			return PaieMainManager.InfosGlobalesManager.CreateAssociationConventionStatut();
		}

		#endregion

	}
}
