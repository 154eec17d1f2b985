using System.Collections.Generic;

using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal class BulletinImportHelperBis
		: DonneeImportHelperBis
	{

		/// <summary>
		/// Each key property re-reads the parsed values on every access, so no value is cached
		/// between calls.
		/// </summary>
		private UbiDate _dateDebut { get { return FindValueAsDate("DateDebut"); } }
		private UbiDate _dateFin { get { return FindValueAsDate("DateFin"); } }
		private UbiDate _dateValidite { get { return FindValueAsDate("DateValidite"); } }
		private string _codeSalarie { get { return FindValueAsString("CodeSalarie"); } }
		/// <summary>
		/// Defaults to 1 when no Numero is given.
		/// </summary>
		private int _numero { get { return FindValueAsInt("Numero") ?? 1; } }

		//listes des éléments fils
		private List<ElementsImport> _elementsCumulDADSU = new List<ElementsImport>();
		/// <summary>
		/// Child elements are kept per type so that TransfertSousObjets can transfer them type by
		/// type.
		/// </summary>
		private List<ElementsImport> _elementsCumulDSIJ = new List<ElementsImport>();
		private List<ElementsImport> _elementsRubrique = new List<ElementsImport>();
		private List<ElementsImport> _elementsVariable = new List<ElementsImport>();

		//pour voir si deux éléments fils du même type sont en double
		private List<string> _keysCumulDADSU = new List<string>();
		/// <summary>
		/// Codes already seen for each child type, filled by _estDoublon.
		/// </summary>
		private List<string> _keysCumulDSIJ = new List<string>();
		private List<string> _keysRubrique = new List<string>();
		private List<string> _keysVariable = new List<string>();

		/// <summary>
		/// The parent elements hold the payslip's own values. Child elements are gathered through
		/// EstSousObjet.
		/// </summary>
		public BulletinImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{ }
		public int GetCumulsDADSUCount()
		{
			return _elementsCumulDADSU.Count;
		}
		public int GetCumulDSIJCount()
		{
			return _elementsCumulDSIJ.Count;
		}
		public int GetRubriquesCount()
		{
			return _elementsRubrique.Count;
		}
		public int GetVariablesCount()
		{
			return _elementsVariable.Count;
		}
		protected override bool VerifiePrimaryKey()
		{
			//on vérifie la validité de la clef primaire
			if (ImportHelper.GetPKSalariePoste(_codeSalarie, MainManager) == null) return false;
			// A payslip needs a known employee position and both period dates. The validity date
			// may be null.
			return _dateDebut != null && _dateFin != null;
		}
		protected override IPaieTransactable CreatePaieObject(IPaieTransactable parent)
		{
			IBulletin bulletin = MainManager.BulletinsManager.CreateBulletin();
			// Value is read without a check because VerifiePrimaryKey has already rejected unknown
			// employees.
			bulletin.IdSalariePoste = ImportHelper.GetPKSalariePoste(_codeSalarie, MainManager).Value;
			bulletin.DateDebut = _dateDebut;
			bulletin.DateFin = _dateFin;
			bulletin.DS_DateValidite = _dateValidite;
			bulletin.Numero = _numero;
			return bulletin;
		}
		protected override IPaieTransactable TrouvePaieObject(IPaieTransactable parent)
		{
			var idSalariePoste = ImportHelper.GetPKSalariePoste(_codeSalarie, MainManager).Value;
			// The lookup key is the employee position, the period dates, the validity date and the
			// number.
			var bulletin = MainManager.BulletinsManager.GetBulletinBySK(idSalariePoste, _dateFin, _dateDebut, _dateValidite, _numero);
			//Si le bulletin n'est pas trouvé avec la date de validité, on le cherche 
			//de nouveau, cette fois avec la date de validité à null.
			if (bulletin == null && _dateValidite != null)
			{
				// Only the validity date is relaxed. A payslip stored without one is still
				// matched, and the validity date is then set in RemplitPaieObject.
				bulletin = MainManager.BulletinsManager.GetBulletinBySK(idSalariePoste, _dateFin, _dateDebut, null, _numero);
			}

			// Clearing the lines before the children are transferred means a re-import replaces
			// the earlier lines instead of adding to them. The children always create new lines,
			// never look up existing ones.
			if (bulletin != null)
			{
				//on supprime les sous-éléments qui étaient dans le bulletin lors d'un autre import
				bulletin.DeleteAllBulletinRubriques();
				bulletin.DeleteAllBulletinVariables();
				bulletin.DeleteAllBulletinCumulsDSIJExternes();
				bulletin.DeleteAllBulletinCumulsDADSUExternes();
			}
			return bulletin;
		}
		protected override void RemplitPaieObject()
		{
			IBulletin bulletin = (IBulletin)Transactable;
			// Set again here because a payslip found through the null-date lookup has no validity
			// date yet.
			bulletin.DS_DateValidite = _dateValidite;
			bulletin.DatePaiement = SetDate("DatePaiement", bulletin.DatePaiement);
		}
		/// <summary>
		/// Returns true only when the element carries the key and its value has not been seen yet.
		/// That first value is recorded, so a later element with the same code returns false. An
		/// element without the key always returns false.
		/// </summary>
		private bool _estDoublon(ElementsImport element, List<string> cles, string nomCle)
		{
			if (element.Valeurs.ContainsKey(nomCle))
			{
				string key = element.Valeurs[nomCle];
				if (!cles.Contains(key))
				{
					cles.Add(key);
					return true;
				}
			}
			return false;
		}
		protected override bool EstSousObjet(ElementsImport elements)
		{
			if (elements.Name == "CumulDADSU" && !_estDoublon(elements, _keysCumulDADSU, "CODECUMUL"))
			{
				_elementsCumulDADSU.Add(elements);
			}
			else if (elements.Name == "CumulDSIJ" && !_estDoublon(elements, _keysCumulDSIJ, "CODECUMUL"))
			{
				_elementsCumulDSIJ.Add(elements);
			}
			else if (elements.Name == "Rubrique" && _estDoublon(elements, _keysRubrique, "CODERUBRIQUE"))
			{
				// Only the first line for each rubric code is kept. Lines with no code are not
				// kept.
				_elementsRubrique.Add(elements);
			}
			else if (elements.Name == "Variable" && _estDoublon(elements, _keysVariable, "CODEVARIABLE"))
			{
				// Only the first value for each variable code is kept.
				_elementsVariable.Add(elements);
			}
			else
			{
				// Returning false leaves the element to the base class.
				return false;
			}
			return true;
		}
		protected override void TransfertSousObjets()
		{
			// Every child receives this payslip as parent, so the payslip must already exist when
			// this runs.
			foreach (ElementsImport element in _elementsCumulDADSU)
				using (BulletinCumulDADSUImportHelperBis helper = new BulletinCumulDADSUImportHelperBis(element, MainManager))
					helper.TransfertPaie(Transactable);
			foreach (ElementsImport element in _elementsCumulDSIJ)
				using (BulletinCumulDSIJImportHelperBis helper = new BulletinCumulDSIJImportHelperBis(element, MainManager))
					helper.TransfertPaie(Transactable);
			foreach (ElementsImport element in _elementsRubrique)
				using (BulletinRubriqueImportHelperBis helper = new BulletinRubriqueImportHelperBis(element, MainManager))
					helper.TransfertPaie(Transactable);
			foreach (ElementsImport element in _elementsVariable)
				using (BulletinVariableImportHelperBis helper = new BulletinVariableImportHelperBis(element, MainManager))
					helper.TransfertPaie(Transactable);
		}
	}
}
