using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using System.ComponentModel;
using Valdera.Kernel.DataBinding;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Main;

namespace AlteTra.Report.BindingObjects
{
	/// <summary>
	/// Classe gérant les objets de type <see cref="SalarieBindingObject"/>.
	/// </summary>
	/// <remarks><para>Cette classe implémente les méthodes magiques permettant de faire les sélections SELECT, INSERT, UPDATE 
	/// et DELETE pour les BindingObjects de type <see cref="SalarieBindingObject"/>.</para>
	/// <para>Ces méthodes définissent les méthodes à exposer ainsi que leurs signatures. Elles doivent obligatoirement
	/// être préfixées par un attribut de type System.ComponentModel.DataObjectMethod.</para>
	/// <para>Parmi les méthodes obligatoires exposées pour un BindingManager, on trouve : SelectObjects, SelectObject, InsertObject,
	/// UpdateObject et DeleteObject.</para>
	/// </remarks>
	/// 
	public class SalarieBindingManager : PersonneBindingManager
	{
		/// <summary>
		/// Constructeur de classe
		/// </summary>
		///
		public SalarieBindingManager()
			: base()
		{
		}

		/// <summary>
		/// Constructeur de classe
		/// </summary>
		///
		public SalarieBindingManager(UbiMainManager mainManager)
			: this()
		{
			SetMainManager(mainManager);
		}

		/// <summary>
		/// Key name under which a salarie identifier is looked up; the field is public and not
		/// readonly, so any caller can reassign it for every instance.
		/// </summary>
		public static string KeyIdSalarie = "IdSalarie";
		/// <summary>
		/// Retourne la sélection des salariés sortis.
		/// </summary>
		/// <returns>Un <see cref="UbiList&lt;T>"/> contenant les objets <see cref="T:ISalarie"/>.</returns>
		public UbiList<ISalarie> SelectSalariesSortis()
		{
			UbiList<ISalarie> list = PaieUbiList.Salaries.NewSalarieCollection();
			foreach (ISalarie salarie in PaieMainManager.SalariesManager.GetAllSalaries())
			{
				// A salarie counts as left only when SalariePoste carries an exit date; a salarie
				// whose SalariePoste is null makes this line throw rather than be skipped.
				if ((salarie.SalariePoste.DateSortie != null) && !salarie.EstAnonymise)
				{
					list.Add(salarie);
				}
			}
			return list;
		}

		/// <summary>
		/// Every query built by this manager passes through here, so anonymised salaries are
		/// excluded from both counts and selections.
		/// </summary>
		private string FilterSuchThat(string suchThat)
		{
			SalarieModel sm = PaieModel.Instance.SalariesModel.SalarieModel;

			// Null or empty criteria become the anonymisation test alone, so an unfiltered query
			// still excludes anonymised salaries.
			if (string.IsNullOrEmpty(suchThat))
			{
				suchThat = sm.EstAnonymiseProperty.Name + " = FALSE";
			}
			else
			{
				// The caller's criteria are wrapped in parentheses so that an OR inside them
				// cannot escape the anonymisation test; for "A OR B" the result is "<EstAnonymise>
				// = FALSE AND (A OR B)".
				suchThat = sm.EstAnonymiseProperty.Name + " = FALSE AND (" + suchThat + ")";
			}
			return suchThat;
		}

		/// <summary>
		/// Counts go through the same filter as ExecuteSelect, so a paged total matches the rows
		/// actually returned.
		/// </summary>
		public override int CountObjectsSuchThat(string suchThat)
		{
			return base.CountObjectsSuchThat(FilterSuchThat(suchThat));
		}

		protected override IEnumerable ExecuteSelect(string suchThat, string sortExpression, string distinctOn,
		                                             int maximumRows, int startRowIndex)
		{
			return base.ExecuteSelect(FilterSuchThat(suchThat), sortExpression, distinctOn, maximumRows, startRowIndex);
		}

		/// <summary>
		/// Retourne un nouveau objet de binding <see cref="SalarieBindingObject"/>.
		/// </summary>
		/// <param name="transactable">Le modèle transactable avec lequel on alimente le conteneur de binding.</param>
		/// <returns>Le nouveau conteneur de binding.</returns>
		public override UbiDataBindingObject NewBindingObject(UbiTransactable transactable)
		{
			UbiDataBindingObject bindingCont = new SalarieBindingObject();
			bindingCont.SetBusinessObject(transactable);
			return bindingCont;
		}

		/// <summary>
		/// Retourne le type d'objet attendu pour réaliser certaines opérations.
		/// </summary>
		public override Type DataBindingObjectType { get { return typeof(SalarieBindingObject); } }

		/// <summary>
		/// Retourne un objet recherché en fonction des paramètres fournis par un IDictionary
		/// </summary>
		/// <param name="keys">Le IDictionary contenant les paramètres de recherche (doit correspondre au contenu d'un <see cref="UbiPrimaryKeyInfo"/>).</param>
		/// <returns>L'objet métier récupéré.</returns>
		public override UbiTransactable SelectObject(IDictionary keys)
		{
			// Without an InstanceId key the lookup returns null instead of throwing; the value
			// under that key must be a boxed Guid or the cast fails.
			if (!keys.Contains("InstanceId")) return null;

			Guid instanceId = (Guid)keys["InstanceId"];
			return PaieMainManager.SalariesManager.GetSalarieByPK(instanceId);
		}

		/// <summary>
		/// Retourne une liste d'objets métier <see cref="SalarieBindingObject"/> contenant les objets sélectionnées avec les paramètres fournis.
		/// </summary>
		/// <returns>Le <see cref="List&lt;T>"/> contenant les <see cref="T:SalarieBindingObject"/> correspondant aux critères de sélection.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public List<SalarieBindingObject> SelectObjects()
		{
			// The cast succeeds only because NewBindingObject always builds a
			// SalarieBindingObject.
			return base.SelectObjects().ConvertAll<SalarieBindingObject>(delegate(PersonneBindingObject item)
			{
				return (SalarieBindingObject)item;
			});
		}

		/// <summary>
		/// Retourne un objet métier <see cref="SalarieBindingObject"/> contenant l'objet sélectionnée avec les paramètres fournis.
		/// </summary>
		/// <param name="keys">Le paramètre de sélection.</param>
		/// <returns>Le <see cref="SalarieBindingObject"/> correspondant aux critères de sélection.</returns>
		[DataObjectMethod(DataObjectMethodType.Select, true)]
		public SalarieBindingObject Select(IDictionary keys)
		{
			return (SalarieBindingObject)base.Select(keys);
		}
	}
}
