/*
 * Imports one named value for an employee, either as a DADSU rubric or as a profile variable
 * version. The entry is valid as soon as it has a name. TrouvePaieObject finds an existing DADSU
 * rubric, or else finds or creates a profile variable version and sets its value. CreatePaieObject
 * only builds DADSU rubrics, and RemplitPaieObject then copies "Valeur" into them. Purge deletes
 * the rubrics and versions in a date range that are not in the caller's lists of already processed
 * items.
 */
using System;
using System.Collections.Generic;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;

using ISalarieDADSURubrique = AlteTra.Model.DeclarationDADSU.ISalarieDADSURubrique;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Classe utilitaire d'import d'une variable de salarié.
	/// </summary>
	internal partial class SalarieVariableImportHelperBis : DonneeImportHelperBis
	{
		/// <summary>
		/// Nom du subordonné de la donnée
		/// </summary>
		private string _nom
		{
			get { return FindValueAsString("Nom"); }
		}


		/// <summary>
		/// Date de début
		/// </summary>
		private UbiDate _dateChangement
		{
			get { return FindValueAsDate("DateChangement"); }
		}


		/// <summary>
		/// Date de fin de la variable
		/// </summary>
		private UbiDate _dateFinValidite
		{
			get
			{
				// An explicit DateFinValidite wins. Otherwise the period ends the day before
				// DateChangement, so a change dated the 10th gives an end on the 9th. With neither
				// date, the result is null.
				UbiDate dateFin = FindValueAsDate("DateFinValidite");
				if (dateFin != null)
				{
					return dateFin;
				}
				if (_dateChangement != null)
				{
					return _dateChangement.AddDays(-1);
				}
				return null;
			}
		}



		/// <summary>
		/// La donnée est une variable impactant le KAI
		/// </summary>
		private bool _estVariable
		{
			get
			{
				var nom = _nom;
				// A profile variable is one whose name appears in ListeVariables. The name is read
				// once into a local, so the predicate does not look it up again for each item.
				return AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees.RubriqueDonneePeriodeActivite.ListeVariables.Exists(item => item == nom);
			}
		}


		/// <summary>
		/// La donnée est une rubrique de la DADSU
		/// </summary>
		private bool _estRubriqueDADSU
		{
			get
			{
				var nom = _nom;
				// DADSU rubric membership is decided by SalarieImportHelperBis from the name
				// alone.
				return SalarieImportHelperBis.EstVariableDADSU(nom);
			}
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="elementsParent">helper parent</param>
		/// <param name="mainManager">manager principal</param>
		public SalarieVariableImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{
		}



		/// <summary>
		/// Vérifie la clé primaire
		/// </summary>
		/// <returns>true si la clé est valide</returns>
		protected override bool VerifiePrimaryKey()
		{
			// Only the name is needed to accept an entry. Dates and value may be missing.
			return !String.IsNullOrEmpty(_nom);
		}


		/// <summary>
		/// Créé l'objet paie dans la session
		/// </summary>
		/// <returns>objet créé</returns>
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			ISalarie parentAsSalarie = parent as ISalarie;
			if (_estRubriqueDADSU)
			{
				ISalarieDADSU salarieDADSU = parentAsSalarie.SalarieDADSU;
				if (salarieDADSU == null)
				{
					// If the employee has no DADSU record yet, a new one is created and linked to
					// the employee's InstanceId before the rubric is attached to it.
					salarieDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSU();
					salarieDADSU.IdSalarie = parentAsSalarie.InstanceId;
				}
				ISalarieDADSURubrique variableDADSU = MainManager.DeclarationDADSUManager.CreateSalarieDADSURubrique();
				variableDADSU.IdSalarieDADSU = salarieDADSU.InstanceId;
				variableDADSU.Numero = _nom;
				// The rubric is keyed by number and end validity, the same pair used for the
				// lookup in TrouvePaieObject.
				variableDADSU.DateFinValidite = _dateFinValidite;
				return variableDADSU;
			}

			// Names that are not DADSU rubrics produce nothing here. Profile variables are found
			// or created in TrouvePaieObject instead.
			return null;
		}


		/// <summary>
		/// Trouve l'objet paie dans la session
		/// </summary>
		/// <returns>objet trouvé</returns>
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			ISalarie parentAsSalarie = parent as ISalarie;
			if (parentAsSalarie != null)
			{
				if (_estRubriqueDADSU)
				{
					ISalarieDADSU salarieDADSU = parentAsSalarie.SalarieDADSU;
					if (salarieDADSU != null)
					{
						// If the employee has no DADSU record, the code falls through to the
						// profile variable check instead of returning.
						return salarieDADSU.GetFromSalarieDADSURubriques(_nom, _dateFinValidite);
					}
				}
				if (_estVariable)
				{
					// The variable is looked up by the unique alias of the name. A missing
					// variable is created on the spot.
					IVariable variable = MainManager.PlanPaieManager.GetVariableByAliasUnique(PaieHelperObject.GetAliasUnique(_nom));
					if (variable == null)
					{
						variable = VariableImportHelperBis.CreateVariable(MainManager, _nom, 4);
					}
					// The text in "Valeur" is parsed by the variable's own value type. If there is
					// no "Valeur", the value is null.
					UbiVariant variableVariant = FindValueAsString("Valeur") != null ? variable.Valeur.NewVariantFromEditValue(FindValueAsString("Valeur"), new UbiErrorContainer()) : null;
					ISalariePoste salariePoste = parentAsSalarie.SalariePoste;
					ISalariePosteProfil profil = salariePoste.SalariePosteProfil;
					// The profile entry for this variable is reused if present. A new entry starts
					// with the imported value.
					IElementProfilVariable elementProfilVariable = profil.GetElementProfilVariableByVariable(variable.InstanceId);
					if (elementProfilVariable == null)
					{
						elementProfilVariable = profil.AddElementProfilVariableAndCheckId(variable.InstanceId);
						elementProfilVariable.Valeur = variableVariant;
					}

					foreach (IElementProfilVariableVersion elementProfilVariableVersion in elementProfilVariable.Versions)
					{
						// A version matches when either its start or its end equals the end
						// validity. It is then overwritten and reduced to a single-date period
						// with start equal to end.
						if (PaieOutils.CompareNullableProperty(elementProfilVariableVersion.DateFin, _dateFinValidite) == 0
							|| PaieOutils.CompareNullableProperty(elementProfilVariableVersion.DateDebut, _dateFinValidite) == 0)
						{
							elementProfilVariableVersion.Valeur = variableVariant;
							elementProfilVariableVersion.DateFin = _dateFinValidite;
							elementProfilVariableVersion.DateDebut = _dateFinValidite;
							return elementProfilVariableVersion;
						}
					}

					// When no version matches, a new one is created covering only the end validity
					// date.
					IElementProfilVariableVersion nouveauPeriode = MainManager.PlanPaieManager.CreateElementProfilVariableVersion();
					nouveauPeriode.IdElementProfilVariable = elementProfilVariable.InstanceId;
					nouveauPeriode.DateFin = _dateFinValidite;
					nouveauPeriode.DateDebut = _dateFinValidite;
					nouveauPeriode.Valeur = variableVariant;
					return nouveauPeriode;
				}
			}

			return null;
		}



		/// <summary>
		/// Remplit les propriétés de l'objet paie
		/// </summary>
		protected override void RemplitPaieObject()
		{
			// Only DADSU rubrics are filled here. Profile versions already got their value in
			// TrouvePaieObject.
			if (_estRubriqueDADSU)
			{
				var variableDADSU = (ISalarieDADSURubrique)Transactable;
				variableDADSU.Valeur = SetString("Valeur", variableDADSU.Valeur);
			}
		}


		/// <summary>
		/// Items are treated as processed when their InstanceId appears in the given lists. The
		/// debut and fin bounds are inclusive.
		/// </summary>
		internal static void Purge(UbiDate debut, UbiDate fin, ISalarie salarie, List<ISalarieDADSURubrique> variablesDADSUTraitees, List<IElementProfilVariableVersion> elementsVariablesTraites)
		{
			// Variables DADSU
			foreach (ISalarieDADSURubrique variableDADSU in salarie.SalarieDADSU.SalarieDADSURubriques)
			{
				// Rubrics with no end validity are always kept.
				if (variableDADSU.DateFinValidite != null && variableDADSU.DateFinValidite >= debut && variableDADSU.DateFinValidite <= fin
					&& !variablesDADSUTraitees.Exists(item => item.InstanceId == variableDADSU.InstanceId))
				{
					variableDADSU.Delete();
				}
			}

			// Variables impactant le KAI
			foreach (IElementProfilVariable elementVariable in salarie.SalariePoste.SalariePosteProfil.ElementsProfilVariable)
			{
				foreach (IElementProfilVariableVersion elementVariableVersion in elementVariable.Versions)
				{
					// Versions with neither a start nor an end date are always kept. Otherwise a
					// version is deleted when either date falls in the range.
					if (elementVariableVersion.DateFin != null || elementVariableVersion.DateDebut != null)
					{
						if ((elementVariableVersion.DateFin != null && elementVariableVersion.DateFin >= debut && elementVariableVersion.DateFin <= fin)
						|| (elementVariableVersion.DateDebut != null && elementVariableVersion.DateDebut >= debut && elementVariableVersion.DateDebut <= fin))
						{
							if (!elementsVariablesTraites.Exists(item => item.InstanceId == elementVariableVersion.InstanceId))
							{
								elementVariableVersion.Delete();
							}
						}
					}
				}
				// A profile entry whose Versions collection is empty at this point is deleted as
				// well.
				if (elementVariable.Versions.Count == 0)
				{
					elementVariable.Delete();
				}
			}
		}
	}
}
