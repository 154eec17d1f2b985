/*
 * Lists employee contracts with external bodies (ISalarieContratExterne) for data binding. Every
 * count and select goes through FilterSuchThat, which adds a clause excluding anonymised
 * employees. Because of that, those rows never reach bound controls through these paths. A
 * separate helper starts from a contract event and collects the employee's contracts that resolve
 * to an existing dossier social contract.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DataBinding;

using AlteTra.Model.Main;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;

namespace AlteTra.Report.BindingObjects
{
	public class SalarieContratExterneBindingManager : ContratExterneBindingManager
	{
		#region constructors
		public SalarieContratExterneBindingManager()
			: base()
		{
			
		}

		/// <summary>
		/// Unlike the parameterless constructor, this one attaches the given main manager before
		/// use.
		/// </summary>
		public SalarieContratExterneBindingManager(UbiMainManager mainManager)
		{ 
			SetMainManager(mainManager);
		}
		#endregion constructors


		#region workers

		/// <summary>
		/// Uses the same filter as ExecuteSelect, so a paged grid's total matches the rows it can
		/// actually fetch.
		/// </summary>
		public override int CountObjectsSuchThat(String suchThat)
		{
			String filtre = FilterSuchThat(suchThat);

			return base.CountObjectsSuchThat(filtre);
		}

		/// <summary>
		/// The caller's filter is wrapped before reaching the base select; sorting, distinct and
		/// paging arguments pass through unchanged.
		/// </summary>
		protected override IEnumerable ExecuteSelect(String suchThat, String sortExpression, String distinctOn, int maximumRows, int startRowIndex)
		{
			string filtre = FilterSuchThat(suchThat);

			return base.ExecuteSelect(filtre, sortExpression, distinctOn, maximumRows, startRowIndex);
		}

		/// <summary>
		/// Builds "&lt;salarie property&gt;.&lt;anonymised property&gt; = FALSE" from model
		/// property names. An empty or null filter gives just that clause; a filter "A OR B" gives
		/// "&lt;clause&gt; AND (A OR B)", where the parentheses keep the OR from escaping the AND.
		/// </summary>
		private string FilterSuchThat(string suchThat)
		{
			// Récupérer les salariés non anonymisés
			SalarieContratExterneModel salarieContratExterneModel = PaieModel.Instance.LienPaieExterneModel.SalarieContratExterneModel;
			SalarieModel salarieModel = PaieModel.Instance.SalariesModel.SalarieModel;
			string nonAnonymise = salarieContratExterneModel.SalarieProperty.Name + "." + salarieModel.EstAnonymiseProperty.Name + " = FALSE";
			if (String.IsNullOrEmpty(suchThat))
			{
				suchThat = nonAnonymise;
			}
			else
			{
				suchThat = nonAnonymise + " AND (" + suchThat + ")";
			}
			return suchThat;
		}

		/// <summary>
		/// Only acts on ContratExterneEvenementBindingObject items. It takes the event's contract,
		/// which must be an ISalarieContratExterne or the cast throws. It then scans all contracts
		/// of that contract's employee and keeps those whose IDContrat names an existing dossier
		/// social contract. Null, not an empty list, means nothing matched.
		/// </summary>
		public UbiList<ISalarieContratExterne> SelectSalarieContratExterne(UbiDataBindingObject item)
		{
			if (item is ContratExterneEvenementBindingObject)
			{
				IContratExterneEvenement contractExterne = (IContratExterneEvenement)item.Transactable;
				var salarieContratExterne = (ISalarieContratExterne)(contractExterne != null ? contractExterne.ContratExterne : null);

				if (salarieContratExterne != null)
				{
					var salarieContrats = new UbiList<ISalarieContratExterne>();

					foreach (ISalarieContratExterne sce in salarieContratExterne.Salarie.SalarieContratExternes)
					{
						// new Guid throws when IDContrat is null or not in a Guid format, which
						// aborts the whole scan.
						Guid idContrat = new Guid(sce.IDContrat);
						IDossierContratSocial dossierContratSocial = salarieContratExterne.MainManager.DossierManager.GetDossierContratSocialByPK(idContrat);
						if (dossierContratSocial != null)
						{
							salarieContrats.Add(sce);
						}
					}
					if (salarieContrats.Count > 0)
					{
						return salarieContrats;
					}
				}
			}
			return null;
		}

public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject dataBinding = new SalarieContratExterneBindingObject();
			dataBinding.SetBusinessObject(transactable);
			return dataBinding;
		}
		public override Type DataBindingObjectType
		{
			get
			{
				return typeof(SalarieContratExterneBindingObject);
			}
		}
		/// <summary>
		/// SELECT 
		/// </summary>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			if (!keys.Contains("InstanceId"))
				return null;
			var instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.LienPaieExterneManager.GetSalarieContratExterneByPK(instanceId);
		}
		#endregion workers

		#region Methodes de l'interface
/// <summary>
/// Sélectionne la liste des objets. Méthode identique à SelectList
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new List<SalarieContratExterneBindingObject> SelectObjects()
		{
			// The delegate takes ContratExterneBindingObject because that is the element type of
			// the base list; each item is cast down.
			return base.SelectObjects().ConvertAll<SalarieContratExterneBindingObject>(delegate(ContratExterneBindingObject item) { return (SalarieContratExterneBindingObject) item; });
		}
		/// <summary>
/// Sélectionne un objet à partir de sa clé
/// </summary>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public new SalarieContratExterneBindingObject Select(IDictionary keys)
		{
			return(SalarieContratExterneBindingObject) base.Select(keys);
		}
		#endregion
	}
}
