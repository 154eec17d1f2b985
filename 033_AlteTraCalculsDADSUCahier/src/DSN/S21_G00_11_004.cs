/*
 * Declares rubrique S21.G00.11.004 on the DSN postal-code base, linked to sibling rubriques
 * S21.G00.11.015 and S21.G00.11.016. It memorises changes in the S21.G00.11 group and sets _cch12
 * outside PHASE1V1.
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
    public class S21_G00_11_004 : SxxDonneeAdresseDSNCodePostal
	{
        public S21_G00_11_004(SxxGroupe parent, XmlElement element)
        : base(parent, element, "S21.G00.11.015", "S21.G00.11.016", false, false)
		{
		}

		#region OnValeurChanged
		public override void OnValeurChanged(RubriqueDonnee rubrique, String oldValeur, String newValeur)
		{
			RubriqueGroupe groupe = rubrique.FindAncetre("S21.G00.11");
			if (groupe != null)
				groupe.MemoriseValeur(rubrique);
		}
		#endregion
       
		#region Validation
        /// <summary>
        /// Unlike S21.G00.06.005, which sets the flag only for Complete messages, this sets _cch12
        /// for every message once the version is not PHASE1V1. It does so before base.Validation
        /// runs.
        /// </summary>
        internal override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, List<ControleGenerique> controlesGeneriques, List<int> gravites, RubriqueBase rubrique, MessageDADSU_Cahier message)
		{
			if (rubrique.Dsn.VersionDSN != VersionDSN_Cahier.PHASE1V1)
				_cch12 = true;
 
			return base.Validation(valeur, ref rubriqueErreur, controlesGeneriques, gravites, rubrique, message);
		}
      	#endregion
	}
}
