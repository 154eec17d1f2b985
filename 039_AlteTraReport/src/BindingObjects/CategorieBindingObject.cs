/*
 * Exposes one Categorie business object to report binding through the bound ICategorie. String
 * properties fall back to "", Desactive to false, and the nullable Type and
 * DureeMensuelleDeTravail to null when nothing is bound. TypeLocalizedLabel turns Type into a
 * display label through the enum domain. The base overrides fetch, match and create categories
 * through the global-information manager.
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
	[UbiDataBindingManagerType(typeof(CategorieBindingManager))]
	[UbiDataBindingFactoryName("ICategorie")]
	public sealed class CategorieBindingObject : PaieDataBindingObject
	{
		#region Constructor

		public CategorieBindingObject()
		{
		}

		#endregion

        #region Properties

		public ICategorie CategorieInstance
		{
			get { return this.Transactable as ICategorie; }
		}

		public System.String Code {
			get { return CategorieInstance?.Code ?? ""; }
			// Every setter in this class needs a bound ICategorie. With none, the assignment
			// throws NullReferenceException.
			set { CategorieInstance.Code = value; }
		}

		public System.String Libelle {
			get { return CategorieInstance?.Libelle ?? ""; }
			set { CategorieInstance.Libelle = value; }
		}

		public System.Nullable<AlteTra.Model.InfosGlobales.TypeStatutConventionnelEnum> Type {
			// No default is applied here, so an unbound object and a category without a type both
			// read as null.
			get { return CategorieInstance?.Type; }
			set { CategorieInstance.Type = value; }
		}

		/// <summary>Libellé du Type</summary>
		/// <value>AlteTra.Model.InfosGlobales.TypeStatutConventionnelEnum</value>
		public string TypeLocalizedLabel
		{
		  // The label is recomputed from Type on each read. Changing Type is therefore reflected
		  // at once, with nothing to keep in sync.
		  get { return UbiCSharpEnum.Domain.GetEnumLabel(this.Type); }
		}

		public System.String StatutConventionnel {
			get { return CategorieInstance?.StatutConventionnel ?? ""; }
			set { CategorieInstance.StatutConventionnel = value; }
		}

		public System.String StatutCategoriel {
			get { return CategorieInstance?.StatutCategoriel ?? ""; }
			set { CategorieInstance.StatutCategoriel = value; }
		}

		public System.Nullable<System.Decimal> DureeMensuelleDeTravail {
			get { return CategorieInstance?.DureeMensuelleDeTravail; }
			set { CategorieInstance.DureeMensuelleDeTravail = value; }
		}

		public System.String Unite {
			get { return CategorieInstance?.Unite ?? ""; }
			set { CategorieInstance.Unite = value; }
		}

		public System.Boolean Desactive {
			// An unbound object reads as not deactivated (false).
			get { return CategorieInstance?.Desactive ?? false; }
			set { CategorieInstance.Desactive = value; }
		}

		#endregion

		#region base override

		public override UbiTransactable SelectObject(IDictionary keys)
		{
			System.Guid instanceId;
			if(!keys.Contains("InstanceId")) return null;
			instanceId = (System.Guid)keys["InstanceId"];
			return PaieMainManager.InfosGlobalesManager.GetCategorieByPK(instanceId);
		}

		public override System.Boolean IsPrimaryKeyInValues(IDictionary values)
		{
			// Returns true only for a present "InstanceId" equal to this InstanceId. A non-Guid
			// value makes the cast throw rather than return false.
			return ( values.Contains("InstanceId") && ((System.Guid)values["InstanceId"])== this.InstanceId );
		}

		public override UbiTransactable CreateObject()
		{
			return PaieMainManager.InfosGlobalesManager.CreateCategorie();
		}

		#endregion

	}
}
