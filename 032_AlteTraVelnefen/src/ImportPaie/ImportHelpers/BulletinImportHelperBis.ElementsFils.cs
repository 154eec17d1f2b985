/*
 * Keeps, for each child type, a list of child import elements and a list of key values already
 * seen, plus a check that records a child's key value the first time it appears so later repeats
 * can be recognised.
 */
using System.Collections.Generic;

using AlteTra.Model.Bulletins;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;

using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	internal partial class BulletinImportHelperBis
		: DonneeImportHelperBis
	{

		//listes des éléments fils
		private List<ElementsImport> _elementsCumulDADSU = new List<ElementsImport>();
		private List<ElementsImport> _elementsCumulDSIJ = new List<ElementsImport>();
		private List<ElementsImport> _elementsRubrique = new List<ElementsImport>();
		private List<ElementsImport> _elementsVariable = new List<ElementsImport>();

		//pour voir si deux éléments fils du même type sont en double
		private List<string> _keysCumulDADSU = new List<string>();
		private List<string> _keysCumulDSIJ = new List<string>();
		private List<string> _keysRubrique = new List<string>();
		private List<string> _keysVariable = new List<string>();

		public BulletinImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager)
			: base(elementsParent, mainManager)
		{ }
		/// <summary>
		/// Returns true only when the element has the named key and its value is not yet in cles,
		/// adding that value; a missing key or an already recorded value gives false, so values
		/// "A", "A" give true then false.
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
	}
}
