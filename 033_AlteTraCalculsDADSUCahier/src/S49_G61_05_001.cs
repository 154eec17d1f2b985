/*
 * Defines a data item with one control. In Complete and TDS messages, that control reports an
 * error when the parent group has content but the parent's own obligation rule says the group is
 * not required.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
	public class S49_G61_05_001
		: SxxDonnee
	{
		public S49_G61_05_001(SxxGroupe parent
			, XmlElement element
		)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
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

			protected override bool Validation(
				string valeur
				, ref RubriqueErreur rubriqueErreur
				, RubriqueBase rubrique
				, MessageDADSU_Cahier message
				, Action action
				, bool pourEclatement)
			{
				// Other message types pass without any check.
				if(message == MessageDADSU_Cahier.Complete || message == MessageDADSU_Cahier.TDS)
				{
					// A non-empty value here already proves the parent group is not empty, so the
					// parent's EstVide lookup runs only when this value is null or empty.
					bool? estVide = null;
					if(!string.IsNullOrEmpty(valeur))
						estVide = false;

					if(!estVide.HasValue)
						estVide = rubrique.Parent.RubriqueCahierTechnique.EstVide(rubrique.Parent, message, InitRubriquesFiltrees(rubrique), action);

					if(estVide == false && !rubrique.Parent.RubriqueCahierTechnique.EstObligatoire(rubrique.Parent, message, InitRubriquesFiltrees(rubrique), action))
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
