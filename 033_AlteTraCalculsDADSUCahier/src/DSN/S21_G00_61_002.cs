/*
 * Checks an S21.G00.61 field so that, when filled, it does not come before the contract start
 * S21.G00.40.001 of the enclosing S21.G00.40 group.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using System;
using System.Xml;

namespace AlteTra.CalculsDADSU.Cahier.DSN 
{
	[Serializable]
	public class S21_G00_61_002 : SxxDonnee 
	{
		#region Constructors
		public S21_G00_61_002(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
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
                // La date doit être supérieure ou égale à la date de début du contrat.
                if (!string.IsNullOrEmpty(valeur))
                {
                    RubriqueGroupe panRGS40 = rubrique.FindAncetre("S21.G00.40");
                    // With no enclosing contract group the value is accepted.
                    if (panRGS40 != null)
                    {
                        // The S21.G00.40.001 value is taken from the contract group's descendants,
                        // filtered for the current message and action.
                        string dateFin = panRGS40.FindValeurDonneeDescendant_AsString("S21.G00.40.001", message, SxxBase.InitRubriquesFiltrees(rubrique), action);
                        // Fails only when the contract start compares after the value; a value on
                        // the same day passes.
                        if (DADSUDateHelper.CompareStringDateTime(dateFin, valeur)  > 0)
                        {
                            rubriqueErreur = CreateRubriqueErreur(rubrique);
                            return false;
                        }
                    }
                }
                return true;
			}
		}
		#endregion 
    }
}
