namespace AlteTra.Model.Bulletins
{
	using System.Xml.Serialization;
	using AlteTra.Model.Salaries;
	using AlteTra.Model.Main;
	using AlteTra.Model.PlanPaie;
	using AlteTra.Model.Comptabilite;
	using AlteTra.Model.Outils;
	using AlteTra.Model.Paiements;
	using Valdera.Kernel.Collections;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;

	/// <summary>
	/// Interface métier de AlteTra.Model.Bulletins.EditionBulletin
	/// </summary>
	public interface IEditionBulletin
	{
		/// <summary>
		/// Liste: Corps
		/// </summary>
		UbiList<IEditionBulletinLigne> Corps { get; }

		/// <summary>
		/// Le code du salarié concerné par le bulletin.
		/// </summary>		
		string SalarieCode { get; set; }

		/// <summary>
		/// Groupe de propriétés: PrénomNomContact
		/// </summary>		
		string SalarieNom { get; set; }

		/// <summary>
		/// Groupe de propriétés: PrénomNomContact
		/// </summary>		
		string SalariePrenom { get; set; }

		/// <summary>
		/// Montant net à payer. A noter que le signe de ce montant peut être négatif si il s'agit d'un solde négatif
		/// </summary>		
		decimal NetAPayer { get; set; }

		/// <summary>
		/// Propriété: Numéro de sécurité sociale du salarié
		/// </summary>		
		string SalarieNoSS { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string EtablissementAdresse { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string EtablissementComplement { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string EtablissementCodePostal { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string EtablissementBureauDistributeur { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string EtablissementVille { get; set; }

		/// <summary>
		/// Propriété: SIRET de l'établissement
		/// </summary>		
		string EtablissementSIRET { get; set; }

		/// <summary>
		/// Propriété: CodeAPE de l'établissement
		/// </summary>		
		string EtablissementCodeAPE { get; set; }

		/// <summary>
		/// Propriété: Convention collective du salarié
		/// </summary>		
		string SalarieConventionCollective { get; set; }

		/// <summary>
		/// Propriété: Emploi du salarié
		/// </summary>		
		string SalarieEmploi { get; set; }

		/// <summary>
		/// Propriété: Niveau du salarié
		/// </summary>		
		string SalarieNiveau { get; set; }

		/// <summary>
		/// Heure horaire de référence du salarié
		/// </summary>		
		decimal SalarieHoraire { get; set; }

		/// <summary>
		/// Montant du brut calculé
		/// </summary>		
		decimal Brut { get; set; }

		/// <summary>
		/// Montant de la somme des retenues salariales calculées
		/// </summary>		
		decimal Cotisal { get; set; }

		/// <summary>
		/// Montant de la somme des retenues patronales calculées
		/// </summary>		
		decimal Cotipat { get; set; }

		/// <summary>
		/// Montant de la somme des retenues impôt calculées
		/// </summary>		
		decimal Avantur { get; set; }

		/// <summary>
		/// Montant de l'impôt net calculé
		/// </summary>		
		decimal Netimpo { get; set; }

		/// <summary>
		/// Total du nombre d'heures travaillées
		/// </summary>		
		decimal Totalhtrav { get; set; }

		/// <summary>
		/// Total du nombre d'heures supp travaillées
		/// </summary>		
		decimal Totalhs { get; set; }

		/// <summary>
		/// Date de début de période de paie
		/// </summary>		
		UbiDate PeriodeDebut { get; set; }

		/// <summary>
		/// Date de fin de période de paie
		/// </summary>		
		UbiDate PeriodeFin { get; set; }

		/// <summary>
		/// Date de paiement du bulletin de salaire
		/// </summary>		
		UbiDate DatePaiement { get; set; }

		/// <summary>
		/// Raison sociale de l'établissement
		/// </summary>		
		string EtablissementRaisonSociale { get; set; }

		/// <summary>
		/// Code de civilité du salarié
		/// </summary>		
		CiviliteEnum SalarieCivilite { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string SalarieAdresse { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string SalarieComplement { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string SalarieCodePostal { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string SalarieBureauDistributeur { get; set; }

		/// <summary>
		/// Groupe de propriétés: AdressePostale
		/// </summary>		
		string SalarieVille { get; set; }

		/// <summary>
		/// Montant du brut annuel calculé
		/// </summary>		
		decimal BrutAnnuel { get; set; }

		/// <summary>
		/// Montant de la somme des retenues salariales annuelles calculées
		/// </summary>		
		decimal CotisalAnnuel { get; set; }

		/// <summary>
		/// Montant de la somme des retenues patronales annuelles calculées
		/// </summary>		
		decimal CotipatAnnuel { get; set; }

		/// <summary>
		/// Montant de la somme des retenues impôt annuelles calculées
		/// </summary>		
		decimal AvanturAnnuel { get; set; }

		/// <summary>
		/// Montant de l'impôt net annuel calculé
		/// </summary>		
		decimal NetimpoAnnuel { get; set; }

		/// <summary>
		/// Total du nombre d'heures annuel travaillées
		/// </summary>		
		decimal TotalhtravAnnuel { get; set; }

		/// <summary>
		/// Total du nombre d'heures annuel supp travaillées
		/// </summary>		
		decimal TotalhsAnnuel { get; set; }

		/// <summary>
		/// Propriété: Identifiant du bulletin
		/// </summary>		
		System.Guid IdBulletin { get; set; }

		/// <summary>
		/// Titre: Rue
		/// </summary>		
		string SalarieNumeroRue { get; set; }

		/// <summary>
		/// Titre: Rue
		/// </summary>		
		string EtablissementNumeroRue { get; set; }

		/// <summary>
		/// Code indice de répétition de l'adresse salarié
		/// </summary>		
		BisTerEnum SalarieBisTer { get; set; }

		/// <summary>
		/// Code indice de répétition de l'adresse établissement
		/// </summary>		
		BisTerEnum EtablissementBisTer { get; set; }

		/// <summary>
		/// Mode de paiement du salarié
		/// </summary>		
		ModePaiementEnum SalarieModePaiement { get; set; }

		/// <summary>
		/// Date d'anciennetée du salarié
		/// </summary>		
		UbiDate SalarieDateAnciennete { get; set; }

		/// <summary>
		/// Jours de congés acquis année précédente (stockés en centième valeur par défaut)
		/// </summary>		
		decimal CPAcquisAnneePrecedente { get; set; }

		/// <summary>
		/// Jours de congés pris année précédente (stockés en centième valeur par défaut)
		/// </summary>		
		decimal CPPrisAnneePrecedente { get; set; }

		/// <summary>
		/// Jours de congés restant année précédente (stockés en centième valeur par défaut)
		/// </summary>		
		decimal CPResteAnneePrecedente { get; set; }

		/// <summary>
		/// Jours de congés acquis année en cours (stockés en centième valeur par défaut)
		/// </summary>		
		decimal CPAcquisAnneeEnCours { get; set; }

		/// <summary>
		/// Jours de congés pris année en cours (stockés en centième valeur par défaut)
		/// </summary>		
		decimal CPPrisAnneeEnCours { get; set; }

		/// <summary>
		/// Jours de congés restant année en cours (stockés en centième valeur par défaut)
		/// </summary>		
		decimal CPResteAnneeEnCours { get; set; }

		/// <summary>
		/// Commentaire de type 1 sur le bulletin
		/// </summary>		
		string CommentaireBulletin1 { get; set; }

		/// <summary>
		/// Commentaire de type 2 sur le bulletin
		/// </summary>		
		string CommentaireBulletin2 { get; set; }

		/// <summary>
		/// Commentaire de type 3 sur le bulletin
		/// </summary>		
		string CommentaireBulletin3 { get; set; }

		/// <summary>
		/// Commentaire de type 4 sur le bulletin
		/// </summary>		
		string CommentaireBulletin4 { get; set; }

		/// <summary>
		/// Date de sortie du salarié
		/// </summary>		
		UbiDate SalarieDateSortie { get; set; }

		/// <summary>
		/// Jours de RTT acquis (stockés en centième valeur par défaut)
		/// </summary>		
		decimal RTTAcquis { get; set; }

		/// <summary>
		/// Jours de RTT pris (stockés en centième valeur par défaut)
		/// </summary>		
		decimal RTTPris { get; set; }

		/// <summary>
		/// Jours de RTT restant (stockés en centième valeur par défaut)
		/// </summary>		
		decimal RTTReste { get; set; }

		/// <summary>
		/// Coefficient du salarié
		/// </summary>		
		string SalarieCoefficient { get; set; }

		/// <summary>
		/// Indice du salarié
		/// </summary>		
		string SalarieIndice { get; set; }

		/// <summary>
		/// Affichage Numéro URSSAF de l'établissement paie
		/// </summary>		
		string EtablissementNoURSSAF { get; set; }

		/// <summary>
		/// Affichage Numéro de voie du salarié paie
		/// </summary>		
		string SalarieNumeroVoie { get; set; }

		/// <summary>
		/// Affichage Numéro de voie de l'établissement paie
		/// </summary>		
		string EtablissementNumeroVoie { get; set; }

		/// <summary>
		/// Format d'affiche des congés
		/// </summary>		
		FormatCongesBulletinEnum FormatEditionConges { get; set; }

		/// <summary>
		/// Libellé de ligne 1 en entête du bulletin
		/// </summary>		
		string EnteteBulletin1 { get; set; }

		/// <summary>
		/// Libellé de ligne 2 en entête du bulletin
		/// </summary>		
		string EnteteBulletin2 { get; set; }

		/// <summary>
		/// Libellé de ligne 3 en entête du bulletin
		/// </summary>		
		string EnteteBulletin3 { get; set; }

		/// <summary>
		/// Libellé de ligne 4 en entête du bulletin
		/// </summary>		
		string EnteteBulletin4 { get; set; }

		/// <summary>
		/// Libellé de ligne 5 en entête du bulletin
		/// </summary>		
		string EnteteBulletin5 { get; set; }

		/// <summary>
		/// Libellé de ligne 6 en entête du bulletin
		/// </summary>		
		string EnteteBulletin6 { get; set; }

		/// <summary>
		/// Libellé de ligne 7 en entête du bulletin
		/// </summary>		
		string EnteteBulletin7 { get; set; }

		/// <summary>
		/// Libellé de ligne 8 en entête du bulletin
		/// </summary>		
		string EnteteBulletin8 { get; set; }

		/// <summary>
		/// Valeur de ligne 1 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur1 { get; set; }

		/// <summary>
		/// Valeur de ligne 2 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur2 { get; set; }

		/// <summary>
		/// Valeur de ligne 3 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur3 { get; set; }

		/// <summary>
		/// Valeur de ligne 4 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur4 { get; set; }

		/// <summary>
		/// Valeur de ligne 5 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur5 { get; set; }

		/// <summary>
		/// Valeur de ligne 6 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur6 { get; set; }

		/// <summary>
		/// Valeur de ligne 7 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur7 { get; set; }

		/// <summary>
		/// Valeur de ligne 8 en entête du bulletin
		/// </summary>		
		string EnteteBulletinValeur8 { get; set; }

		/// <summary>
		/// Recup congé acquis (stockés en centième valeur par défaut)
		/// </summary>		
		decimal RCAcquis { get; set; }

		/// <summary>
		/// Recup congé pris (stockés en centième valeur par défaut)
		/// </summary>		
		decimal RCPris { get; set; }

		/// <summary>
		/// Recup congé reste (stockés en centième valeur par défaut)
		/// </summary>		
		decimal RCReste { get; set; }

		/// <summary>
		/// Montant total des allegements calculés
		/// </summary>		
		decimal TotalAllegement { get; set; }

		/// <summary>
		/// Montant total des versements calculés
		/// </summary>		
		decimal TotalVersement { get; set; }

		/// <summary>
		/// Date de début de période de paie de rappel
		/// </summary>		
		UbiDate RappelDebut { get; set; }

		/// <summary>
		/// Date de fin de période de paie de rappel
		/// </summary>		
		UbiDate RappelFin { get; set; }

		/// <summary>
		/// Total du taux pour le calcul du PAS
		/// </summary>		
		decimal CumulPas { get; set; }

		/// <summary>
		/// Solde de congés acquis
		/// </summary>		
		decimal CongesAnterieursAcquis { get; set; }

		/// <summary>
		/// Solde de congés pris
		/// </summary>		
		decimal CongesAnterieursPris { get; set; }

		/// <summary>
		/// Solde congés restants
		/// </summary>		
		decimal CongesAnterieursReste { get; set; }

		/// <summary>
		/// Visibilité ligne solde de congés
		/// </summary>		
		bool LigneCongesAnterieursVisible { get; set; }

		/// <summary>
		/// Logo de l'établissement
		/// </summary>		
		byte[] Logo { get; set; }

		/// <summary>
		/// Positionnement horizontal du logo
		/// </summary>		
		string PaddingLeftLogo { get; set; }

		/// <summary>
		/// Positionnement vertical du logo
		/// </summary>		
		string PaddingTopLogo { get; set; }
	}
}
