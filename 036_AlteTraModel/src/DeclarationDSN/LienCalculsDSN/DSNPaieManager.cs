/*
 * Wraps a stored DSN declaration in a DSNPaie calculation object picked by the declaration's
 * version, then passes loading, editing, sending, value replacement, saving and error-display
 * requests on to that object. Both constructors store the declaration and then call CreateDSN, so
 * Dsn is set once at construction and never reassigned. Most operations set a progress value
 * before the work and call ResetProgression in a finally block, so the reset runs even when the
 * work throws. Loading and saving also set Mode to LectureAsp before the call.
 */
using System;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.Model.Declarations;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using Valdera.Kernel.Core;
using Valdera.Script;
using AlteTra.Model.DeclarationDSN;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Cette classe a pour but d'établir le lien entre les calculs dsn et le code client.
	/// </summary>
	[Serializable]
	public class DSNPaieManager : IBaseManager
	{
		/// <summary>
		/// The declaration found at construction; CreateDSN reads this field to choose and build
		/// the calculation object.
		/// </summary>
		private readonly IDSNAncetre _dsnStockee;

		public DSNPaie Dsn { get; private set; }

		public DSNPaieManager(IPaieMainManager mainManager, Guid idDSNStockee, InfosLogicielPaie infosLogicielPaie)
		{
			// The first constructor resolves the declaration by primary key through the main
			// manager's DSN manager before building Dsn.
			_dsnStockee = mainManager.DeclarationDSNManager.GetDSNAncetreByPK(idDSNStockee);
			CreateDSN(_dsnStockee, infosLogicielPaie);
		}

		private void CreateDSN(IDSNAncetre dsnStockee, InfosLogicielPaie infosLogicielPaie)
		{
			// When no declaration was found, Dsn stays unassigned.
			if (_dsnStockee == null) { return; }
			// The version picks the type: below P03V01 gives DSNPaie, exactly P03V01 gives
			// DSNPaiePhase3, and P03V02 or later gives DSNPaieP3V2.
			if (_dsnStockee.Version < VersionDSN.P03V01)
			{
				this.Dsn = new DSNPaie(_dsnStockee, infosLogicielPaie);
			}
			else if (_dsnStockee.Version == VersionDSN.P03V01)
			{
				this.Dsn = new DSNPaiePhase3(_dsnStockee, infosLogicielPaie);
			}
			else if (_dsnStockee.Version >= VersionDSN.P03V02)
			{
				this.Dsn = new DSNPaieP3V2(_dsnStockee, infosLogicielPaie);
			}
		}

		public DSNPaieManager(IDSNAncetre dsnStockee, InfosLogicielPaie infosLogicielPaie)
		{
			_dsnStockee = dsnStockee;
			CreateDSN(_dsnStockee, infosLogicielPaie);
		}

		public void ReinitialisationClient(
			string marque,
			ListeRubriquesBases rubriques,
			ref UbiErrorContainer errorContainer)
		{
			// Reinitialiser writes its problems into the caller's errorContainer, which is passed
			// by reference.
			this.Dsn.Reinitialiser(marque, rubriques, ref errorContainer);
		}

		[Serializable]
		public struct StructResult_AffichageErreurs
		{
			public ListeRubriquesBases ListeRubriques;

			public int NbErreurs;

			public int NbAvertissements;
		}

		/// <summary>
		/// Lance la modification de chaque valeur d'une rubrique donnée
		/// </summary>
		public int RemplacementClient(
			RubriqueGroupe groupeEnCours,
			string numeroRubrique,
			string ancienneValeur,
			string nouvelleValeur,
			bool aucuneValeur)
		{
			// Returns the count produced by Remplacer unchanged.
			return this.Dsn.Remplacer(groupeEnCours, numeroRubrique, ancienneValeur, nouvelleValeur, aucuneValeur);
		}

		/// <summary>
		/// Chargement des éléments client
		/// </summary>
		public void ChargementClient(
			string marque,
			byte asyncProgress = 0)
		{
			try
			{
				this.Dsn.SetProgression(asyncProgress);

				// Mode is set to LectureAsp before Charger runs.
				this.Dsn.Mode = CalculsDADSU.Main.DADSUMode.LectureAsp;
				Dsn.Charger(marque);
			}
			finally
			{
				this.Dsn.ResetProgression();
			}
		}

		/// <summary>
		/// Chargement des éléments client
		/// </summary>
		public bool ChargementClient_PourEdition<T>(
			string marque,
			DSNPaie.LectureCallback<T> methodeCallback,
			byte asyncProgress) where T : DSNPaie.LectureCallBackArgs
		{
			try
			{
				this.Dsn.SetProgression(asyncProgress);
				this.Dsn.Mode = CalculsDADSU.Main.DADSUMode.LectureAsp;
				// The result of GetEdition is returned, and the finally block still resets
				// progress afterwards.
				return Dsn.GetEdition(marque, methodeCallback);
			}
			finally
			{
				this.Dsn.ResetProgression();
			}
		}

		/// <summary>
		/// Chargement des éléments client
		/// </summary>
		public void ChargementClient_PourEnvoi(
			string marque)
		{
			try
			{
				this.Dsn.Mode = CalculsDADSU.Main.DADSUMode.LectureAsp;
				// PourEnvoi is true only while this load runs, and the finally block sets it back
				// to false even if Charger throws.
				this.Dsn.PourEnvoi = true;
				Dsn.Charger(marque);
			}
			finally
			{
				this.Dsn.PourEnvoi = false;
			}
		}

		/// <summary>
		/// Permet de récupérer le XML filtré sur les rubriques de visible
		/// </summary>
		/// <returns>Le XML</returns>
		public string GetFluxEnvoi(
			bool reel,
			byte asyncProgress)
		{
			try
			{
				this.Dsn.SetProgression(asyncProgress);
				// Builds the flow from the DSN's MessageInitial, with null passed as the second
				// argument.
				return this.Dsn.GetFluxEnvoi(this.Dsn.MessageInitial, null, reel);
			}
			finally
			{
				this.Dsn.ResetProgression();
			}
		}

		/// <summary>
		/// Permet de récupérer le XML filtré sur les rubriques de visible
		/// </summary>
		/// <returns>Le XML</returns>
		public string GetFluxEnvoi_DonneesMemoire(bool reel)
		{
			try
			{
				// No progress value is set here, yet the finally block still calls
				// ResetProgression.
				return this.Dsn.GetFluxEnvoi_DonneesMemoire(this.Dsn.MessageInitial, null, reel, true);
			}
			finally
			{
				this.Dsn.ResetProgression();
			}
		}

		public void EnregistrementClient(
		ref UbiErrorContainer errorContainer,
		byte asyncProgress)
		{
			try
			{
				this.Dsn.SetProgression(asyncProgress);
				this.Dsn.Mode = CalculsDADSU.Main.DADSUMode.LectureAsp;
				// Enregistrer runs only when EnregistrerAutorise returns true, and both calls
				// report into the same errorContainer.
				if (this.Dsn.EnregistrerAutorise(ref errorContainer))
				{
					this.Dsn.Enregistrer(ref errorContainer);
				}
			}
			finally
			{
				this.Dsn.ResetProgression();
			}
		}

		public StructResult_AffichageErreurs AffichageErreurs(byte asyncProgress)
		{
			try
			{
				this.Dsn.SetProgression(asyncProgress);
				StructResult_AffichageErreurs parResult;
				// Copies the list and the two counters from the DSN's own result struct into this
				// manager's struct, field by field.
				DSNPaie.StructResult_DSNPaieAffichageErreurs resultatDsn = this.Dsn.AffichageErreurs();
				parResult.ListeRubriques = resultatDsn.ListeRubriques;
				parResult.NbErreurs = resultatDsn.NbErreurs;
				parResult.NbAvertissements = resultatDsn.NbAvertissements;
				return parResult;
			}
			finally
			{
				this.Dsn.ResetProgression();
			}
		}

	}
}
