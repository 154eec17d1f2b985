using System;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	/// <summary>
	/// E17 / CC046
	/// Le bloc d'informations S47.G05.05 'Version des paramètres de calcul des retraites', qui doit obligatoirement être
	/// présent s'il existe au moins un bloc S40.G10.20 ou S40.G10.25 dans la DADS-U, doit dans tous les cas figurer à la
	/// fin de l'ensemble des blocs transmis au titre du S40.G01
	/// </summary>
	[Serializable]
	public class S40_G10_15 : SxxGroupe
	{
		#region Constructeur
		
		public S40_G10_15(SxxGroupe parent, XmlElement element)
			: base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		#endregion

		#region Controles

        [Serializable]
        private class CCH11 : SxxControleGroupe
        {
            internal CCH11(SxxGroupe rubrique)
                : base(rubrique)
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

            protected override bool Validation(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique,  MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
            {
                // The check looks for S47.G05.05 anywhere below the enclosing S40.G01.00, not only
                // below this group. It fails when that block is absent, or when this group has no
                // S40.G01.00 ancestor.
                RubriqueGroupe groupeS40G01 = rubrique.FindAncetre("S40.G01.00");
                if (groupeS40G01 != null && groupeS40G01.ExistsGroupeDescendant("S47.G05.05", message, SxxBase.InitRubriquesFiltrees(rubrique), action))
                {
                    return true;
                }
                
                // Reaching this line means the settings block is missing, so every S40.G10.15
                // group in the same S40.G01.00 reports the error.
                rubriqueErreur = CreateRubriqueErreur(rubrique);
                return false;
            }

        }

        #endregion

	}
}
