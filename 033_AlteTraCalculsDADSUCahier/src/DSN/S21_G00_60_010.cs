/*
 * Handles an S21.G00.60 field that is required in the IP message only. When filled, it must not
 * fall before the contract start date S21.G00.40.001, read from the enclosing S21.G00.40 group.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Collections.Generic;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_60_010 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_60_010(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
		}
		#endregion

		#region Obligatoire conditionnel
		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, Action action, bool pourEclatement)
        {
            // The requirement depends solely on the message type, not on any other field.
            if (message == MessageDADSU_Cahier.IP)
                return true;

            return false;
        }
		#endregion

		#region Controles associes : CCH
		[Serializable]
		class CCH11 : SxxControleDonnee
		{
			internal CCH11(SxxDonnee rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; }
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(string valeur, ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, Action action, bool pourEclatement)
			{
				// Doit être supérieure ou égale à la date de début du contrat.
				if (!string.IsNullOrEmpty(valeur))
				{
					RubriqueGroupe panS21G00S40 = rubrique.FindAncetre("S21.G00.40");
					// Without an enclosing contract group the check cannot run, and the value
					// passes.
					if (panS21G00S40 != null)
					{
						string dateDebutContrat = panS21G00S40.FindValeurDonneeDescendant_AsString("S21.G00.40.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
						// An empty contract start date also lets the value through.
						if (!string.IsNullOrEmpty(dateDebutContrat))
						{
							// Equal dates pass; a value one day before the contract start fails.
							if (DADSUDateHelper.CompareStringDateTime(valeur, dateDebutContrat) < 0)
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
	}
}
