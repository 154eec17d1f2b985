namespace AlteTra.Model.PlanPaie
{
	using System;
	using System.ComponentModel;
	using AlteTra.Model.Main;
	using AlteTra.Model.Plannings;
	using AlteTra.Model.Salaries;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using AlteTra.Model.Bulletins;








	/// <summary>
	/// Interface ICompteur.
	/// </summary>
	public interface ICompteur : IPaieTransactable, IEntiteVersions
	{
		CompteurHelperObject Helper { get; }
		#region Getter

		#region L'identifiant de l'instance de l'objet "ICompteur"

		/// <summary>
		/// Code du Compteur.
		/// </summary>
		string Code { get; set; }

		/// <summary>
		/// Description du Compteur.
		/// </summary>
		string Libelle { get; set; }

		/// <summary>
		/// Mois à partir duquel les compteurs du salarié sont initialisés en allouant la durée acquise par le salarié déterminé pendant le traitement.
		/// </summary>
		MoisEnum MoisInitialisation { get; set; }

		/// <summary>
		/// Durée de prise en jours (en heures si anciennes absences) prévue. Période au-delà de laquelle le compteur acquis doit s'incrémenter de nouveau par rapport à la date des prises (-1 = aucune borne fixée). Si le paramètre de première prise est renseigné, la durée se compte à partir de la date de première prise, sinon de la date de début.
		/// </summary>
		int DureeDePrise { get; set; }

		/// <summary>
		/// Nombre de jours maximum pendant lequel les prises doivent avoir lieu.
		/// </summary>
		int DelaiDePrise { get; set; }

		/// <summary>
		/// Expression permettant de déterminer le nombre de jours d'absence auxquels donne droit une absence.
		/// </summary>
		string ValeurAcquise { get; set; }

		/// <summary>
		/// Expression permettant de déterminer le nombre total de jours d'absence auxquels donne droit l'absence prise.
		/// </summary>
		string ValeurPrise { get; set; }

		/// <summary>
		/// Expression permettant de déterminer une valeur complémentaire acquise sur le compteur.
		/// </summary>
		string ValeurAcquiseSupplementaire { get; set; }

		/// <summary>
		/// Expression permettant de déterminer une valeur complémentaire prise sur le compteur.
		/// </summary>
		string ValeurPriseSupplementaire { get; set; }

		/// <summary>
		/// Nature d'événement principal, c'est à dire celle que l'on prendra le cas échéant pour déterminer les compteurs pris et assurer le décompte des périodes.
		/// </summary>
		System.Nullable<System.Guid> IdNatureEvenementPris { get; set; }

		/// <summary>
		/// Id du compteur principal
		/// </summary>
		System.Nullable<System.Guid> IdCompteurPrincipal { get; set; }

		/// <summary>
		/// Compteur principal
		/// </summary>
		[Browsable(false)]
		ICompteur CompteurPrincipal { get; set; }

		/// <summary>
		/// Sous-compteur liés au compteur principal.
		/// </summary>
		[Browsable(false)]
		UbiList<ICompteur> SousCompteurs { get; }

		/// <summary>
		/// Retourne le sous-compteur correspondant à l'identifiant passé en paramètre.
		/// </summary>
		ICompteur GetFromSousCompteurs(System.Guid instanceId);

		/// <summary>
		/// La liste des instances de l'objet "CompteurVersion" de cet objet "Compteur".
		/// </summary>
		[Browsable(false)]
		UbiList<ICompteurVersion> Versions { get; }

		/// <summary>
		/// Retourne l'élément de la liste des versions correspondant à l'idMiseAJourPlanPaie passé en paramètre.
		/// L'id de la mise à jour est son identifiant.
		/// Note : Les versions n'étant pas chargées quand elles ne sont pas explicitement demandées par le ORM,
		/// la liste sera toujours vide à moins d'appeler préalablement l'une des méthodes suivantes :
		/// - CompteurService.CreateNewVersion(ICompteur entite)
		/// - CompteurService.GetAvecVersionsToutes(ICompteur entite)
		/// - CompteurService.GetVersionEnCours(ICompteur entite)
		/// </summary>
		/// <param name="idMiseAJourPlanPaie">The unique identifier of the element to locate within the versions.</param>
		/// <returns>Returns CompteurVersion.</returns>
		ICompteurVersion GetFromVersions(System.Guid idMiseAJourPlanPaie);

		/// <summary>
		/// Version en cours correspondant à la mise à jour en cours
		/// </summary>
		ICompteurVersion VersionEnCours { get; set; }

		/// <summary>
		/// Nature d'événement principal, c'est à dire celle que l'on prendra le cas échéant pour déterminer les compteurs pris et assurer le décompte des périodes.
		/// </summary>
		[Browsable(false)]
		INatureEvenement NatureEvenement { get; set; }

		#endregion

		#endregion

		#region Les propriétés métiers

		/// <summary>
		/// Expression déterminant si cette rubrique doit être intégrée au calcul de ce compteur.
		/// </summary>
		string ConditionAffectation { get; set; }

		/// <summary>
		/// Règles de valorisation de ce compteur.
		/// </summary>
		ValorisationCompteurEnum Valorisation { get; set; }

		/// <summary>
		/// Ce compteur doit-il être activé lors du traitement de sortie d'un salarié ?
		/// </summary>
		bool ReinitialisationSortieDuSalarie { get; set; }

		/// <summary>
		/// Est-ce un compteur fiscal ? Pour rappel, un compteur est fiscal quand il sert à déterminer un montant non imposable.
		/// </summary>
		bool EstFiscal { get; set; }

		#region Profils modificateurs

		/// <summary>
		/// Explication de la création d'un nouvel objet Profil.
		/// (typeof(AlteTra.Model.PlanPaie.Profil))
		/// </summary>
		IElementProfilCompteur AddProfilsModificateurs(IProfil profil);

		/// <summary>
		/// Profils modificateurs se sont vus notifiés de la possibilité de modifier certains aspects de ce compteur au sein de leurs règles.
		/// </summary>
		[Browsable(false)]
		UbiList<IProfil> ProfilsModificateurs { get; }

		/// <summary>
		/// Eléments de profils modificateurs se sont vus notifiés de la possibilité de modifier certains aspects de ce compteur au sein de leurs règles.
		/// </summary>
		[Browsable(false)]
		UbiList<IElementProfilCompteur> ElementsProfilCompteur { get; }

		/// <summary>
		/// Retourne l'élément de profil modificateur correspondant au profil passé en paramètre.
		/// </summary>
		IElementProfilCompteur GetFromElementsProfilCompteur(System.Guid idProfil);
		#endregion

		/// <summary>
		/// Linking a variable group creates an association entity, which is returned so the caller
		/// can set its Ordre display order.
		/// </summary>
		IAssociationGroupeCompteur AddGroupes(IGroupeVariable groupeVariable);

		/// <summary>
		/// Groups reached through AssociationsGroupeCompteur. Hidden from property grids like the
		/// other navigation lists.
		/// </summary>
		[Browsable(false)]
		UbiList<IGroupeVariable> Groupes { get; }

		/// <summary>
		/// One association per linked group, each holding the ids and the display order.
		/// </summary>
		[Browsable(false)]
		UbiList<IAssociationGroupeCompteur> AssociationsGroupeCompteur { get; }

		/// <summary>
		/// Looks up the association by group id, not by association id.
		/// </summary>
		IAssociationGroupeCompteur GetFromAssociationsGroupeCompteur(System.Guid idGroupeVariable);
		#endregion

		#region Services

		/// <summary>
		/// Cherche les compteurs liés au compteur en question.
		/// </summary>
		UbiList<ICompteurReelDto> ChercheCompteursReelsLies(TypeProfilEnum typeProfil, TousProfilsEnum typeListe);
		#endregion

		#region Méthodes métiers

		/// <summary>
		/// filtreVersion selects whether the profile elements are filtered by version. Because
		/// versions are loaded only on demand, filtering may depend on those versions having been
		/// loaded first.
		/// </summary>
		UbiList<IElementProfilCompteur> GetElementsProfilCompteur(bool filtreVersion);

		/// <summary>
		/// listeProfilsLies is passed by ref, so the implementation may replace the caller's list
		/// and not only add to it. Reuse the same variable across calls and re-read it afterwards.
		/// The theme and group associations are passed so the resulting DTO can record its origin
		/// theme, group, order and priority.
		/// </summary>
		ICompteurReelDto GetCompteurReel(IProfil profil, ref UbiList<IProfil> listeProfilsLies, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeCompteur associationGroupeCompteur);

		/// <summary>
		/// Takes the same profile, theme and group inputs as GetCompteurReel but has no
		/// linked-profile list.
		/// </summary>
		ICompteurReelDto CreeCompteurReel(IProfil profil, IAssociationThemeGroupe associationThemeGroupe, IAssociationGroupeCompteur associationGroupeCompteur);

		/// <summary>
		/// Builds up to nbPeriodesDemandees periods for the bulletin. The nullable
		/// dureeDePriseReelle, delaiDePriseReel and moisInitialisationReel carry values already
		/// resolved for this counter, for example by a modifying profile. Keep the DureeDePrise
		/// convention where -1 means no bound, so a passed -1 is not mistaken for a missing value.
		/// </summary>
		UbiList<ISalarieCompteurPeriodeDto> InitialisePeriodes(IBulletin bulletin, int nbPeriodesDemandees, UbiDate dateRegularisation, int? dureeDePriseReelle, int? delaiDePriseReel, MoisEnum? moisInitialisationReel);

		/// <summary>
		/// Expression problems are added to the supplied container rather than thrown, so the
		/// caller must inspect it afterwards.
		/// </summary>
		void ValidateCompleteExpressions(UbiErrorContainer errors);
		#endregion
	}
}
