/*
 * Declares rubrique S21.G00.06.005 on the DSN postal-code base, linked to sibling rubriques
 * S21.G00.06.010 and S21.G00.06.011. It memorises changes in the S21.G00.06 group and sets _cch12
 * for Complete messages outside PHASE1V1.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;

namespace AlteTra.CalculsDADSU.Cahier.DSN
{
	[Serializable()]
    public class S21_G00_06_005 : SxxDonneeAdresseDSNCodePostal
	{
        public S21_G00_06_005(SxxGroupe parent, XmlElement element)
        : base(parent, element, "S21.G00.06.010", "S21.G00.06.011", false, false)
		{
		}

		#region OnValeurChanged
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.06");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
        
		#region Validation
        /// <summary>
        /// _cch12 is set before delegating, so it is in place when base.Validation runs for this
        /// call. In PHASE1V1, or for any other message, the flag is left untouched.
        /// </summary>
        internal override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, List<ControleGenerique> controlesGeneriques, List<int> gravites, RubriqueBase rubrique, MessageDADSU_Cahier message)
		{
			if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.PHASE1V1)
				if (message == MessageDADSU_Cahier.Complete)
					_cch12 = true;
		 
			return base.Validation(valeur, ref rubriqueErreur, controlesGeneriques, gravites, rubrique, message);
		}
	    #endregion
	}
}
