/*
 * Supplies the stored properties of SalarieDADSUObject for this partial class. These are the link
 * to the underlying employee, a population code, read-only identity strings, and the child
 * collections: DADS-U rubrics, absences, situation changes, and DSN contracts, events and group
 * links. Scalar values use the typed getters of SalarieDADSUModel. Collections come from
 * CollectionPropertyValue and are cast to typed UbiList instances.
 */
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDUCS;
using AlteTra.Model.Dossier;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Salaries;
using AlteTra.Velnefen.Main;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.DeclarationDADSU
{
	public partial class SalarieDADSUObject
	{
		/// <summary>
		/// Follows the Salarie reference on every call instead of keeping its own copy; with no
		/// linked employee the null-conditional returns null instead of throwing.
		/// </summary>
		public string CodeSalarie
		{
			// A result: the employee's code (as the position's CodeSalarie).
			get { return Salarie?.Code; }
		}

		public UbiList<IDADSUSalarie> DADSUSalaries
		{
			// Collection properties expose no setter, so membership changes go through the
			// returned list. The cast fails if the model property holds a list of another element
			// type.
			get { return (UbiList<IDADSUSalarie>) this.CollectionPropertyValue(this.Model.DADSUSalariesProperty); }
		}

		public UbiList<IDSNGroupeSalarie> DSNGroupesSalaries
		{
			get { return (UbiList<IDSNGroupeSalarie>) this.CollectionPropertyValue(this.Model.DSNGroupesSalariesProperty); }
		}

		public Guid IdSalarie
		{
			// IdSalarie and the Salarie reference below are separate stored values, and writing
			// one here leaves the other unchanged.
			get { return this.GuidPropertyValue(this.Model.IdSalarieProperty); }
			set { this.SetGuidPropertyValue(this.Model.IdSalarieProperty, value); }
		}

		public string Label
		{
			// Label, Nom and Prenom have getters only, so this class cannot assign them.
			get { return this.StringPropertyValue(this.Model.LabelProperty); }
		}

		public string Nom
		{
			get { return this.StringPropertyValue(this.Model.NomProperty); }
		}

		public string Population
		{
			get { return this.StringPropertyValue(this.Model.PopulationProperty); }
			set { this.SetStringPropertyValue(this.Model.PopulationProperty, value); }
		}

		public string Prenom
		{
			get { return this.StringPropertyValue(this.Model.PrenomProperty); }
		}

		public AlteTra.Model.Salaries.ISalarie Salarie
		{
			get { return (AlteTra.Model.Salaries.ISalarie) this.GetPropertyValue(this.Model.SalarieProperty); }
			set { this.SetPropertyValue(this.Model.SalarieProperty, value); }
		}

		public UbiList<ISalarieAbsenceDADSU> SalarieAbsencesDADSU
		{
			// Holds the same absence objects whose SalarieDADSU points back to this record. The
			// list and those back-references are separate properties.
			get { return (UbiList<ISalarieAbsenceDADSU>) this.CollectionPropertyValue(this.Model.SalarieAbsencesDADSUProperty); }
		}

		public UbiList<ISalarieChangementSituationDADSU> SalarieChangementsSituationsDADSU
		{
			get { return (UbiList<ISalarieChangementSituationDADSU>) this.CollectionPropertyValue(this.Model.SalarieChangementsSituationsDADSUProperty); }
		}

		public UbiList<ISalarieContratTravailDSN> SalarieContratsTravailDSN
		{
			get { return (UbiList<ISalarieContratTravailDSN>) this.CollectionPropertyValue(this.Model.SalarieContratsTravailDSNProperty); }
		}

		public UbiList<ISalarieDADSURubrique> SalarieDADSURubriques
		{
			get { return (UbiList<ISalarieDADSURubrique>) this.CollectionPropertyValue(this.Model.SalarieDADSURubriquesProperty); }
		}

		public UbiList<ISalarieEvenementDSN> SalarieSignalementsDSN
		{
			get { return (UbiList<ISalarieEvenementDSN>) this.CollectionPropertyValue(this.Model.SalarieSignalementsDSNProperty); }
		}
		private SalarieDADSUModel Model
		{
			// Every accessor in this part relies on GetFactory being a SalarieDADSUModel.
			get { return (SalarieDADSUModel) this.GetFactory(); }
		}
	}
}
