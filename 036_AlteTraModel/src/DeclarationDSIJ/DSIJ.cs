using System;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.Declarations;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.DeclarationDSIJ
{
  #region Interface DSIJ

  /// <summary>
  /// Déclaration de l'arrêt de travail
  /// </summary>
  public interface IDSIJ : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder, IDeclarationSuivi
  {
    /// <summary>
    /// Identifies the employee; the Salarie navigation property below carries the matching entity.
    /// </summary>
    Guid IdSalarie { get; set; }
    UbiDate DateDebut { get; set; }
    UbiDate DateFin { get; set; }
    /// <summary>
    /// Stores the generated XML stream as raw bytes.
    /// </summary>
    byte[] FichierXML { get; set; }
    TypeArretDSIJ TypeArret { get; set; }
    string LabelDSIJ { get; }
    TypeActionDSIJ Action { get; set; }
    StatutDSIJ Statut { get; set; }
    /// <summary>
    /// Nullable: a declaration without a predecessor has no value here. It matches the
    /// DSIJPrecedente link.
    /// </summary>
    Guid? IdDSIJPrecedente { get; set; }
    /// <summary>
    /// Tri-state flags: null means not filled in, which differs from false.
    /// </summary>
    bool? Maternite_TravailNuit { get; set; }
    bool? Maternite_RisquesParticuliers { get; set; }
    /// <summary>
    /// Number of the corrective declaration.
    /// </summary>
    int NoRectificative { get; set; }
    /// <summary>
    /// Read-only, so callers cannot set the form type directly.
    /// </summary>
    TypeFormulaireDSIJ TypeFormulaire { get; }
    bool? AT_AutreVictime { get; set; }
    UbiDate AT_DateAccident { get; set; }
    /// <summary>
    /// Nullable amount: null means not entered, not zero.
    /// </summary>
    decimal? AT_SalaireMinimum { get; set; }
    string AT_NoContratTravail { get; set; }
    UbiDate AT_DateContratTravail { get; set; }
    bool? Maladie_CasParticulier { get; set; }
    bool? Maladie_PlusNHeures { get; set; }
    /// <summary>
    /// Read-only task, derived by the implementation.
    /// </summary>
    TypeTacheDSIJ Tache { get; }
    string CodeSalarie { get; }
    string NomSalarie { get; }
    string PrenomSalarie { get; }
    /// <summary>
    /// Read-only state flags; callers use them to decide which actions are offered and cannot set
    /// them.
    /// </summary>
    bool Initiale { get; }
    bool RectificativeAutorisee { get; }
    bool RepriseAutorisee { get; }
    bool NonRepris { get; }
    bool RepriseTempsPartiel { get; }
    /// <summary>
    /// UI-only markers settable from the screen.
    /// </summary>
    bool UI_Nouvelle { get; set; }
    bool UI_Terminee { get; set; }
    /// <summary>
    /// Read-only; whether subrogation is requested is not set directly here.
    /// </summary>
    bool SubrogationDemandee { get; }
    string LabelSalarie { get; }

    /// <summary>
    /// Dictionnaire des Pieces jointes pour le flux
    /// </summary>
    Dictionary<string, byte[]> PiecesJointesFlux { get; }

    /// <summary>
    /// Salarié de la DSIJ
    /// </summary>
    [Browsable(false)]
    AlteTra.Model.Salaries.ISalarie Salarie { get; set; }

    /// <summary>
    /// Entité DSIJSubrogation
    /// </summary>
    [Browsable(false)]
    IDSIJSubrogation DSIJSubrogation { get; set; }

    /// <summary>
    /// Entité DSIJSalarie
    /// </summary>
    [Browsable(false)]
    IDSIJSalarie DSIJSalarie { get; set; }

    /// <summary>
    /// Entité DSIJArret
    /// </summary>
    [Browsable(false)]
    IDSIJArret DSIJArret { get; set; }

    /// <summary>
    /// Entité DSIJEmetteur
    /// </summary>
    [Browsable(false)]
    IDSIJEmetteur DSIJEmetteur { get; set; }

    /// <summary>
    /// Liste d'entité : DSIJRevenu
    /// </summary>
    [Browsable(false)]
    UbiList<IDSIJRevenu> DSIJRevenus { get; }

    /// <summary>
    /// Récupère une instance de DSIJRevenu
    /// </summary>
    /// <param name="typeRevenu">Type de salaire</param>
    /// <param name="fin">Date de fin du revenu</param>
    /// <param name="debut">Date de début du revenu</param>
    /// <returns>L'instance dont les valeurs correspondent ou null</returns>
    IDSIJRevenu GetFromDSIJRevenus(TypeSalaireDSIJ typeRevenu, UbiDate fin, UbiDate debut);

    /// <summary>
    /// Liste d'entité : DSIJJustificatifDroits
    /// </summary>
    [Browsable(false)]
    UbiList<IDSIJJustificatifDroits> DSIJJustificatifsDroits { get; }

    /// <summary>
    /// Récupère une instance de DSIJJustificatifDroits à partir d'un index
    /// </summary>
    /// <param name="indice">L'index du DSIJJustificatifDroits à retrouver</param>
    /// <returns>L'instance dont les valeurs correspondent ou null</returns>
    IDSIJJustificatifDroits GetFromDSIJJustificatifsDroits(int indice);

    /// <summary>
    /// Entité DSIJEmployeur
    /// </summary>
    [Browsable(false)]
    IDSIJEmployeur DSIJEmployeur { get; set; }

    /// <summary>
    /// Entité DSIJEtablissementAttache
    /// </summary>
    [Browsable(false)]
    IDSIJEtablissementAttache DSIJEtablissementAttache { get; set; }

    /// <summary>
    /// Entité DSIJMedecinTravail
    /// </summary>
    [Browsable(false)]
    IDSIJMedecinTravail DSIJMedecinTravail { get; set; }

    /// <summary>
    /// Liste d'entité : DSIJInterruptionActivite_AT
    /// </summary>
    [Browsable(false)]
    UbiList<IDSIJInterruptionActivite_AT> DSIJInterruptionActivites_AT { get; }

    /// <summary>
    /// Récupère une instance de DSIJInterruptionActivite_AT
    /// </summary>
    /// <param name="debut">Date de début</param>
    /// <param name="fin">Date de fin</param>
    /// <returns>L'instance dont les valeurs correspondent ou null</returns>
    IDSIJInterruptionActivite_AT GetFromDSIJInterruptionActivites_AT(UbiDate debut, UbiDate fin);

    /// <summary>
    /// Champs entité de la liaison DSIJSuivante
    /// </summary>
    [Browsable(false)]
    IDSIJ DSIJSuivante { get; set; }

    /// <summary>
    /// Liste d'entité : DSIJPieceJointe
    /// </summary>
    [Browsable(false)]
    UbiList<IDSIJPieceJointe> DSIJPiecesJointes { get; }

    /// <summary>
    /// Récupère une instance de DSIJPieceJointe à partir de son identifiant
    /// </summary>
    /// <param name="instanceId">L'identifiant du DSIJPieceJointe à retrouver</param>
    /// <returns>L'instance dont les valeurs correspondent ou null</returns>
    IDSIJPieceJointe GetFromDSIJPiecesJointes(Guid instanceId);

    /// <summary>
    /// Champs entité de la liaison DSIJPrecedente
    /// </summary>
    [Browsable(false)]
    IDSIJ DSIJPrecedente { get; set; }
  }
  #endregion

  #region Interface DSIJArret

  /// <summary>
  /// Arrêt de travail de la DSIJ
  /// </summary>
  public interface IDSIJArret : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration; the DSIJ navigation property must refer to the same
    /// record.
    /// </summary>
    Guid IdDSIJ { get; set; }
    UbiDate DernierJourTravail { get; set; }
    string Motif { get; set; }
    string TypeRepriseActivite { get; set; }
    UbiDate DateReprise { get; set; }

    /// <summary>
    /// Hidden from property grids so the back-reference is not shown or edited there.
    /// </summary>
    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJEmetteur

  /// <summary>
  /// Émetteur de la DSIJ
  /// </summary>
  public interface IDSIJEmetteur : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration.
    /// </summary>
    Guid IdDSIJ { get; set; }
    string Siret { get; set; }
    string Email { get; set; }
    string Civilite { get; set; }
    string NomUsage { get; set; }
    string Prenom { get; set; }
    string NomFamille { get; set; }
    string CodePostal { get; set; }
    string Ville { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJEmployeur

  /// <summary>
  /// Employeur de la DSIJ
  /// </summary>
  public interface IDSIJEmployeur : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration; address parts are stored as separate fields.
    /// </summary>
    Guid IdDSIJ { get; set; }
    string Siret { get; set; }
    string NomVoie { get; set; }
    string MentionDistribution { get; set; }
    string NomPays { get; set; }
    string Telephone { get; set; }
    string RaisonSociale { get; set; }
    string Civilite { get; set; }
    string NomUsage { get; set; }
    string Prenom { get; set; }
    string NomFamille { get; set; }
    string TypePersonneMorale { get; set; }
    string CodePostal { get; set; }
    string Ville { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJEtablissementAttache

  /// <summary>
  /// Établissement d'attache de la DSIJ
  /// </summary>
  public interface IDSIJEtablissementAttache : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Risk code of the attachment establishment, kept next to its address fields.
    /// </summary>
    string CodeRisque { get; set; }
    Guid IdDSIJ { get; set; }
    string Siret { get; set; }
    string NomVoie { get; set; }
    string MentionDistribution { get; set; }
    string NomPays { get; set; }
    string Email { get; set; }
    string CodePostal { get; set; }
    string Ville { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJInterruptionActivite

  /// <summary>
  /// Interruption d'activité d'un revenu de la DSIJ
  /// </summary>
  public interface IDSIJInterruptionActivite : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// This child belongs to an income line, not directly to the declaration.
    /// </summary>
    Guid IdDSIJRevenu { get; set; }
    string Motif { get; set; }
    /// <summary>
    /// Nullable measures: null means not supplied, not zero.
    /// </summary>
    decimal? TravailReel { get; set; }
    decimal? TravailTheorique { get; set; }
    decimal? SalaireRetabli { get; set; }
    /// <summary>
    /// Position of the interruption within its income; GetFromDSIJInterruptionsActivite looks it up
    /// by this value.
    /// </summary>
    int Indice { get; set; }

    [Browsable(false)]
    IDSIJRevenu DSIJRevenu { get; set; }
  }
  #endregion

  #region Interface DSIJInterruptionActivite_AT

  /// <summary>
  /// Interruption d'activité pour accident du travail
  /// </summary>
  public interface IDSIJInterruptionActivite_AT : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration; the Debut/Fin pair is the key used by
    /// GetFromDSIJInterruptionActivites_AT.
    /// </summary>
    Guid IdDSIJ { get; set; }
    UbiDate Debut { get; set; }
    UbiDate Fin { get; set; }
    string Motif { get; set; }
    string MaintienSalaire { get; set; }
    /// <summary>
    /// Nullable amounts: null means not entered.
    /// </summary>
    decimal? BrutPerdu { get; set; }
    decimal? Cotisations { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJJustificatifDroits

  /// <summary>
  /// Justificatif des droits de la DSIJ
  /// </summary>
  public interface IDSIJJustificatifDroits : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration.
    /// </summary>
    Guid IdDSIJ { get; set; }
    /// <summary>
    /// Nullable period value: null means not entered.
    /// </summary>
    int? Periode { get; set; }
    UbiDate Debut { get; set; }
    UbiDate Fin { get; set; }
    decimal? HeuresTravaillees { get; set; }
    decimal? Cotisations { get; set; }
    /// <summary>
    /// Position used by GetFromDSIJJustificatifsDroits to find this proof.
    /// </summary>
    int Indice { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJMedecinTravail

  /// <summary>
  /// Médecin du travail de la DSIJ
  /// </summary>
  public interface IDSIJMedecinTravail : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration.
    /// </summary>
    Guid IdDSIJ { get; set; }
    string NomVoie { get; set; }
    string MentionDistribution { get; set; }
    string NomPays { get; set; }
    string Civilite { get; set; }
    string NomFamille { get; set; }
    string Prenom { get; set; }
    string CodePostal { get; set; }
    string Ville { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJPieceJointe

  /// <summary>
  /// Pièce jointe de la DSIJ
  /// </summary>
  public interface IDSIJPieceJointe : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration; the file content is held in memory as bytes.
    /// </summary>
    Guid IdDSIJ { get; set; }
    string NomFichier { get; set; }
    string TypeMime { get; set; }
    /// <summary>
    /// Raw content; TypeMime describes how it is interpreted.
    /// </summary>
    byte[] Fichier { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJRevenu

  /// <summary>
  /// Revenu de la DSIJ
  /// </summary>
  public interface IDSIJRevenu : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Foreign key to the parent declaration; GetFromDSIJRevenus finds an income by type, end and
    /// start date.
    /// </summary>
    Guid IdDSIJ { get; set; }
    UbiDate Debut { get; set; }
    UbiDate Fin { get; set; }
    /// <summary>
    /// Nullable amounts: null means not supplied, which differs from zero.
    /// </summary>
    decimal? Montant { get; set; }
    TypeSalaireDSIJ TypeRevenu { get; set; }
    UbiDate Echeance { get; set; }
    decimal? Cotisations { get; set; }
    decimal? Avantages { get; set; }
    decimal? Gratifications { get; set; }
    decimal? FraisProfessionnels { get; set; }
    decimal? Deductions { get; set; }
    /// <summary>
    /// Optional link to a payslip; null when the income was not taken from one.
    /// </summary>
    Guid? IdBulletin { get; set; }
    /// <summary>
    /// Marks the income to be skipped while keeping it stored.
    /// </summary>
    bool AIgnorer { get; set; }

    /// <summary>
    /// Liste d'entité : DSIJInterruptionActivite
    /// </summary>
    [Browsable(false)]
    UbiList<IDSIJInterruptionActivite> DSIJInterruptionsActivite { get; }

    /// <summary>
    /// Récupère une instance de DSIJInterruptionActivite à partir d'un index
    /// </summary>
    /// <param name="indice">L'index du DSIJInterruptionActivite à retrouver</param>
    /// <returns>L'instance dont les valeurs correspondent ou null</returns>
    IDSIJInterruptionActivite GetFromDSIJInterruptionsActivite(int indice);

    /// <summary>
    /// Back-reference to the owning declaration.
    /// </summary>
    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJSalarie

  /// <summary>
  /// Salarié de la DSIJ
  /// </summary>
  public interface IDSIJSalarie : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Social security number stored as text.
    /// </summary>
    string NoSS { get; set; }
    Guid IdDSIJ { get; set; }
    string Code { get; set; }
    string NomVoie { get; set; }
    string MentionDistribution { get; set; }
    string NomPays { get; set; }
    string Civilite { get; set; }
    string NomUsage { get; set; }
    string Prenom { get; set; }
    string NomFamille { get; set; }
    string AttributProf { get; set; }
    /// <summary>
    /// Kept apart from the other dates; may stay empty.
    /// </summary>
    UbiDate DateNaissanceEnfant { get; set; }
    string StatutActivite { get; set; }
    UbiDate DateEmbauche { get; set; }
    string CodePostal { get; set; }
    string Ville { get; set; }

    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion

  #region Interface DSIJSubrogation

  /// <summary>
  /// Subrogation de la DSIJ
  /// </summary>
  public interface IDSIJSubrogation : IPaieTransactable, UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable, IUbiInstanceIdHolder
  {
    /// <summary>
    /// Subrogation period, held as a start/end pair.
    /// </summary>
    UbiDate Debut { get; set; }
    UbiDate Fin { get; set; }
    string Siret { get; set; }
    Guid IdDSIJ { get; set; }
    string MaintienSalaire { get; set; }
    /// <summary>
    /// The IBAN is stored in separate parts; the read-only IBAN property below exposes it as a
    /// whole.
    /// </summary>
    string IBAN1 { get; set; }
    string IBAN2 { get; set; }
    string IBAN3 { get; set; }
    string IBAN4 { get; set; }
    string IBAN5 { get; set; }
    string IBAN6 { get; set; }
    string IBAN7 { get; set; }

    /// <summary>
    /// IBAN de l'établissement de la subrogation
    /// </summary>
    string IBAN { get; }
    /// <summary>
    /// Last part of the stored IBAN.
    /// </summary>
    string IBAN8 { get; set; }
    /// <summary>
    /// Stored separately from the numbered parts.
    /// </summary>
    string IBANPaysChk { get; set; }

    /// <summary>
    /// Back-reference to the owning declaration.
    /// </summary>
    [Browsable(false)]
    IDSIJ DSIJ { get; set; }
  }
  #endregion
}
