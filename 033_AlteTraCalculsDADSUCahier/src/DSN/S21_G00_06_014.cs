/*
 * Declares rubrique S21.G00.06.014, which is mandatory when any S21.G00.44 group under its parent
 * holds the code in CodeTaxe_OBLIGATOIRE.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	public class S21_G00_06_014 : SxxDonnee
	{
        private const string CodeTaxe_OBLIGATOIRE = "011";

        public S21_G00_06_014(SxxGroupe parent, XmlElement element)
		: base(parent, element)
		{
		}

        /// <summary>
        /// Searches with a filter list rebuilt from this rubrique and not the one passed in. It
        /// returns true at the first S21.G00.44.001 equal to the constant, and false when no
        /// S21.G00.44 group exists or none matches.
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
