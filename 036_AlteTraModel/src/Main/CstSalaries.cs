using System;
using AlteTra.Model.Salaries;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.Main
{
	/// <summary>
	/// Représente la classe constante <see cref="CstSalaries"/>.
	/// </summary>
	public class CstSalaries : CstClasse
	{
		/// <summary>
		/// Le paquet qui regroupe tous les modèles du paquetage contenant l'entité.
		/// </summary>
		protected static SalariesManagerModel PaquetModel
		{
			// Like the other package getters, this is evaluated on each access with no caching.
			get
			{
				// Swallowing the exception lets these constant classes be used before the payroll
				// model exists. Names then come back null instead of throwing.
				try
				{
					return PaieModel.Instance.SalariesModel;
				}
				catch
				{
					// The null flows into every CstSalarie* property, and from there into the
					// scripts built from those names.
					return null;
				}
			}
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalarie"/>.
	/// </summary>
	public sealed class CstSalarie : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static SalarieModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SalarieModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

		/// <summary>
		/// Propriété Code.
		/// </summary>
		public static string Code { get { return _entiteModel == null ? null : _entiteModel.CodeProperty.Name; } }
		/// <summary>
		/// Propriété NoSS.
		/// </summary>
		public static string NoSS { get { return _entiteModel == null ? null : _entiteModel.NoSSProperty.Name; } }
		/// <summary>
		/// Propriété NbEnfantsACharge.
		/// </summary>
		public static string NbEnfantsACharge { get { return _entiteModel == null ? null : _entiteModel.NbEnfantsAChargeProperty.Name; } }
		/// <summary>
		/// Propriété IdSituationFamiliale.
		/// </summary>
		public static string IdSituationFamiliale { get { return _entiteModel == null ? null : _entiteModel.IdSituationFamilialeProperty.Name; } }
		/// <summary>
		/// Propriété IdPaysNaissance.
		/// </summary>
		public static string IdPaysNaissance { get { return _entiteModel == null ? null : _entiteModel.IdPaysNaissanceProperty.Name; } }
		/// <summary>
		/// Propriété IdPaysNationalite.
		/// </summary>
		public static string IdPaysNationalite { get { return _entiteModel == null ? null : _entiteModel.IdPaysNationaliteProperty.Name; } }


		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="Code"/> entre <paramref name="codeDebut"/> et <paramref name="codeFin"/>.
		/// </summary>
		/// <param name="codeDebut">Propriété CodeDebut.</param>
		/// <param name="codeFin">Propriété CodeFin.</param>
		/// <returns>Le script.</returns>
		public static string ScriptBetweenCodes(string codeDebut, string codeFin)
		{
			// Compares on the employee code as a string range. The ordering is by text, so "10"
			// sorts before "9".
			return ScriptBetweenStrings(Code, codeDebut, codeFin);
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstAssociationSalariePosteOrganisme"/>.
	/// </summary>
	public sealed class CstAssociationSalariePosteOrganisme : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static AssociationSalariePosteOrganismeModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.AssociationSalariePosteOrganismeModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

		/// <summary>
		/// Propriété IdSalariePoste.
		/// </summary>
		public static string IdSalariePoste { get { return _entiteModel == null ? null : _entiteModel.IdSalariePosteProperty.Name; } }
		/// <summary>
		/// Propriété IdOrganisme.
		/// </summary>
		public static string IdOrganisme { get { return _entiteModel == null ? null : _entiteModel.IdOrganismeProperty.Name; } }
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalariePoste"/>.
	/// </summary>
	public sealed class CstSalariePoste : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static SalariePosteModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SalariePosteModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

		/// <summary>
		/// Propriété DateEntree.
		/// </summary>
		public static string DateEntree { get { return _entiteModel == null ? null : _entiteModel.DateEntreeProperty.Name; } }
		/// <summary>
		/// Propriété IdEtablissement.
		/// </summary>
		public static string IdEtablissement { get { return _entiteModel == null ? null : _entiteModel.IdEtablissementProperty.Name; } }
		/// <summary>
		/// Propriété CodeEtablissement.
		/// </summary>
		public static string CodeEtablissement { get { return _entiteModel == null ? null : _entiteModel.CodeEtablissementProperty.Name; } }
		/// <summary>
		/// Propriété IdEtablissementTauxAT.
		/// </summary>
		public static string IdEtablissementTauxAT { get { return _entiteModel == null ? null : _entiteModel.IdEtablissementTauxATProperty.Name; } }
		/// <summary>
		/// Propriété IdLieuTravail.
		/// </summary>
		public static string IdLieuTravail { get { return _entiteModel == null ? null : _entiteModel.IdLieuTravailProperty.Name; } }
		/// <summary>
		/// Propriété IdStatutConventionnel.
		/// </summary>
		public static string IdStatutConventionnel { get { return _entiteModel == null ? null : _entiteModel.IdStatutConventionnelProperty.Name; } }
		/// <summary>
		/// Propriété IdSalarie.
		/// </summary>
		public static string IdSalarie { get { return _entiteModel == null ? null : _entiteModel.IdSalarieProperty.Name; } }
		/// <summary>
		/// Propriété Emploi.
		/// </summary>
		public static string Emploi { get { return _entiteModel == null ? null : _entiteModel.EmploiProperty.Name; } }
		/// <summary>
		/// Propriété IdContrat.
		/// </summary>
		public static string IdContrat { get { return _entiteModel == null ? null : _entiteModel.IdContratProperty.Name; } }
		/// <summary>
		/// Propriété IdContratParticulier.
		/// </summary>
		public static string IdContratParticulier { get { return _entiteModel == null ? null : _entiteModel.IdContratParticulierProperty.Name; } }
		/// <summary>
		/// Propriété IdBulletinEnCours.
		/// </summary>
		public static string IdBulletinEnCours { get { return _entiteModel == null ? null : _entiteModel.IdBulletinEnCoursProperty.Name; } }
		/// <summary>
		/// Propriété DateFinContrat.
		/// </summary>
		public static string DateFinContrat { get { return _entiteModel == null ? null : _entiteModel.DateFinContratProperty.Name; } }
		/// <summary>
		/// Propriété DateSortie.
		/// </summary>
		public static string DateSortie { get { return _entiteModel == null ? null : _entiteModel.DateSortieProperty.Name; } }


		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="IdEtablissement"/> égal à <paramref name="id"/>.
		/// </summary>
		/// <param name="id">Id établissement demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalIdEtablissement(Guid id)
		{
			// Filters positions on the establishment id only. It says nothing about whether the
			// employee is still present.
			return ScriptEgalGuid(IdEtablissement, id);
		}

		/// <summary>
		/// Renvoie un script pour savoir si le salarié est présent pour la <paramref name="date"/>.<br/>
		/// Considérations : salarié entré dans l'entreprise à cette <paramref name="date"/> et n'en est pas sorti.
		/// </summary>
		/// <param name="date">Date à laquelle le salarié doit être présent.</param>
		/// <returns>Le script.</returns>
		public static string ScriptSalariePresent(UbiDate date)
		{
			// Present means DateEntree <= date, and DateSortie is null or later than date, and
			// DateFinContrat is null or later than date. Each null-or-later test is built as its
			// own inner group so its Ou stays with its pair. Example: entry 2020-01-01 and exit
			// 2023-06-30 give present on 2023-06-29 but not on 2023-06-30, because exit and
			// contract end are compared strictly, while entry accepts the same day.
			return ScriptConcatene(new string[] { ScriptInferieurEgalDate(DateEntree, date), Et, ScriptConcatene(new string[] { ScriptConcatene(new string[] { ScriptMembre(DateSortie, Egal, "null"), Ou, ScriptSuperieurDate(DateSortie, date) }), Et, ScriptConcatene(new string[] { ScriptMembre(DateFinContrat, Egal, "null"), Ou, ScriptSuperieurDate(DateFinContrat, date) }) }) });
		}
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalariePosteHistorique"/>.
	/// </summary>
	public sealed class CstSalariePosteHistorique : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static SalariePosteHistoriqueModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SalariePosteHistoriqueModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }


		/// <summary>
		/// Propriété IdObjetPaie.
		/// </summary>
		public static string IdObjetPaie { get { return _entiteModel == null ? null : _entiteModel.IdObjetPaieProperty.Name; } }
		/// <summary>
		/// Propriété NomPropriete.
		/// </summary>
		public static string NomPropriete { get { return _entiteModel == null ? null : _entiteModel.NomProprieteProperty.Name; } }
		/// <summary>
		/// Propriété DateFinValidite.
		/// </summary>
		public static string DateFinValidite { get { return _entiteModel == null ? null : _entiteModel.DateFinValiditeProperty.Name; } }


		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="NomPropriete"/> égal à <paramref name="nomPropriete"/>.
		/// </summary>
		/// <param name="nomPropriete">Nom propriété demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalNomPropriete(string nomPropriete)
		{
			// The property name is matched as an exact string.
			return ScriptEgalString(NomPropriete, nomPropriete);
		}

		/// <summary>
		/// Renvoie un script pour comparer simultanément la propriété <see cref="IdObjetPaie"/> égal à <paramref name="id"/> et <see cref="NomPropriete"/> égal à <paramref name="nomPropriete"/>.
		/// </summary>
		/// <param name="id">Id objet paie demandé.</param>
		/// <param name="nomPropriete">Nom propriété demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalIdObjetPaieEtNomPropriete(Guid id, string nomPropriete)
		{
			// Both the payroll object id and the property name must match. The result is one
			// history entry key, joined with Et.
			return ScriptConcatene(new string[] { ScriptEgalGuid(IdObjetPaie, id), Et, ScriptEgalNomPropriete(nomPropriete) });
		}
	}

	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalariePosteProfil"/>.
	/// </summary>
	public sealed class CstSalariePosteProfil : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static SalariePosteProfilModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SalariePosteProfilModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

		/// <summary>
		/// Propriété IdSalariePoste.
		/// </summary>
		public static string IdSalariePoste { get { return _entiteModel == null ? null : _entiteModel.IdSalariePosteProperty.Name; } }
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalariePosteParametres"/>.
	/// </summary>
	public sealed class CstSalariePosteParametres : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static SalariePosteParametresModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SalariePosteParametresModel; } }

		/// <summary>
		/// Propriété InstanceName.
		/// </summary>
		public static string InstanceName { get { return _entiteModel == null ? null : _entiteModel.Name; } }

		/// <summary>
		/// Propriété IdSalariePoste.
		/// </summary>
		internal static string IdSalariePoste { get { return _entiteModel == null ? null : _entiteModel.IdSalariePosteProperty.Name; } }
		/// <summary>
		/// Propriété IdConventionCollectiveStockee.
		/// </summary>
		public static string IdConventionCollectiveStockee { get { return _entiteModel == null ? null : _entiteModel.IdConventionCollectivePrincipaleStockeeProperty.Name; } }


		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="IdConventionCollectiveStockee"/> égal à <paramref name="id"/>.
		/// </summary>
		/// <param name="id">Id convention collective stockée demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalIdConventionCollectiveStockee(Guid id)
		{
			// The public name IdConventionCollectiveStockee reads the model's
			// IdConventionCollectivePrincipaleStockee property.
			return ScriptEgalGuid(IdConventionCollectiveStockee, id);
		}
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalariePieceJointe"/>.
	/// </summary>
	public sealed class CstSalariePieceJointe : CstSalaries
	{
		/// <summary>
		/// Le modèle de l'entité.
		/// </summary>
		private static SalariePieceJointeModel _entiteModel { get { return PaquetModel == null ? null : PaquetModel.SalariePieceJointeModel; } }
	}
	
	/// <summary>
	/// Représente une propriété de la classe constante <see cref="CstSalarieCompteurPeriodesDto"/>.
	/// </summary>
	public sealed class CstSalarieCompteurPeriodesDto : CstSalaries
	{
		/// <summary>
		/// Propriété variable IdCompteur.
		/// </summary>
		public static string IdCompteur { get { return PaquetModel == null ? null : PaquetModel.SalarieCompteurPeriodesDtoModel.IdCompteurProperty.Name; } }
		/// <summary>
		/// Propriété variable CodeCompteur.
		/// </summary>
		public static string CodeCompteur { get { return PaquetModel == null ? null : PaquetModel.SalarieCompteurPeriodesDtoModel.CodeCompteurProperty.Name; } }


		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="IdCompteur"/> égal à <paramref name="id"/>.
		/// </summary>
		/// <param name="id">Id compteur demandé.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalIdCompteur(Guid id)
		{
			// This DTO's properties bypass a local entity model and read
			// PaquetModel.SalarieCompteurPeriodesDtoModel directly.
			return ScriptEgalGuid(IdCompteur, id);
		}
		
		/// <summary>
		/// Renvoie un script pour comparer la propriété <see cref="CodeCompteur"/> égal à <paramref name="code"/>.
		/// </summary>
		/// <param name="code">Code compteur.</param>
		/// <returns>Le script.</returns>
		public static string ScriptEgalCodeCompteur(string code)
		{
			// Filters on the counter code rather than its id. The code is compared as an exact
			// string.
			return ScriptEgalString(CodeCompteur, code);
		}
	}
}
