/*
 * Defines a data item tied to sibling S49.G69.00.001. It is required when that sibling equals
 * "01", and its single control rejects a non-empty value here when the sibling holds anything
 * else.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S49_G69_00_002
		: SxxDonnee
	{
		public S49_G69_00_002(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		/// <summary>
		/// Required only on an exact "01"; an empty or missing sibling leaves the item optional.
		/// The message type plays no part.
		/// </summary>
		protected override bool EstObligatoireConditionnel(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			string motifRupture = rubrique.FindValeurDonneeSoeur_AsString("S49.G69.00.001", message, rubriquesFiltrees, action);
			return (motifRupture == "01");
		}

		[Serializable()]
		private class CCH11
			: SxxControleDonnee
		{
			internal CCH11(
				SxxDonnee rubrique
			)
				: base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get
				{
					return ControleGenerique.CCH;
				}
			}

			internal override int Gravite
			{
				get
				{
					return 1;
				}
			}

			protected override int Indice
			{
				get
				{
					return 1;
				}
			}

			/// <summary>
			/// An empty value always passes, and a filled value passes only when the sibling is
			/// "01". Example: a filled value with sibling "02" fails.
			/// </summary>
			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				if(!string.IsNullOrEmpty(valeur))
				{
					string motifRupture = rubrique.FindValeurDonneeSoeur_AsString("S49.G69.00.001", message, InitRubriquesFiltrees(rubrique), action);
					if(motifRupture != "01")
					{
						rubriqueErreur = CreateRubriqueErreur(rubrique);
						return false;
					}
				}

				return true;
			}
		}
	}
}
