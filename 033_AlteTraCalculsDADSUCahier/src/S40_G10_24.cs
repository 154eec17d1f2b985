/*
 * Works out when group S40.G10.24 is mandatory and attaches one presence control that reuses the
 * same test. The static _estObligatoire serves both EstObligatoireConditionnel and CCH11, so any
 * change to it changes the mandatory rule and the control together.
 */
using System.Collections.Generic;
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.CalculsDADSU.Cahier
{
	[System.Serializable]
	public class S40_G10_24 : SxxGroupe
	{
		// Categorie : Identification de l'autre établissement

		public S40_G10_24(SxxGroupe parent, XmlElement element) : base(parent, element)
		{
			Controles.Add(new CCH11(this));
		}

		static bool _estObligatoire(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action)
		{
			// A rubrique with no matching activity period is never mandatory, and CCH11 then
			// treats the group as an error.
			FSalariePeriodeActivite periodeActivite = rubrique.Dadsu.FindSalariePeriodeActivite(rubrique);

			if (periodeActivite == null)
				return false;

			if (periodeActivite.CodePopulation != "40")
				return false;

			// Either motif is enough, because this returns false only when MotifDebut is not 451
			// and MotifFin is not 452. A period with MotifDebut 451 and any MotifFin goes on to
			// EstFonctionnaire.
			if (periodeActivite.MotifDebut != "451" && periodeActivite.MotifFin != "452")
				return false;

			return periodeActivite.EstFonctionnaire(message, rubriquesFiltrees, action);
		}

		protected override bool EstObligatoireConditionnel(RubriqueBase rubrique, MessageDADSU_Cahier message, List<RubriqueBase> rubriquesFiltrees, SxxBase.Action action, bool pourEclatement)
		{
			return _estObligatoire(rubrique, message, rubriquesFiltrees, action);
		}

		#region CCH11 : Nombre de remplissage du groupe
		[System.Serializable]
		class CCH11 : SxxControleGroupe
		{
			internal CCH11(SxxGroupe rubrique) : base(rubrique)
			{
			}

			internal override ControleGenerique TypeControle
			{
				get { return ControleGenerique.CCH; }
			}

			internal override int Gravite
			{
				get { return 1; } // Pas de source documentaire donc non bloquant
			}

			protected override int Indice
			{
				get { return 1; }
			}

			protected override bool Validation(ref RubriqueErreur rubriqueErreur, RubriqueBase rubrique, MessageDADSU_Cahier message, SxxBase.Action action, bool pourEclatement)
			{
				// Validation receives no filtered list, so one is built with
				// InitRubriquesFiltrees. The group passes when the rule makes it mandatory, and
				// otherwise an error is created for it.
				if (_estObligatoire(rubrique, message, InitRubriquesFiltrees(rubrique), action))
					return true;
				
				rubriqueErreur = CreateRubriqueErreur(rubrique);
				return false;
			}
		}
		#endregion Controles

	}
}
