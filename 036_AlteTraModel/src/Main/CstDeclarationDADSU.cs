using DeclarationDADSUModel = AlteTra.Model.DeclarationDADSU.DeclarationDADSUManagerModel;
using CalculDADSUModel = AlteTra.Model.DeclarationDADSU.CalculDADSUModel;
using DADSUModel = AlteTra.Model.DeclarationDADSU.DADSUModel;
using DADSUHonoraireModel = AlteTra.Model.DeclarationDADSU.DADSUHonoraireModel;
using DADSUEtablissementModel = AlteTra.Model.DeclarationDADSU.DADSUEtablissementModel;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.Model.Declarations;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstDeclarationDADSU"/>.
	/// </summary>
	public class CstDeclarationDADSU : CstClasse
	{
		/// <summary>
		/// Le paquet qui regroupe tous les modèles du paquetage contenant l'entité.
		/// </summary>
		protected static DeclarationDADSUModel PaquetModel
		{
			// This is the entry point for all DADSU constants, and it is read again on every use.
			get
			{
				// Exceptions are absorbed here, so a missing DADSU model shows up only as null
				// names and null models.
				try
				{
					return PaieModel.Instance.DeclarationDADSUModel;
				}
				catch
				{
					// A null here makes _message and _statut null, so the DADSU filters are built
					// on null property names.
					return null;
				}
			}
		}
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstCalculDADSU"/>.
	/// </summary>
	public sealed class CstCalculDADSU : CstDeclarationDADSU
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		public static CalculDADSUModel EntiteModel { get { return PaquetModel == null ? null : PaquetModel.CalculDADSUModel; } }
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstDADSU"/>.
	/// </summary>
	public sealed class CstDADSU : CstDeclarationDADSU
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		public static DADSUModel EntiteModel { get { return PaquetModel == null ? null : PaquetModel.DADSUModel; } }

		/// <summary>
		/// Propriété Message.
		/// </summary>
		private static string _message { get { return EntiteModel == null ? null : EntiteModel.MessageProperty.Name; } }

		/// <summary>
		/// Propriété Statut.
		/// </summary>
		private static string _statut { get { return EntiteModel == null ? null : EntiteModel.StatutProperty.Name; } }

		/// <summary>
		/// Propriété CodeSalarie.
		/// </summary>
		public static string CodeSalarie { get { return EntiteModel == null ? null : EntiteModel.MatriculeSalarieProperty.Name; } }

		/// <summary>
		/// Propriété DateFin.
		/// </summary>
		public static string DateFin { get { return EntiteModel == null ? null : EntiteModel.DateFinProperty.Name; } }

		/// <summary>
		/// Filtre sur le message de la DADSU.
		/// </summary>
		/// <param name="message">Message à filtrer.</param>
		/// <param name="equal">Si le message doit être égal à <paramref name="message"/> ou non.</param>
		/// <returns>Le filtre.</returns>
		private static string _filtreMessage(MessageDADSU message, bool equal)
		{
			// The enum is stored as a short, so the value is cast before comparing. Changing the
			// enum's underlying values changes which rows match.
			if (equal)
				return ScriptEgalEnum(_message, (short)message);
			// With equal false this builds a "different from" test. That is how the DADSU scripts
			// exclude attestations employeur.
			return ScriptDifferentEnum(_message, (short)message);
		}

		/// <summary>
		/// Filtre sur le statut de la DADSU.
		/// </summary>
		/// <param name="statut">Statut à filtrer.</param>
		/// <returns>Le filtre.</returns>
		private static string _filtreStatut(StatutDADSU statut)
		{
			// Only equality on the status is offered. There is no variant that excludes a status.
			return ScriptEgalEnum(_statut, (short)statut);
		}

		/// <summary>
		/// Filtre sur le message et le statut de la DADSU.
		/// </summary>
		/// <param name="message">Message à filtrer.</param>
		/// <param name="statut">Statut à filtrer.</param>
		/// <returns>Le filtre.</returns>
		private static string _filtreMessageStatut(MessageDADSU message, StatutDADSU statut)
		{
			// The message must equal the value and the status must equal the value. Both are
			// required.
			return ScriptConcatene(new string[] { _filtreMessage(message, true), Et, _filtreStatut(statut) });
		}
		
		/// <summary>
		/// Filtre sur le message différent et le statut de la DADSU.
		/// </summary>
		/// <param name="message">Message à filtrer.</param>
		/// <param name="statut">Statut à filtrer.</param>
		/// <returns>Le filtre.</returns>
		private static string _filtreNotMessageStatut(MessageDADSU message, StatutDADSU statut)
		{
			// The message must differ from the value while the status still equals the one given.
			return ScriptConcatene(new string[] { _filtreMessage(message, false), Et, _filtreStatut(statut) });
		}

		/// <summary>
		/// Renvoie un script pour vérifier que la DADSU est une attestation employeur.
		/// </summary>
		/// <param name="filtre">Filtre supplémentaire sur le statut.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalAttestationEmployeur(DeclarationsHelper.FiltreEnum filtre)
		{
			// Toutes ignores the status. Envoyees keeps only sent declarations. Any other filter
			// value falls through to EnCours.
			if (filtre == DeclarationsHelper.FiltreEnum.Toutes)
				return _filtreMessage(MessageDADSU.AttestationEmployeur, true);
			else if (filtre == DeclarationsHelper.FiltreEnum.Envoyees)
				return _filtreMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.Envoyee);
			// This covers every FiltreEnum value other than Toutes and Envoyees. A new enum value
			// would land here and be treated as EnCours.
			return _filtreMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.EnCours);
		}

		/// <summary>
		/// Renvoie un script pour vérifier que la DADSU n'est pas une attestation employeur.
		/// </summary>
		/// <param name="filtre">Filtre supplémentaire sur le statut.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalDADSU(DeclarationsHelper.FiltreEnum filtre)
		{
			// This is the complement of the attestation filters: the message must differ from
			// AttestationEmployeur. The status handling mirrors the method above.
			if (filtre == DeclarationsHelper.FiltreEnum.Toutes)
				return _filtreMessage(MessageDADSU.AttestationEmployeur, false);
			else if (filtre == DeclarationsHelper.FiltreEnum.Envoyees)
				return _filtreNotMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.Envoyee);
			// Any FiltreEnum value other than Toutes or Envoyees selects declarations with status
			// EnCours.
			return _filtreNotMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.EnCours);
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstDADSUEtablissement"/>.
	/// </summary>
	public sealed class CstDADSUEtablissement : CstDeclarationDADSU
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static DADSUEtablissementModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.DADSUEtablissementModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

		/// <summary>
		/// Propriété Declare.
		/// </summary>
		private static string _declare { get { return _entiteModel == null ? null : _entiteModel.DeclareProperty.Name; } }

		/// <summary>
		/// Propriété CodeEtablissement.
		/// </summary>
		public static string CodeEtablissement { get { return _entiteModel == null ? null : _entiteModel.CodeEtablissementProperty.Name; } }

		/// <summary>
		/// Propriété IdDADSU.
		/// </summary>
		public static string IdDADSU { get { return _entiteModel == null ? null : _entiteModel.IdDADSUProperty.Name; } }
		/// <summary>
		/// Propriété IdEtablissementDADSU.
		/// </summary>
		public static string IdEtablissementDADSU { get { return _entiteModel == null ? null : _entiteModel.IdEtablissementDADSUProperty.Name; } }
		
		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="_declare"/> égal à <paramref name="declare"/>.
		/// </summary>
		/// <param name="declare">Déclare demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalDeclare(DeclareEnum declare)
		{
			// DeclareEnum is cast to short to match the stored enum column, in the same way as the
			// message and status filters.
			return ScriptEgalEnum(_declare, (short)declare);
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstDADSUHonoraire"/>.
	/// </summary>
	public sealed class CstDADSUHonoraire : CstDeclarationDADSU
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static DADSUHonoraireModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.DADSUHonoraireModel; } }
	}
}
