/*
 * Builds filter scripts that select declarations by message kind and status, using property names
 * read from the entity model in the shared package model. Each public method maps a listing filter
 * to one of three scripts: all records, sent ones, or in-progress ones.
 * ScriptEgalAttestationEmployeur matches the employer attestation message by equality, while
 * ScriptEgalDADSU tests the same message value by inequality, so it selects the remaining
 * declarations under the same status rule.
 */
using AlteTra.Model.Declarations;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.DeclarationDADSU
{
	public sealed class CstDADSU : CstDeclarationDADSU
	{
		public static DADSUModel EntiteModel => CstDeclarationDADSU.PaquetModel?.DADSUModel;

		public static string InstanceName => ((UbiDomain)EntiteModel)?.Name;

		private static string Message => EntiteModel?.MessageProperty.Name;

		private static string Statut => EntiteModel?.StatutProperty.Name;

		public static string CodeSalarie => EntiteModel?.MatriculeSalarieProperty.Name;

		public static string DateFin => EntiteModel?.DateFinProperty.Name;

		/// <summary>
		/// The flag chooses between the equality and the inequality script on the message property,
		/// and the enum is cast to short before it goes into the script.
		/// </summary>
		private static string _filtreMessage(MessageDADSU message, bool equal)
		{
			if (equal)
			{
				return AlteTra.Model.Main.CstClasse.ScriptEgalEnum(CstDADSU.Message, (short)message);
			}
			return AlteTra.Model.Main.CstClasse.ScriptDifferentEnum(CstDADSU.Message, (short)message);
		}

		private static string _filtreStatut(StatutDADSU statut)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalEnum(CstDADSU.Statut, (short)statut);
		}

		private static string _filtreMessageStatut(MessageDADSU message, StatutDADSU statut)
		{
			return AlteTra.Model.Main.CstClasse.ScriptConcatene(_filtreMessage(message, equal: true), CstDeclarationDADSU.Et, _filtreStatut(statut));
		}

		private static string _filtreNotMessageStatut(MessageDADSU message, StatutDADSU statut)
		{
			return AlteTra.Model.Main.CstClasse.ScriptConcatene(_filtreMessage(message, equal: false), CstDeclarationDADSU.Et, _filtreStatut(statut));
		}

		/// <summary>
		/// Any filter other than Toutes or Envoyees falls through to the in-progress case, which
		/// gives message equal to the attestation AND status EnCours.
		/// </summary>
		public static string ScriptEgalAttestationEmployeur(DeclarationsHelper.FiltreEnum filtre)
		{
			if (filtre == DeclarationsHelper.FiltreEnum.Toutes)
			{
				return _filtreMessage(MessageDADSU.AttestationEmployeur, equal: true);
			}
			if (filtre == DeclarationsHelper.FiltreEnum.Envoyees)
			{
				return _filtreMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.Envoyee);
			}
			return _filtreMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.EnCours);
		}

		/// <summary>
		/// Mirrors ScriptEgalAttestationEmployeur with message inequality: Toutes uses no status,
		/// Envoyees adds the Envoyee status, and any other filter adds EnCours.
		/// </summary>
		public static string ScriptEgalDADSU(DeclarationsHelper.FiltreEnum filtre)
		{
			if (filtre == DeclarationsHelper.FiltreEnum.Toutes)
			{
				return _filtreMessage(MessageDADSU.AttestationEmployeur, equal: false);
			}
			if (filtre == DeclarationsHelper.FiltreEnum.Envoyees)
			{
				return _filtreNotMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.Envoyee);
			}
			return _filtreNotMessageStatut(MessageDADSU.AttestationEmployeur, StatutDADSU.EnCours);
		}
	}
}
