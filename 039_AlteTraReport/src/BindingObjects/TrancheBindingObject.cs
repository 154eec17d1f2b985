/*
 * Wraps an ITranche model object for data binding. Scalar properties forward reads and writes to
 * the attached instance, and a getter falls back to an empty string or false when no instance is
 * attached. VersionEnCours and Versions rebuild a list of TrancheVersionBindingObject on every
 * read, and Versions also receives NewVersions as its creation delegate. SelectObject and
 * CreateObject load or create tranches through PaieMainManager.PlanPaieManager.
 */
#pragma warning disable 1591
#region Ubiquis using directives

using System;
using System.Collections;
using System.Collections.Generic;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.IO;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Security;
using Valdera.Kernel.DataBinding;


#endregion

// ReSharper disable ConvertPropertyToExpressionBody
namespace AlteTra.Report.BindingObjects
{
    [Serializable]
    [UbiDataBindingManagerType(typeof(TrancheBindingManager))]
    [UbiDataBindingFactoryName("ITranche")]
    public  sealed class TrancheBindingObject: PaieDataBindingObject
    {
		
   		public TrancheBindingObject()
				: base()
		{
		}


		public ITranche TrancheInstance
		{
			get
			{
				return this.Transactable as ITranche;
			}
		}

		public string Code 
		{
			
			get
			{
				// Each string getter returns an empty string when no ITranche is attached. Each
				// setter writes straight to the instance, so a business object must be attached
				// before any value is assigned.
				return TrancheInstance?.Code ?? "";
			}
			set
			{
				TrancheInstance.Code = value;
			}
		}

		public string Libelle 
		{
			
			get
			{
				return TrancheInstance?.Libelle ?? "";
			}
			set
			{
				TrancheInstance.Libelle = value;
			}
		}

		public string Plancher 
		{
			
			get
			{
				return TrancheInstance?.Plancher ?? "";
			}
			set
			{
				TrancheInstance.Plancher = value;
			}
		}

		public string Plafond 
		{
			
			get
			{
				return TrancheInstance?.Plafond ?? "";
			}
			set
			{
				TrancheInstance.Plafond = value;
			}
		}

		public string RapportPlancher 
		{
			
			get
			{
				return TrancheInstance?.RapportPlancher ?? "";
			}
			set
			{
				TrancheInstance.RapportPlancher = value;
			}
		}

		public string RapportPlafond 
		{
			
			get
			{
				return TrancheInstance?.RapportPlafond ?? "";
			}
			set
			{
				TrancheInstance.RapportPlafond = value;
			}
		}

		public string RapportReference 
		{
			
			get
			{
				return TrancheInstance?.RapportReference ?? "";
			}
			set
			{
				TrancheInstance.RapportReference = value;
			}
		}

		public UbiDataBindingLinkProperty<TrancheVersionBindingObject> VersionEnCours 
		{
			
			get
			{
				// Yields zero or one item: the list is empty when there is no instance or no
				// current version, and otherwise holds one binding object wrapping that version. A
				// new list is built on every read.
				UbiDataBindingLinkProperty<TrancheVersionBindingObject> links = new UbiDataBindingLinkProperty<TrancheVersionBindingObject>();

				var instanceLink = TrancheInstance != null ? TrancheInstance.VersionEnCours: null;

				
				if (instanceLink != null)
				{
					var link = new TrancheVersionBindingObject();
					link.SetBusinessObject(instanceLink);
					links.Add(link);
				}


				return links;
			}

		}

		public bool EstFiscal 
		{
			
			get
			{
				// Without an instance this reads false, which looks the same as an attached
				// tranche whose flag is false.
				return TrancheInstance != null ? TrancheInstance.EstFiscal: false;
			}
			set
			{
				TrancheInstance.EstFiscal = value;
			}
		}



		

		/// <summary>
		/// Serves as the creation delegate for Versions. It makes a model version through the
		/// version binding object's own CreateObject, attaches it, and then sets IdTranche to this
		/// tranche's InstanceId so the new version refers to this tranche.
		/// </summary>
		public TrancheVersionBindingObject NewVersions()
		{
			var tbo = new TrancheVersionBindingObject();
			tbo.SetBusinessObject(tbo.CreateObject());
			tbo.IdTranche = InstanceId;
			return tbo;
		}

		public UbiDataBindingLinkProperty<TrancheVersionBindingObject> Versions 
		{
			
			get
			{
				// Unlike VersionEnCours, this list is given NewVersions as its creation delegate;
				// the existing versions are each wrapped below.
				UbiDataBindingLinkProperty<TrancheVersionBindingObject> links = new UbiDataBindingLinkProperty<TrancheVersionBindingObject>(new UbiDataBindingLinkProperty<TrancheVersionBindingObject>.NewDataBindingObject(NewVersions));

				var instanceLink = TrancheInstance != null ? TrancheInstance.Versions: null;
								

				if (instanceLink != null) 
				{
					foreach (var link in instanceLink)
					{
						var tbo =new TrancheVersionBindingObject();
						tbo.SetBusinessObject(link);
						links.Add(tbo);
					}
				}


				return links;
			}

		}


		public override UbiTransactable SelectObject(IDictionary keys)
        {
            if (!keys.Contains("InstanceId")) return null;
			else
			{
				var instanceId = (Guid)keys["InstanceId"];
            	return PaieMainManager.PlanPaieManager.GetTrancheByPK(instanceId);
			}
        }

        public override bool IsPrimaryKeyInValues(IDictionary values)
        {
			// Matches only when values holds an InstanceId equal to this object's own. For
			// example, with InstanceId g, an entry of g gives true, while a different Guid or a
			// missing key gives false.
			return values.Contains("InstanceId") && 
			        (Guid)values["InstanceId"] == InstanceId;
        }
		public override UbiTransactable CreateObject()
        {
            return PaieMainManager.PlanPaieManager.CreateTranche();
        }
    }
}
