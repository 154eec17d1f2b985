namespace AlteTra.Model.DeclarationDUCS
{
	using System;
	using System.ComponentModel;

	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;
	using AlteTra.Model.Script;

	using Valdera.Kernel.Collections;

	/// <summary>
	/// Interface d'accès à l'ICodeDUCS.
	/// </summary>
	public interface ICodeDUCS : IPaieTransactable
	{
		/// <summary>
		/// Code DUCS.
		/// </summary>
		string Code { get; set; }

		/// <summary>
		/// Libellé.
		/// </summary>
		string Libelle { get; set; }

		/// <summary>
		/// Id du format de code Ducs pour le fichier DUCS.
		/// </summary>
		Nullable<Guid> IdFormatCodeDUCS { get; set; }

		/// <summary>
		/// Surcharge du code yc le CPN.
		/// </summary>
		string CodeSubstitution { get; set; }

		/// <summary>
		/// Envoyer les lignes avec montant nul.
		/// </summary>
		bool RubriquesMontantNul { get; set; }

		/// <summary>
		/// Surcharge du qualifiant.
		/// </summary>
		string QualifiantSubstitution1 { get; set; }

		/// <summary>
		/// Surcharge du qualifiant.
		/// </summary>
		string QualifiantSubstitution2 { get; set; }

		/// <summary>
		/// Association organisme rubrique.
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationOrganismeRubrique> AssociationsOrganismeRubrique { get; }

		/// <summary>
		/// Recherche dans la liste des associations avec un instanceId pour trouver l'association.
		/// </summary>
		/// <param name="instanceId">Id de l'instance à trouver.</param> 
		/// <returns>l'association organisme rubrique si trouvée.</returns>
		IAssociationOrganismeRubrique GetFromAssociationsOrganismeRubrique(Guid instanceId);

		/// <summary>
		/// Format du code DUCS.
		/// </summary>
		[Browsable(false)]
		IFormatCodeDUCS FormatCodeDUCS { get; set; }

		/// <summary>
		/// CodeDucs pour substitution du code passé à une date donnée.
		/// </summary>
		[Browsable(false)]
		UbiList<ICodeDUCSChangementValeur> CodeDUCSChangementValeurs { get; }

		/// <summary>
		/// Recherche dans la liste codeDUCSChangementValeurs avec un instanceId pour trouver un CodeDUCSChangementValeurs.
		/// </summary>
		/// <param name="instanceId">Id de l'instance à trouver.</param> 
		/// <returns>le CodeDUCSChangementValeurs si trouvé.</returns>
		ICodeDUCSChangementValeur GetFromCodeDUCSChangementValeurs(Guid instanceId);

		/// <summary>
		/// Liste des rubriques liées à ce code, utilisée pour vérifier s'il y a un changement de valeurs de code.
		/// </summary>
		[Browsable(false)]
		UbiList<IRubrique> Rubriques { get; }

		/// <summary>
		/// Recherche dans la liste rubriques avec un instanceId pour trouver un IRubrique.
		/// </summary>
		/// <param name="instanceId">Id de l'instance à trouver.</param> 
		/// <returns>le IRubrique si trouvé.</returns>
		IRubrique GetFromRubriques(Guid instanceId);

		/// <summary>
		/// Retourne le code qui doit être déclaré.
		/// </summary>
		/// <param name="evaluationContext">le contexte de l'évaluation.</param>
		/// <returns>Le code qui doit être déclaré.</returns>
		string GetCodeDeclaration(DUCSEvaluationContext evaluationContext);

		/// <summary>
		/// Retourne le qualifiant dde substitution déclaré.
		/// </summary>
		/// <param name="evaluationContext">le contexte de l'évaluation.</param>
		/// <returns>Le qualifiant de substitution déclaré.</returns>
		string GetQualifiantSubstitutionMontant(DUCSEvaluationContext evaluationContext);

		/// <summary>
		/// Retourne le qualifiant dde substitution déclaré.
		/// </summary>
		/// <param name="evaluationContext">le contexte de l'évaluation.</param>
		/// <returns>Le qualifiant de substitution déclaré.</returns>
		string GetQualifiantSubstitutionMontant2(DUCSEvaluationContext evaluationContext);
	}
}
