/*
 * Query manager for SalarieDADSU binding objects that leaves anonymised employees out of results.
 * Both counting and row selection pass the caller's filter through FilterSuchThat, which adds a
 * condition on the linked employee's anonymisation flag, so page counts and returned rows use the
 * same condition. Rows are wrapped as SalarieDADSUBindingObject, and the typed SelectObjects and
 * Select methods cast the base results for object data sources.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Collections;

using AlteTra.Model.Salaries;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	public class SalarieDADSUBindingManager : PaieDataBindingManager
	{
		#region Constructors
		public SalarieDADSUBindingManager() : base()
		{
		}

		/// <summary>
		/// Attaches the given main manager at construction time; the parameterless constructor does
		/// not call SetMainManager.
		/// </summary>
		public SalarieDADSUBindingManager(UbiMainManager mainManager) : base()
		{
			SetMainManager(mainManager);
		}
		#endregion Constructors

		#region Overrides of UbiDataBindingManager

        public override int CountObjectsSuchThat(string suchThat)
        {
            return base.CountObjectsSuchThat(FilterSuchThat(suchThat));
        }

        protected override IEnumerable ExecuteSelect(string suchThat, string sortExpression, string distinctOn, int maximumRows, int startRowIndex)
        {
            return base.ExecuteSelect(FilterSuchThat(suchThat), sortExpression, distinctOn, maximumRows, startRowIndex);
        }

        /// <summary>
        /// Builds the property path from the model's property names (the SalarieDADSU salarie link,
        /// then the employee anonymisation property) and compares it to FALSE. With a null or empty
        /// filter, the result is only that condition. With a filter "A OR B", the result is that
        /// condition AND (A OR B); the parentheses stop the OR from bypassing the anonymisation
        /// test.
        /// </summary>
        private string FilterSuchThat(string suchThat)
        {
            SalarieDADSUModel salarieModel = PaieModel.Instance.DeclarationDADSUModel.SalarieDADSUModel;
            SalarieModel salarieSourceModel = PaieModel.Instance.SalariesModel.SalarieModel;
            string suchThatEstAnonymise = salarieModel.SalarieProperty.Name + "." + salarieSourceModel.EstAnonymiseProperty.Name + " = FALSE";
            if (string.IsNullOrEmpty(suchThat))
            {
                suchThat = suchThatEstAnonymise;
            }
            else
            {
                suchThat = suchThatEstAnonymise + " AND (" + suchThat + ")";
            }
            return suchThat;
        }

        /// <summary>
        /// Attaches the given business object to a new SalarieDADSUBindingObject.
        /// </summary>
        public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			var result = new SalarieDADSUBindingObject();
			result.SetBusinessObject(transactable);
			return result;
		}

		public override Type DataBindingObjectType { get { return typeof(SalarieDADSUBindingObject); } }
		#endregion


		#region UbiDataBindingObject implementation

		/// <summary>
		/// Uses the same key rule as the binding object: returns null without an InstanceId entry,
		/// and the entry must be a boxed Guid.
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId")) return null;
			Guid InstanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.DeclarationDADSUManager.GetSalarieDADSUByPK(InstanceId);
		}
		#endregion UbiDataBindingObject implementation

        #region Explicit Conversion
        /// <summary>
                /// Returns always a list.
                /// Returns an empty list if no items match.</summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalarieDADSUBindingObject> SelectObjects()
		{
			// Each item is cast to SalarieDADSUBindingObject, so an item of any other type makes
			// the cast throw. When the base result is empty, an empty list comes back.
			return base.SelectObjects().ConvertAll(
				delegate(UbiDataBindingObject item)
				{
					return (SalarieDADSUBindingObject)item;
				}
			);
		}

		/// <summary>
        /// Returns the first element matching.</summary>
        [DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalarieDADSUBindingObject Select(IDictionary keys)
		{
			return (SalarieDADSUBindingObject)base.Select(keys);
		}
		#endregion Explicit Conversion
	}
}
