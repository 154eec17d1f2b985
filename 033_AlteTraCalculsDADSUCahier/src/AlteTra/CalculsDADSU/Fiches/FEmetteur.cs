/*
 * Represents the sender record. Its company name comes from the DADSUBase rather than the group,
 * and Label returns null.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;

namespace AlteTra.CalculsDADSU.Fiches
{
	[Serializable]
	public class FEmetteur : FAncetre
	{
		public FEmetteur(Main.DADSUBase dadsu, RubriqueGroupe groupe)
			: base(dadsu, groupe)
		{
		}

		#region Ensemble des propriétés de la fiche

		public string RaisonSociale
		{
			get
			{
				return Dadsu.RaisonSocialeEmetteur;
			}
		}

		#endregion Ensemble des propriétés de la fiche


		public override string Label
		{
			get
			{
				return null;
			}
		}
	}
}
