using System;

namespace AlteTra.Model.Main
{
	public static partial class PaieOutils
	{
		/// <summary>
		/// Affichage de l'avancement d'un traitement : libellé de l'étape et pourcentage.
		/// </summary>
		public delegate void AffichageAvancement(string avancement, int pourcentage);

		/// <summary>
		/// Méthode d'affichage appelée à chaque avancement.
		/// </summary>
		public delegate void AfficheProgressionDelegate(AfficheProgressionEventArgs e);

		/// <summary>
		/// Avancement transmis à la méthode d'affichage.
		/// </summary>
		[Serializable]
		public class AfficheProgressionEventArgs : EventArgs
		{
			public AfficheProgressionEventArgs(string avancement, int pourcentage)
			{
				Avancement = avancement;
				Pourcentage = pourcentage;
			}

			public string Avancement { get; }

			public int Pourcentage { get; }

			/// <summary>
			/// Ce que l'affichage doit faire : avancer, passer en progression infinie, se désactiver
			/// le temps d'un traitement imbriqué ou se réactiver.
			/// </summary>
			public AfficheProgressionAction Action { get; set; }

			public bool ProgressionInfinie { get; set; }

			public bool Cancellable { get; set; }

			/// <summary>
			/// Titre à afficher à la place du titre initial (aucun : le titre initial).
			/// </summary>
			public string NouveauTitre { get; set; }
		}

		public enum AfficheProgressionAction
		{
			Avancement,
			SetProgressionInfinie,
			Deactivate,
			Reactivate
		}

		/// <summary>
		/// Lien d'affichage d'un traitement ; étant MarshalByRefObject, il est rappelé à travers
		/// le remoting quand le traitement tourne sur le serveur (proxies).
		/// </summary>
		public static AfficheProgressionCallback GetAfficheProgressionCallback(bool useProxies)
		{
			return new AfficheProgressionCallback();
		}

		/// <summary>
		/// Lien entre un traitement et son affichage : la méthode d'affichage et la demande d'arrêt.
		/// </summary>
		public class AfficheProgressionCallback : MarshalByRefObject
		{
			public AfficheProgressionDelegate InvokeAfficheMethod { get; set; }

			/// <summary>
			/// Vrai une fois l'arrêt du traitement demandé.
			/// </summary>
			public bool Annule { get; private set; }

			public void Cancel()
			{
				Annule = true;
			}
		}
	}
}
