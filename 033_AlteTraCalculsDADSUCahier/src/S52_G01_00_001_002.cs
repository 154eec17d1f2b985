/*
 * Defines a data item whose single control requires its date to be strictly later than the date in
 * sibling S52.G01.00.001.001.
 */
using System.Xml;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Fiches;
using AlteTra.CalculsDADSU.Main;
using System;

namespace AlteTra.CalculsDADSU.Cahier
{
	[Serializable()]
    public class S52_G01_00_001_002
        : SxxDonnee
    {
        public S52_G01_00_001_002(SxxGroupe parent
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

			/// <summary>
			/// Fails when this date is earlier than or equal to the sibling date, so equal dates
			/// are rejected here, unlike the strict comparison used for S48.G55.10.003. If either
			/// date converts to null, the check is skipped and the value passes. Example: day 10
			/// against sibling day 10 fails, while day 11 passes.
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
					DateTime? dateFin = rubrique.FindValeurDonneeSoeur_AsDateTime("S52.G01.00.001.001", message, InitRubriquesFiltrees(rubrique), action);
					if(dateFin.HasValue && dateDebut.Value <= dateFin.Value)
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
