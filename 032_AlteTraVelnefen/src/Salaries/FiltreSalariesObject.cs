/*
 * Decides which employees an employee filter keeps and builds a short text about it. The filter
 * has five criteria: employee, establishment, department, service and conventional status. Each
 * criterion is either "all" (a Tous flag) or restricted to the selection rows stored in
 * FiltreSalariesSelections. GetSalaries walks every employee and checks each restricted criterion
 * through EstSelectionne, which looks up a selection by its secondary key. GetDescriptif counts
 * the selection rows per restricted criterion.
 */
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.Salaries
{
	[Serializable()]
	public sealed partial class FiltreSalariesObject : AlteTra.Velnefen.Main.PaieObject, IFiltreSalaries
	{
		/// <summary>
		/// Looks up this filter's selection through the secondary key, whose parts are given in
		/// order: filter id, criterion type, chosen id. The callers treat a null result as not
		/// selected.
		/// </summary>
		public IFiltreSalariesSelection GetFromFiltreSalariesSelections(FiltreSalariesSelectionEnum typeCritere, Guid idCritere)
		{
			UbiIndex index = World.SalariesModel.FiltreSalariesSelectionModel.SecondaryKey;
			return (IFiltreSalariesSelection)index.GetFirstThat(MainManagerObject, InstanceId, typeCritere, idCritere);
		}


		[Serializable()]
		public new sealed partial class Factory : FiltreSalariesModel
		{
			internal Factory(AlteTra.Model.Main.PaieModel model) : base(model, typeof(FiltreSalariesObject), "IFiltreSalaries")
			{
				this.Context = new FactoryContext(this);
			}

			public override Valdera.Kernel.Meta.UbiBaseObject NewInstance(Valdera.Kernel.Meta.UbiMainManager mainManager)
			{
				return new FiltreSalariesObject(this, mainManager);
			}

			public new sealed partial class FactoryContext : AlteTra.Velnefen.Main.PaieObject.Factory.FactoryContext
			{
				internal FactoryContext(FiltreSalariesModel model) : base(model)
				{
				}
			}
		}

		private FiltreSalariesObject(FiltreSalariesModel model, Valdera.Kernel.Meta.UbiMainManager mainManager) : base(model, mainManager)
		{
		}

		public bool Actif
		{
			get { return this.BooleanPropertyValue(this.Model.ActifProperty); }
			set { this.SetBooleanPropertyValue(this.Model.ActifProperty, value); }
		}

		public bool TousEtablissements
		{
			get { return this.BooleanPropertyValue(this.Model.TousEtablissementsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousEtablissementsProperty, value); }
		}

		public bool TousDepartements
		{
			get { return this.BooleanPropertyValue(this.Model.TousDepartementsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousDepartementsProperty, value); }
		}

		public bool TousServices
		{
			get { return this.BooleanPropertyValue(this.Model.TousServicesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousServicesProperty, value); }
		}

		public bool TousStatuts
		{
			get { return this.BooleanPropertyValue(this.Model.TousStatutsProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousStatutsProperty, value); }
		}

		public bool TousSalaries
		{
			get { return this.BooleanPropertyValue(this.Model.TousSalariesProperty); }
			set { this.SetBooleanPropertyValue(this.Model.TousSalariesProperty, value); }
		}

		public string Code
		{
			get { return this.StringPropertyValue(this.Model.CodeProperty); }
			set { this.SetStringPropertyValue(this.Model.CodeProperty, value); }
		}

		public UbiList<IFiltreSalariesSelection> FiltreSalariesSelections
		{
			get { return (UbiList<IFiltreSalariesSelection>) this.CollectionPropertyValue(this.Model.FiltreSalariesSelectionsProperty); }
		}

		/// <summary>
		/// Salariés retenus par le filtre : pour chaque critère qui n'est pas « tous », le salarié (ou son poste)
		/// doit figurer dans les sélections de ce critère.
		/// </summary>
		public UbiList<ISalarie> GetSalaries()
		{
			// A new list is built on every call, so callers may change it without touching the
			// filter.
			UbiList<ISalarie> salaries = new UbiList<ISalarie>();
			foreach (ISalarie salarie in MainManager.SalariesManager.GetAllSalaries())
			{
				// The position supplies the establishment, department, service and status ids.
				// When it is null, every restricted criterion other than Salarie fails.
				ISalariePoste poste = salarie.SalariePoste;
				// All five conditions must hold. Example: TousSalaries is true, TousEtablissements
				// is false with one Etablissement selection for E1, and the other flags are true.
				// An employee whose position is in E1 is kept. One whose position is in E2 is
				// dropped, and so is one with no position. If every flag is true, all employees
				// are returned.
				if ((TousSalaries || EstSelectionne(FiltreSalariesSelectionEnum.Salarie, salarie.InstanceId))
					&& (TousEtablissements || (poste != null && EstSelectionne(FiltreSalariesSelectionEnum.Etablissement, poste.IdEtablissement)))
					&& (TousDepartements || (poste != null && EstSelectionne(FiltreSalariesSelectionEnum.Departement, poste.IdDepartement)))
					&& (TousServices || (poste != null && EstSelectionne(FiltreSalariesSelectionEnum.Service, poste.IdService)))
					&& (TousStatuts || (poste != null && EstSelectionne(FiltreSalariesSelectionEnum.StatutConventionnel, poste.IdStatutConventionnel))))
					salaries.Add(salarie);
			}
			return salaries;
		}

		/// <summary>
		/// A null id never counts as selected. So a position with no department fails a restricted
		/// Departement criterion.
		/// </summary>
		private bool EstSelectionne(FiltreSalariesSelectionEnum typeCritere, Guid? idCritere)
		{
			return idCritere.HasValue && GetFromFiltreSalariesSelections(typeCritere, idCritere.Value) != null;
		}

		/// <summary>
		/// Descriptif du filtre : « Tous les salariés », ou le nombre d'éléments sélectionnés par critère restreint.
		/// </summary>
		public string GetDescriptif()
		{
			// Restricted criteria are added in a fixed order: employee, establishment, department,
			// service, status.
			System.Collections.Generic.List<string> criteres = new System.Collections.Generic.List<string>();
			AjouteCritere(criteres, TousSalaries, FiltreSalariesSelectionEnum.Salarie);
			AjouteCritere(criteres, TousEtablissements, FiltreSalariesSelectionEnum.Etablissement);
			AjouteCritere(criteres, TousDepartements, FiltreSalariesSelectionEnum.Departement);
			AjouteCritere(criteres, TousServices, FiltreSalariesSelectionEnum.Service);
			AjouteCritere(criteres, TousStatuts, FiltreSalariesSelectionEnum.StatutConventionnel);
			// Example: TousSalaries is false with three Salarie selections, TousServices is false
			// with none, and the rest are true. The result is "Salarie : 3; Service : 0", since
			// the enum prints its member name. A restricted criterion with no selection still
			// appears, with 0.
			return criteres.Count == 0 ? "Tous les salariés" : string.Join("; ", criteres);
		}

		/// <summary>
		/// Does nothing for a criterion set to all, so only restricted ones reach the text.
		/// </summary>
		private void AjouteCritere(System.Collections.Generic.List<string> criteres, bool tous, FiltreSalariesSelectionEnum typeCritere)
		{
			if (tous)
				return;
			// Counts by scanning the whole selection list once per criterion. No index is used.
			int nombre = 0;
			foreach (IFiltreSalariesSelection selection in FiltreSalariesSelections)
			{
				if (selection.TypeCritere == typeCritere)
					nombre++;
			}
			criteres.Add(typeCritere + " : " + nombre);
		}

		/// <summary>
		/// Cast of GetFactory to the concrete model, so the descriptors used above resolve.
		/// </summary>
		private new FiltreSalariesModel Model
		{
			get { return (FiltreSalariesModel) this.GetFactory(); }
		}
	}
}
