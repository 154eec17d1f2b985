/*
 * Declares rubrique S21.G00.06.013, which is mandatory when any S21.G00.44 group under its parent
 * carries the code held in CodeTaxe_OBLIGATOIRE.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	public class S21_G00_06_013 : SxxDonnee
	{
        private const string CodeTaxe_OBLIGATOIRE = "011";

		public S21_G00_06_013(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

        /// <summary>
        /// The filter list is rebuilt from this rubrique through InitRubriquesFiltrees and is used
        /// for both searches. The first S21.G00.44.001 value equal to the constant returns true; no
        /// groups, or no match, returns false.
        /// </summary>
        protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
        {
			List<RubriqueBase> rubFiltrees = InitRubriquesFiltrees(rubrique);
			foreach (RubriqueGroupe grpTaxe in rubrique.Parent.FindGroupesDescendants("S21.G00.44", message, rubFiltrees, action))
				if (grpTaxe.FindDonneeDescendant("S21.G00.44.001", message, rubFiltrees, action).Valeur == CodeTaxe_OBLIGATOIRE)
					return true;
			return false;
        }
	}
}
