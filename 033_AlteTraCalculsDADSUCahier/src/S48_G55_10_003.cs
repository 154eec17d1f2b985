/*
 * Defines a data item whose presence in the message and whose obligation both depend on sibling
 * S48.G55.10.002 yielding a date. It also carries one control that compares the two dates.
 * EstDansMessageConditionnel and EstObligatoireConditionnel both delegate to the same private
 * helper, so a change there alters both rules at once.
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
	public class S48_G55_10_003
		: SxxDonnee
	{
		public S48_G55_10_003(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH12(this));
		}

		/// <summary>
		/// Returns true exactly when the sibling date lookup returns a value; when it returns null,
		/// this item is neither included in the message nor required.
		/// </summary>
		bool _estDansMessageEtObligatoire(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			DateTime? dateDisponibilite = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.10.002", message, rubriquesFiltrees, action);
			if(dateDisponibilite.HasValue)
				return true;

			return false;
		}

		protected override bool EstDansMessageConditionnel(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		protected override bool EstObligatoireConditionnel(
			RubriqueBase rubrique
			, MessageDADSU_Cahier message
			, List<RubriqueBase> rubriquesFiltrees
			, Action action
			, bool pourEclatement)
		{
			return _estDansMessageEtObligatoire(rubrique, message, rubriquesFiltrees, action, pourEclatement);
		}

		[Serializable()]
		private class CCH12
			: SxxControleDonnee
		{
			internal CCH12(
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
					return 2;
				}
			}

			/// <summary>
			/// Fails when this item's date is strictly earlier than the sibling S48.G55.10.002
			/// date, so equal dates pass. If this value converts to null or the sibling has no
			/// date, the check is skipped and the value passes. Example: day 5 against sibling day
			/// 9 fails; day 9 against day 9 passes.
			/// </summary>
			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				DateTime? dateDebut = DADSUDateHelper.StringToNullableDateTime(valeur);
				if(dateDebut.HasValue)
				{
					// Validation receives no filter list, so InitRubriquesFiltrees builds one for
					// the sibling lookup.
					DateTime? dateFin = rubrique.FindValeurDonneeSoeur_AsDateTime("S48.G55.10.002", message, InitRubriquesFiltrees(rubrique), action);
					if(dateFin.HasValue && dateDebut.Value < dateFin.Value)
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
