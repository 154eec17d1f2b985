/*
 * Defines a data item whose CCH check compares a non-empty value with the section derived from its
 * establishment's NAF code by the static GetSectionPrudhomaleDepuisCodeNaf. The lookup tests
 * specific codes and code ranges first, then falls back to the two-character prefix. It returns
 * null for unlisted codes, and the check then accepts any value; otherwise a value that differs
 * from the derived section fails.
 */
using System;

using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

using SxxAction = AlteTra.CalculsDADSU.Cahier.SxxBase.Action;


namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable]
	public class S80_G01_00_007_001 : SxxDonnee
	{

		#region CCH12

		[Serializable]
		private class CCH12 : SxxControleDonnee
		{
			/// <summary>
			/// Constructeur.
			/// </summary>
			/// <param name="rubrique">La donnée.</param>
			internal CCH12(SxxDonnee rubrique) : base(rubrique) { }

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override Int32 Gravite { get { return 1; } }

			protected override Int32 Indice { get { return 2; } }

			protected override Boolean Validation(String valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxAction action, Boolean pourEclatement)
			{
				if (!String.IsNullOrEmpty(valeur))
				{
					FEtablissement etablissement = rubrique.Dadsu.FindEtablissement(rubrique);
					// A missing establishment is treated like an empty NAF code, so the check
					// passes.
					String naf   = (etablissement != null) ? etablissement.Naf : null;

					if (!String.IsNullOrEmpty(naf))
					{
						String sectionPrudhomale = GetSectionPrudhomaleDepuisCodeNaf(naf);
						// Null means no section is imposed for this code, so any value is
						// accepted.
						if (sectionPrudhomale != null)
						{
							// Exact string equality: a value "1" against section "01" fails.
							if (valeur != sectionPrudhomale)
							{
								rubriqueErreur = CreateRubriqueErreur(rubrique);
								return false;
							}
						}
					}
				}

				return true;
			}
		}

		#endregion

		/// <summary>
		/// Renvoie la section prudhomale associée à un code NAF.
		/// Retourne null pour les codes NAF non listés (aucune obligation de correspondance).
		/// </summary>
		public static String GetSectionPrudhomaleDepuisCodeNaf(String codeNaf)
		{
			if (codeNaf == null)
				return null;

			// The exact codes are tested before the prefix rules below, so they win: "0311Z" gives
			// "01" although its prefix "03" would give "03", and "1013B" gives "02" instead of the
			// "01" of prefix "10".
			if (codeNaf == "0311Z" || codeNaf == "0312Z")
				return "01";

			if (codeNaf == "1013B")
				return "02";

			if (codeNaf == "4110A" || codeNaf == "4110B" || codeNaf == "4110D")
				return "02";

			if (codeNaf == "4110C" || codeNaf == "4939C")
				return "04";

			// Lexical range test: "5815Z" lies between "5811Z" and "5819Z" and gives "01", while
			// "5830Z" matches neither range and falls through to prefix "58".
			if (String.Compare(codeNaf, "5811Z") >= 0 && String.Compare(codeNaf, "5819Z") <= 0)
				return "01";

			if (String.Compare(codeNaf, "5821Z") >= 0 && String.Compare(codeNaf, "5829C") <= 0)
				return "04";

			if (codeNaf == "5913B")
				return "01";

			if (codeNaf == "6391Z")
				return "01";

			if (codeNaf == "7010Z" || codeNaf == "7420Z")
				return "02";

			if (codeNaf == "7740Z")
				return "04";

			if (codeNaf == "7911Z" || codeNaf == "7912Z")
				return "02";

			if (codeNaf == "8130Z")
				return "03";

			if (codeNaf == "8220Z")
				return "02";

			if (codeNaf == "8690F")
				return "02";

			if (codeNaf == "9313Z")
				return "02";

			if (codeNaf == "9511Z" || codeNaf == "9524Z")
				return "01";

			// Codes shorter than two characters skip the prefix rules and yield null.
			if (codeNaf.Length >= 2)
			{
				// Only the first two characters count: "2511Z" gives "25", inside 05 to 36, hence
				// "01".
				String tranche = codeNaf.Substring(0, 2);

				if (String.Compare(tranche, "01") >= 0 && String.Compare(tranche, "03") <= 0)
					return "03";

				if (String.Compare(tranche, "05") >= 0 && String.Compare(tranche, "36") <= 0)
					return "01";

				if (String.Compare(tranche, "37") >= 0 && String.Compare(tranche, "39") <= 0)
					return "02";

				if (String.Compare(tranche, "41") >= 0 && String.Compare(tranche, "43") <= 0)
					return "01";

				if (String.Compare(tranche, "45") >= 0 && String.Compare(tranche, "56") <= 0)
					return "02";

				if (tranche == "59" || tranche == "60")
					return "04";

				if (tranche == "61")
					return "02";

				if (tranche == "62" || tranche == "63")
					return "04";

				if (String.Compare(tranche, "64") >= 0 && String.Compare(tranche, "68") <= 0)
					return "02";

				if (String.Compare(tranche, "69") >= 0 && String.Compare(tranche, "75") <= 0)
					return "04";

				if (tranche == "77")
					return "02";

				if (String.Compare(tranche, "78") >= 0 && String.Compare(tranche, "80") <= 0)
					return "04";
				if (tranche == "81")
					return "02";

				if (String.Compare(tranche, "82") >= 0 && String.Compare(tranche, "94") <= 0)
					return "04";

				if (tranche == "95" || tranche == "96")
					return "02";

				if (String.Compare(tranche, "97") >= 0 && String.Compare(tranche, "99") <= 0)
					return "04";
			}

			// Prefixes outside every rule, such as "04", "40", "44", "57", "58" or "76", end here
			// with null.
			return null;
		}

		public S80_G01_00_007_001(SxxGroupe parent, System.Xml.XmlElement element) : base(parent, element)
		{
			// Only CCH12 is registered; the mapping method is static and needs no instance.
			this.Controles.Add(new CCH12(this));
		}
	}
}
