namespace AlteTra.Model.PlanPaie
{
  using System;
  using System.ComponentModel;

  using AlteTra.Model.Declarations;
  using AlteTra.Model.Main;

  using Valdera.Kernel.Collections;
  using Valdera.Kernel.Core;
  using Valdera.Kernel.DateTime;
  using Valdera.Kernel.Meta;
  using Valdera.Kernel.Sql;

  using SEM = AlteTra.Model.PlanPaie.Editions;

  /// <summary>
  /// Interface pour l'objet métier "Cumul"
  /// </summary>
  [Entites(Table = "PlanPaie_Cumul", MappeurType = typeof(CumulMapper))]
  public interface ICumul : ICalcul
  {
    #region Properties

    /// <summary>
    /// Type de cumul
    /// </summary>
    /// <value>
    /// Montant, Nombre ou Bulletin
    /// </value>
    [SqlFieldName("Type_Scale")]
    [Donnees]
    TypeScaleEnum TypeCumul { get; set; }

    /// <summary>
    /// Sens de cumul
    /// </summary>
    [Donnees]
    SensEnum Sens { get; set; }

    /// <summary>
    /// Etat du booléen "recalcul autorisé"
    /// </summary>
    [Donnees]
    bool RecalculAutorise { get; set; }

    /// <summary>
    /// Nature du cumul
    /// </summary>
    [Donnees(DefaultValue = NatureCumul.Bulletin)]
    NatureCumul NatureCumul { get; set; }

    /// <summary>
    /// Description du cumul
    /// </summary>
    [Donnees(Size = 255)]
    string Description { get; set; }

    /// <summary>
    /// Mapped to the Non_Stocke column; the name alone does not give the column, so renaming the
    /// property keeps the mapping only while this attribute stays.
    /// </summary>
    [Donnees(Column = "Non_Stocke")]
    bool NonStocke { get; set; }

    /// <summary>
    /// Unlike the other properties, the column name is passed positionally here; this property is
    /// also declared on ICumulVariable and IGrille, and IEntiteVersions requires it as well.
    /// </summary>
    [Donnees("Est_Fiscal")]
    bool EstFiscal { get; set; }

    #endregion Properties

    #region Méthodes

    /// <summary>
    /// Ajout d'un nouvel objet "Rubriques associees" avec les valeurs par défaut
    /// </summary>
    /// <param name="rubrique">La rubrique associee au cumul</param>
    /// <returns>L'association cumul rubrique créée.</returns>
    IAssociationCumulRub AddRubriquesAssociees(IRubrique rubrique);

    /// <summary>
    /// Liste de valeurs des objets "Rubriques associees"
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<IRubrique> RubriquesAssociees { get; }

    /// <summary>
    /// Association rows behind RubriquesAssociees; GetFromAssociationsCumulRub returns null when
    /// the item is not linked to this total, so callers must test for null.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationCumulRub> AssociationsCumulRub { get; }

    /// <summary>
    /// Rechercher l'association entre ce cumul et la rubrique donnée.
    /// </summary>
    /// <param name="idRubrique">La rubrique donnée.</param>
    /// <returns>
    /// Soit l'association trouvée soit null si la rubrique n'est pas associée à ce cumul.
    /// </returns>
    IAssociationCumulRub GetFromAssociationsCumulRub(Guid idRubrique);

    /// <summary>
    /// Ajout d'un nouvel objet "Sous cumuls associes" avec les valeurs par défaut
    /// </summary>
    /// <param name="cumul">Le sous cumul associé.</param>
    /// <returns>L'association cumul sous cumul créée.</returns>
    IAssociationCumulSousCumul AddSousCumulsAssocies(ICumul cumul);

    /// <summary>
    /// Liste de valeurs des objets "Sous cumuls associes"
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<ICumul> SousCumulsAssocies { get; }

    /// <summary>
    /// Links where this total is the parent; AssociationsSousCumulCumul holds the same association
    /// type seen from the other side, so the two must not be confused when adding or searching.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationCumulSousCumul> AssociationsCumulSousCumul { get; }

    /// <summary>
    /// Rechercher l'association entre ce cumul et le sous cumul donné.
    /// </summary>
    /// <param name="idSousCumul">Le sous cumul donné.</param>
    /// <returns>
    /// Soit l'association trouvée soit null si le sous cumul n'est pas associé à ce cumul.
    /// </returns>
    IAssociationCumulSousCumul GetFromAssociationsCumulSousCumul(Guid idSousCumul);

    /// <summary>
    /// Ajout d'un nouvel objet "Sous cumuls" avec les valeurs par défaut
    /// </summary>
    /// <param name="cumul">L'objet de type cumul.</param>
    /// <returns>L'association cumul sous cumul créée.</returns>
    IAssociationCumulSousCumul AddCumuls(ICumul cumul);

    /// <summary>
    /// Liste de valeurs des objets "Sous cumuls"
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<ICumul> Cumuls { get; }

    /// <summary>
    /// Reverse side of the total/sub-total link: the rows where this total is the sub-total of
    /// another total listed in Cumuls.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationCumulSousCumul> AssociationsSousCumulCumul { get; }

    /// <summary>
    /// Rechercher l'association entre ce cumul et le cumul donné.
    /// </summary>
    /// <param name="idCumul">Le cumul donné.</param>
    /// <returns>
    /// Soit l'association trouvée soit null si le cumul donné n'est pas sous cumul de ce cumul.
    /// </returns>
    IAssociationCumulSousCumul GetFromAssociationsSousCumulCumul(Guid idCumul);

    /// <summary>
    /// Ajout d'un nouvel objet "Ecritures associees" avec les valeurs par défaut
    /// </summary>
    /// <param name="ecriture">La ecriture associee au cumul</param>
    /// <returns>L'association écriture cumul créée.</returns>
    AlteTra.Model.Comptabilite.IAssociationEcritureCumul AddEcritures(AlteTra.Model.Comptabilite.IEcriture ecriture);

    /// <summary>
    /// Liste de valeurs des objets "Ecritures associees"
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<AlteTra.Model.Comptabilite.IEcriture> Ecritures { get; }

    /// <summary>
    /// Association rows for accounting entries; the association and entry types live in the
    /// Comptabilite namespace and are written with full names.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<AlteTra.Model.Comptabilite.IAssociationEcritureCumul> AssociationsEcritureCumul { get; }

    /// <summary>
    /// Rechercher l'association entre ce cumul et l'écriture donnée.
    /// </summary>
    /// <param name="idEcriture">L'écriture donnée.</param>
    /// <returns>
    /// Soit l'association trouvée soit null si l'écriture n'est pas associée à ce cumul.
    /// </returns>
    AlteTra.Model.Comptabilite.IAssociationEcritureCumul GetFromAssociationsEcritureCumul(Guid idEcriture);

    /// <summary>
    /// Ajout d'un nouvel objet "Calculs données associées" avec les valeurs par défaut
    /// </summary>
    /// <param name="calculDonnee">Le calcul donnée associé au cumul.</param>
    /// <returns>L'association calcul donnée cumul créée.</returns>
    AlteTra.Model.Declarations.IAssociationCalculDonneeCumul AddCalculsDonnees(ICalculDonnee calculDonnee);

    /// <summary>
    /// Liste de valeurs des objets "Calculs données associées"
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<ICalculDonnee> CalculsDonnees { get; }

    /// <summary>
    /// Association rows for data calculations; the lookup by calculation id returns null when no
    /// link exists.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<AlteTra.Model.Declarations.IAssociationCalculDonneeCumul> AssociationsCalculDonneeCumul { get; }

    /// <summary>
    /// Rechercher l'association entre ce cumul et le calcul de donnée donnée.
    /// </summary>
    /// <param name="idCalculDonnee">Le calcul de donnée donné.</param>
    /// <returns>
    /// Soit l'association trouvée soit null si le calcul de donnée n'est pas associé à ce cumul.
    /// </returns>
    AlteTra.Model.Declarations.IAssociationCalculDonneeCumul GetFromAssociationsCalculDonneeCumul(Guid idCalculDonnee);

    /// <summary>
    /// Ajout d'un nouvel objet "Groupes" avec les valeurs par défaut
    /// </summary>
    /// <param name="groupeVariable">Le groupe associé.</param>
    /// <returns>L'association groupe cumul créée.</returns>
    IAssociationGroupeCumul AddGroupes(IGroupeVariable groupeVariable);

    /// <summary>
    /// Liste de valeurs des objets "Groupes"
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<IGroupeVariable> Groupes { get; }

    /// <summary>
    /// Association rows for variable groups; the lookup by group id returns null when the group is
    /// not linked.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationGroupeCumul> AssociationsGroupeCumul { get; }

    /// <summary>
    /// Rechercher l'association entre ce cumul et le groupe de variable donné.
    /// </summary>
    /// <param name="idGroupeVariable">Le groupe de variable donné.</param>
    /// <returns>
    /// Soit l'association trouvée soit null si le groupe de variable n'est pas associé à ce cumul.
    /// </returns>
    IAssociationGroupeCumul GetFromAssociationsGroupeCumul(Guid idGroupeVariable);

    /// <summary>
    /// Second lookup by item id next to GetFromAssociationsCumulRub; both take a Guid and return
    /// the same type, so a caller must choose which contract it depends on.
    /// </summary>
    IAssociationCumulRub GetAssociationCumulRubByRubrique(Guid idRubrique);

    /// <summary>
    /// Second lookup by sub-total id next to GetFromAssociationsCumulSousCumul, with the same
    /// signature shape.
    /// </summary>
    IAssociationCumulSousCumul GetAssociationCumulSousCumulBySousCumul(Guid idSousCumul);

    /// <summary>
    /// Takes the header of the totals/items listing from the Editions namespace, aliased SEM.
    /// </summary>
    void InitialiseEdition(SEM.IListeCumulsRubriques cumulEntete);

    /// <summary>
    /// The bool chooses whether associations are filtered by version; the other Get...(bool)
    /// methods below take the same flag.
    /// </summary>
    UbiList<IAssociationCumulRub> GetAssociationsCumulRub(bool filtreVersion);

    UbiList<IAssociationCumulSousCumul> GetAssociationsCumulSousCumul(bool filtreVersion);

    UbiList<IAssociationCumulSousCumul> GetAssociationsSousCumulCumul(bool filtreVersion);

    UbiList<IRubrique> GetRubriquesAssociees(bool filtreVersion);

    UbiList<ICumul> GetSousCumulsAssocies(bool filtreVersion);

    UbiList<ICumul> GetCumuls(bool filtreVersion);

    /// <summary>
    /// Creates the link from an item id instead of an item object; the name says the id is checked
    /// before the link is added.
    /// </summary>
    IAssociationCumulRub AddAssociationCumulRubAndCheckId(Guid rubriqueId);

    /// <summary>
    /// Same as above for a sub-total id.
    /// </summary>
    IAssociationCumulSousCumul AddAssociationCumulSousCumulAndCheckId(Guid sousCumulId);
    #endregion Méthodes
  }

  /// <summary>
  /// Maps to the same PlanPaie_Cumul table as ICumul but through a different mapper, so both types
  /// read and write the same rows; the shared columns (Type_Scale, Non_Stocke, Est_Fiscal) must
  /// stay consistent between the two.
  /// </summary>
  [Entites(Table = "PlanPaie_Cumul", MappeurType = typeof(CumulVariableMapper))]
  public interface ICumulVariable : ICalcul
  {
    #region Properties

    /// <summary>
    /// Type de cumul
    /// </summary>
    /// <value>
    /// Montant, Nombre ou Bulletin
    /// </value>
    [SqlFieldName("Type_Scale")]
    [Donnees]
    TypeScaleEnum TypeCumul { get; set; }

    /// <summary>
    /// Etat du booléen "recalcul autorisé"
    /// </summary>
    [Donnees]
    bool RecalculAutorise { get; set; }

    /// <summary>
    /// Nature du cumul
    /// </summary>
    [Donnees(DefaultValue = NatureCumul.Bulletin)]
    NatureCumul NatureCumul { get; set; }

    /// <summary>
    /// Description du cumul de variable.
    /// </summary>
    [Donnees(Size = 255)]
    string Description { get; set; }

    /// <summary>
    /// Same column as ICumul.NonStocke in the shared table.
    /// </summary>
    [Donnees(Column = "Non_Stocke")]
    bool NonStocke { get; set; }

    /// <summary>
    /// Same column as ICumul.EstFiscal in the shared table.
    /// </summary>
    [Donnees("Est_Fiscal")]
    bool EstFiscal { get; set; }

    #endregion Properties

    #region Méthodes

    /// <summary>
    /// Links a variable to this variable total with default values and returns the association
    /// created.
    /// </summary>
    IAssociationCumulVariable AddVariablesAssociees(IVariable variable);

    /// <summary>
    /// Variables linked to this total; the matching association rows are in
    /// AssociationsCumulVariable.
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<IVariable> VariablesAssociees { get; }

    /// <summary>
    /// Association rows for linked variables; the lookup by variable id is below.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationCumulVariable> AssociationsCumulVariable { get; }

    /// <summary>
    /// Returns the association for the given variable id; by analogy with ICumul's lookups this is
    /// expected to give null when there is no link.
    /// </summary>
    IAssociationCumulVariable GetFromAssociationsCumulVariable(Guid idVariable);

    /// <summary>
    /// Adds a variable sub-total under this variable total.
    /// </summary>
    IAssociationCumulVariableSousCumulVariable AddSousCumulVariablesAssocies(ICumulVariable cumulVariable);

    /// <summary>
    /// Variable sub-totals linked to this total.
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<ICumulVariable> SousCumulVariablesAssocies { get; }

    /// <summary>
    /// Association rows pairing this total with its variable sub-totals; Add..., Get... and this
    /// list must refer to the same side of the link.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationCumulVariableSousCumulVariable> AssociationsSousCumulVariableCumulVariable { get; }

    /// <summary>
    /// Looks up by the other variable total's id within the sub-total associations.
    /// </summary>
    IAssociationCumulVariableSousCumulVariable GetFromAssociationsSousCumulVariableCumulVariable(Guid idCumulVariable);

    /// <summary>
    /// Reverse direction: adds a variable total of which this one is the sub-total.
    /// </summary>
    IAssociationCumulVariableSousCumulVariable AddCumulVariables(ICumulVariable cumulVariable);

    /// <summary>
    /// Variable totals of which this one is a sub-total.
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<ICumulVariable> CumulVariables { get; }

    /// <summary>
    /// Association rows for the reverse direction; same association type as the other direction, so
    /// the chosen list decides the meaning.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<IAssociationCumulVariableSousCumulVariable> AssociationsCumulVariableSousCumulVariable { get; }

    /// <summary>
    /// Looks up by the sub-total's id within the reverse associations.
    /// </summary>
    IAssociationCumulVariableSousCumulVariable GetFromAssociationsCumulVariableSousCumulVariable(Guid idSousCumulVariable);

    /// <summary>
    /// Links a data calculation to this variable total; the association type lives in the
    /// Declarations namespace.
    /// </summary>
    AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable AddCalculsDonnees(ICalculDonnee calculDonnee);

    /// <summary>
    /// Data calculations linked to this variable total.
    /// </summary>
    [Donnees]
    [Browsable(false)]
    UbiList<ICalculDonnee> CalculsDonnees { get; }

    /// <summary>
    /// Association rows for linked data calculations.
    /// </summary>
    [Traduction(Addition = true)]
    [Browsable(false)]
    UbiList<AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable> AssociationsCalculDonneeCumulVariable { get; }

    /// <summary>
    /// Returns the data-calculation association for the given id.
    /// </summary>
    AlteTra.Model.Declarations.IAssociationCalculDonneeCumulVariable GetFromAssociationsCalculDonneeCumulVariable(Guid idCalculDonnee);
    /// <summary>
    /// Second lookup by variable id next to GetFromAssociationsCumulVariable, with the same
    /// signature shape.
    /// </summary>
    IAssociationCumulVariable GetAssociationCumulVariableByVariable(Guid idVariable);

    /// <summary>
    /// Second lookup by sub-total id; the parameter is on its own line only because of its length.
    /// </summary>
    IAssociationCumulVariableSousCumulVariable GetAssociationCumulVariableSousCumulVariableBySousCumulVariable(
      Guid idSousCumulVariable);

    /// <summary>
    /// Takes the header of the variable totals listing from the Editions namespace.
    /// </summary>
    void InitialiseEdition(SEM.IListeCumulsVariables cumulVariableEntete);

    /// <summary>
    /// The bool chooses whether results are filtered by version; the following Get...(bool) methods
    /// take the same flag.
    /// </summary>
    UbiList<IAssociationCumulVariable> GetAssociationsCumulVariable(bool filtreVersion);

    UbiList<IAssociationCumulVariableSousCumulVariable> GetAssociationsCumulVariableSousCumulVariable(bool filtreVersion);

    UbiList<IAssociationCumulVariableSousCumulVariable> GetAssociationsSousCumulVariableCumulVariable(bool filtreVersion);

    UbiList<ICumulVariable> GetSousCumulVariablesAssocies(bool filtreVersion);

    UbiList<IVariable> GetVariablesAssociees(bool filtreVersion);

    UbiList<ICumulVariable> GetCumulVariables(bool filtreVersion);

    /// <summary>
    /// Creates the link from a variable id; the name says the id is checked first.
    /// </summary>
    IAssociationCumulVariable AddAssociationCumulVariableCheckId(Guid variableId);

    /// <summary>
    /// The parameter is named variableId but, going by the association type, it identifies a
    /// variable sub-total.
    /// </summary>
    IAssociationCumulVariableSousCumulVariable AddAssociationCumulVariableSousCumulVariableCheckId(Guid variableId);

    #endregion Méthodes
  }

  /// <summary>
  /// Counter element of a pay profile, with dated versions in PlanPaie_Profil_Compteur_Ver.
  /// </summary>
  [Entites(Table = "PlanPaie_Profil_Compteur", MappeurType = typeof(ElementProfilCompteurMapper))]
  public interface IElementProfilCompteur : IPaieTransactable, IEntitePeriodeVersions
  {
    #region Properties

    /// <summary>
    /// Not persisted (UbiIgnore) and read-only; it is not stored in this table.
    /// </summary>
    [UbiIgnore]
    string CodeProfil { get; }

    /// <summary>
    /// Profile type stored in Type_Profil; the element and profile records should agree on it.
    /// </summary>
    [SqlFieldName("Type_Profil")]
    [Donnees]
    TypeProfilEnum TypeProfil { get; set; }

    /// <summary>
    /// Not persisted and read-only, like CodeProfil.
    /// </summary>
    [UbiIgnore]
    string CodeCompteur { get; }

    /// <summary>
    /// Expression text of at most 255 characters; the version entity carries a copy of this column.
    /// </summary>
    [SqlFieldName("Obj_Val_Acquise")]
    [Donnees(Size = 255)]
    string ValeurAcquise { get; set; }

    /// <summary>
    /// Expression text for the amount taken, at most 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Val_Prise")]
    [Donnees(Size = 255)]
    string ValeurPrise { get; set; }

    /// <summary>
    /// Extra acquired-value expression, at most 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Val_Acquise_Suppl")]
    [Donnees(Size = 255)]
    string ValeurAcquiseSupplementaire { get; set; }

    /// <summary>
    /// Extra taken-value expression, at most 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Val_Prise_Suppl")]
    [Donnees(Size = 255)]
    string ValeurPriseSupplementaire { get; set; }

    /// <summary>
    /// Foreign key to the profile; Profil resolves it.
    /// </summary>
    [SqlFieldName("Profil_Id")]
    [Donnees]
    Guid IdProfil { get; set; }

    /// <summary>
    /// Foreign key to the counter; Compteur resolves it.
    /// </summary>
    [SqlFieldName("Compteur_Id")]
    [Donnees]
    Guid IdCompteur { get; set; }

    /// <summary>
    /// Nullable; null means no duration is set, which is not the same as zero.
    /// </summary>
    [SqlFieldName("Duree_Prise")]
    [Donnees]
    int? DureeDePrise { get; set; }

    /// <summary>
    /// Not persisted; it is the active version selected from Versions, and its interface type
    /// narrows IEntitePeriodeVersions.VersionEnCours.
    /// </summary>
    [UbiIgnore]
    IElementProfilCompteurVersion VersionEnCours { get; set; }

    /// <summary>
    /// Nullable, like DureeDePrise.
    /// </summary>
    [SqlFieldName("Delai_Prise")]
    [Donnees]
    int? DelaiDePrise { get; set; }

    /// <summary>
    /// Nullable month; null leaves the start month unset.
    /// </summary>
    [SqlFieldName("Mois_Init")]
    [Donnees]
    MoisEnum? MoisInitialisation { get; set; }

    #endregion Properties

    #region Methodes

    /// <summary>
    /// Retourner le profil lié au compteur.
    /// </summary>
    [Browsable(false)]
    IProfil Profil { get; }

    /// <summary>
    /// Retourner le compteur pris en compte.
    /// </summary>
    [Browsable(false)]
    ICompteur Compteur { get; }

    /// <summary>
    /// Dated versions of this element; it hides IEntitePeriodeVersions.Versions with the narrower
    /// type.
    /// </summary>
    [Browsable(false)]
    UbiList<IElementProfilCompteurVersion> Versions { get; }

    /// <summary>
    /// Finds a version by its starting pay-plan update, which may be null, together with a start
    /// date; both must match the keys the version was created with.
    /// </summary>
    IElementProfilCompteurVersion GetFromVersions(Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);

    #endregion
  }

  /// <summary>
  /// One dated version of a counter element; it repeats the value columns of the parent so values
  /// can change from one period to the next.
  /// </summary>
  [Entites(Table = "PlanPaie_Profil_Compteur_Ver", MappeurType = typeof(ElementProfilCompteurVersionMapper))]
  public interface IElementProfilCompteurVersion : IPaieTransactable, IPeriodeVersion
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de l'élément profil compteur propriétaire de la version.
    /// </summary>
    [SqlFieldName("Profil_Compteur_Id")]
    [Donnees]
    Guid IdElementProfilCompteur { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour du plan de paie à partir de laquelle l'élement profil compteur a ete cree.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_debut_Id")]
    [CreateOnly]
    [Donnees(Nullable = true)]
    Guid? IdMiseAJourPlanPaieDebut { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour du plan de paie ou la version est stoppée.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_fin_Id")]
    [Donnees(Nullable = true)]
    Guid? IdMiseAJourPlanPaieFin { get; set; }

    /// <summary>
    /// Same 255-character column as on the parent element.
    /// </summary>
    [SqlFieldName("Obj_Val_Acquise")]
    [Donnees(Size = 255)]
    string ValeurAcquise { get; set; }

    /// <summary>
    /// Same 255-character column as on the parent element.
    /// </summary>
    [SqlFieldName("Obj_Val_Acquise_Suppl")]
    [Donnees(Size = 255)]
    string ValeurAcquiseSupplementaire { get; set; }

    /// <summary>
    /// Same 255-character column as on the parent element.
    /// </summary>
    [SqlFieldName("Obj_Val_Prise")]
    [Donnees(Size = 255)]
    string ValeurPrise { get; set; }

    /// <summary>
    /// Same 255-character column as on the parent element.
    /// </summary>
    [SqlFieldName("Obj_Val_Prise_Suppl")]
    [Donnees(Size = 255)]
    string ValeurPriseSupplementaire { get; set; }

    /// <summary>
    /// Durée de la prise.
    /// </summary>
    [Donnees]
    int? DureeDePrise { get; set; }

    /// <summary>
    /// Delai de la prise.
    /// </summary>
    [Donnees]
    int? DelaiDePrise { get; set; }

    /// <summary>
    /// Mois d'initialisation.
    /// </summary>
    [Donnees]
    MoisEnum? MoisInitialisation { get; set; }

    /// <summary>
    /// Retourner l'élément profil compteur propriétaire de la version.
    /// </summary>
    [Browsable(false)]
    [Relation(
      Cardinalite = EnumCardinalite.UnUn,
      RelationInterface = typeof(IElementProfilCompteurVersion),
      RelationProperty = "Versions",
      Implemented = true
      )]
    IElementProfilCompteur ElementProfilCompteur { get; set; }

    #endregion
  }

  /// <summary>
  /// Pay-item element of a profile, stored in PlanPaie_Profil_Donnee, with dated versions.
  /// </summary>
  [Valdera.Kernel.Meta.Entites(Table = "PlanPaie_Profil_Donnee", MappeurType = typeof(ElementProfilRubMapper))]
  public interface IElementProfilRub : IPaieTransactable, IEntitePeriodeVersions
  {
    #region Properties

    /// <summary>
    /// Not persisted and read-only.
    /// </summary>
    [UbiIgnore]
    string CodeProfil { get; }

    /// <summary>
    /// Profile type stored in Type_Profil.
    /// </summary>
    [SqlFieldName("Type_Profil")]
    [Donnees]
    TypeProfilEnum TypeProfil { get; set; }

    /// <summary>
    /// Not persisted and read-only.
    /// </summary>
    [UbiIgnore]
    string CodeRubrique { get; }

    /// <summary>
    /// Base expression of at most 255 characters; the version entity carries the same column.
    /// </summary>
    [SqlFieldName("Obj_Base")]
    [Donnees(Size = 255)]
    string Base { get; set; }

    /// <summary>
    /// Employee-rate expression.
    /// </summary>
    [SqlFieldName("Obj_Taux_sal")]
    [Donnees(Size = 255)]
    string TauxSalarial { get; set; }

    /// <summary>
    /// Employer-amount expression.
    /// </summary>
    [SqlFieldName("Obj_Montant_pat")]
    [Donnees(Size = 255)]
    string MontantPatronal { get; set; }

    /// <summary>
    /// Employee-amount expression.
    /// </summary>
    [SqlFieldName("Obj_Montant_sal")]
    [Donnees(Size = 255)]
    string MontantSalarial { get; set; }

    /// <summary>
    /// Employer-rate expression.
    /// </summary>
    [SqlFieldName("Obj_Taux_pat")]
    [Donnees(Size = 255)]
    string TauxPatronal { get; set; }

    /// <summary>
    /// Date de régularisation, autrement dit la date à laquelle les expressions seront recalculées.
    /// </summary>
    [Donnees]
    UbiDate DateRegularisation { get; set; }

    /// <summary>
    /// Contribution-base expression used for regularisation, stored in Obj_Reg_Assiette.
    /// </summary>
    [SqlFieldName("Obj_Reg_Assiette")]
    [Donnees(Size = 255)]
    string Assiette { get; set; }

    /// <summary>
    /// Id du Profil en question pour la rubrique en cours.
    /// </summary>
    [SqlFieldName("Profil_Id")]
    [Donnees]
    Guid IdProfil { get; set; }

    /// <summary>
    /// Id de la rubrique prise en compte pour le jeu de profil en question.
    /// </summary>
    [SqlFieldName("Rubrique_Id")]
    [Donnees]
    Guid IdRubrique { get; set; }

    /// <summary>
    /// Not persisted; active version taken from Versions.
    /// </summary>
    [UbiIgnore]
    IElementProfilRubVersion VersionEnCours { get; set; }

    /// <summary>
    /// Payslip label, at most 50 characters, stored in the Libelle_Bulletin column; both
    /// SqlFieldName and Column name a column here, and they differ.
    /// </summary>
    [SqlFieldName("Libelle")]
    [Donnees(Size = 50, Column = "Libelle_Bulletin")]
    string Libelle { get; set; }

    #endregion Properties

    #region Methodes

    /// <summary>
    /// Retourner le profil lié à la rubrique.
    /// </summary>
    [Browsable(false)]
    IProfil Profil { get; }

    /// <summary>
    /// Retourner la rubrique prise en compte.
    /// </summary>
    [Browsable(false)]
    IRubrique Rubrique { get; }

    /// <summary>
    /// Dated versions; they hide the base list with the narrower type.
    /// </summary>
    [Browsable(false)]
    UbiList<IElementProfilRubVersion> Versions { get; }

    /// <summary>
    /// Same lookup keys as the counter element: nullable starting update plus start date.
    /// </summary>
    IElementProfilRubVersion GetFromVersions(Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);

    /// <summary>
    /// Writes the problems found in the expressions into the given container.
    /// </summary>
    void ValidateCompleteExpressions(UbiErrorContainer errors);

    #endregion
  }

  /// <summary>
  /// One dated version of a pay-item element, stored in PlanPaie_Profil_Donnee_Ver.
  /// </summary>
  [Entites(Table = "PlanPaie_Profil_Donnee_Ver", MappeurType = typeof(ElementProfilRubVersionMapper))]
  public interface IElementProfilRubVersion : IPaieTransactable, IPeriodeVersion
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de l'élément profil rubrique propriétaire de la version.
    /// </summary>
    [SqlFieldName("Profil_Donnee_Id")]
    [Donnees]
    Guid IdElementProfilRub { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour du plan de paie à partir de laquelle l'élement profil rubrique a ete cree.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_debut_Id")]
    [CreateOnly]
    [Donnees(Nullable = true)]
    Guid? IdMiseAJourPlanPaieDebut { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour du plan de paie ou la version est stoppée.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_fin_Id")]
    [Donnees(Nullable = true)]
    Guid? IdMiseAJourPlanPaieFin { get; set; }

    /// <summary>
    /// Same regularisation-base column as on the parent element.
    /// </summary>
    [SqlFieldName("Obj_Reg_Assiette")]
    [Donnees(Size = 255)]
    string Assiette { get; set; }

    /// <summary>
    /// Base expression, 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Base")]
    [Donnees(Size = 255)]
    string Base { get; set; }

    /// <summary>
    /// Employee rate, 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Taux_sal")]
    [Donnees(Size = 255)]
    string TauxSalarial { get; set; }

    /// <summary>
    /// Employer rate, 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Taux_pat")]
    [Donnees(Size = 255)]
    string TauxPatronal { get; set; }

    /// <summary>
    /// Employee amount, 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Montant_sal")]
    [Donnees(Size = 255)]
    string MontantSalarial { get; set; }

    /// <summary>
    /// Employer amount, 255 characters.
    /// </summary>
    [SqlFieldName("Obj_Montant_pat")]
    [Donnees(Size = 255)]
    string MontantPatronal { get; set; }

    /// <summary>
    /// Same 50-character label mapping as on the parent element, also with two different column
    /// names.
    /// </summary>
    [SqlFieldName("Libelle")]
    [Donnees(Size = 50, Column = "Libelle_Bulletin")]
    string Libelle { get; set; }

    /// <summary>
    /// Date de régularisation, autrement dit la date à laquelle les expressions seront recalculées.
    /// </summary>
    [Donnees]
    UbiDate DateRegularisation { get; set; }

    /// <summary>
    /// Retourner l'élément profil rubrique propriétaire de la version.
    /// </summary>
    [Browsable(false)]
    [Relation(
      Cardinalite = EnumCardinalite.UnUn,
      RelationInterface = typeof(IElementProfilRubVersion),
      RelationProperty = "Versions",
      Implemented = true
      )]
    IElementProfilRub ElementProfilRub { get; set; }

    #endregion
  }

  /// <summary>
  /// Interface de l'object métier "lien profil jeu de variable"
  /// </summary>
  [Valdera.Kernel.Meta.Entites(Table = "PlanPaie_Profil_Var", MappeurType = typeof(ElementProfilVariableMapper))]
  public interface IElementProfilVariable : IPaieTransactable, IEntitePeriodeVersions
  {
    #region Propriétés

    /// <summary>
    /// Not persisted and read-only.
    /// </summary>
    [UbiIgnore]
    string CodeProfil { get; }

    /// <summary>
    /// Profile type stored in Type_Profil.
    /// </summary>
    [SqlFieldName("Type_Profil")]
    [Donnees]
    TypeProfilEnum TypeProfil { get; set; }

    /// <summary>
    /// Not persisted and read-only.
    /// </summary>
    [UbiIgnore]
    string CodeVariable { get; }

    /// <summary>
    /// Valeur de la variable rentrée dans la fiche profil.
    /// </summary>
    [Donnees]
    UbiVariant Valeur { get; set; }

    /// <summary>
    /// Read-only; stored in Valeur_Litterale with size 1 and used for literal-domain values.
    /// </summary>
    [SqlFieldName("Valeur_Litterale")]
    [Donnees(Size = 1)]
    long? ValeurDomaine { get; }

    /// <summary>
    /// Valeur stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees]
    object ValeurStockee { get; set; }

    /// <summary>
    /// Id du profil en cours.
    /// </summary>
    [SqlFieldName("Profil_Id")]
    [Donnees]
    Guid IdProfil { get; set; }

    /// <summary>
    /// Id de la variable impactée par la valeur du profil.
    /// </summary>
    [SqlFieldName("Variable_Id")]
    [Donnees]
    Guid IdVariable { get; set; }

    /// <summary>
    /// Not persisted; active version taken from Versions.
    /// </summary>
    [UbiIgnore]
    IElementProfilVariableVersion VersionEnCours { get; set; }

    #endregion Propriétés

    #region Méthodes

    /// <summary>
    /// Retourner le profil lié à la variable.
    /// </summary>
    [Browsable(false)]
    IProfil Profil { get; }

    /// <summary>
    /// Retourner la variable.
    /// </summary>
    [Browsable(false)]
    IVariable Variable { get; }

    /// <summary>
    /// Dated versions; they hide the base list with the narrower type.
    /// </summary>
    [Browsable(false)]
    UbiList<IElementProfilVariableVersion> Versions { get; }

    /// <summary>
    /// Same lookup keys as the other profile elements.
    /// </summary>
    IElementProfilVariableVersion GetFromVersions(Guid? idMiseAJourPlanPaieDebut, UbiDate dateDebut);

    /// <summary>
    /// Writes the problems found in the value expressions into the given container.
    /// </summary>
    void ValidateCompleteExpressions(UbiErrorContainer errors);

    #endregion
  }

  /// <summary>
  /// Interface de l'object métier "lien profil jeu de variable avec périodes de validité"
  /// </summary>
  [Entites(Table = "PlanPaie_Profil_Var_Ver", MappeurType = typeof(ElementProfilVariableVersionMapper))]
  public interface IElementProfilVariableVersion : IPaieTransactable, IPeriodeVersion
  {
    #region Propriétés

    /// <summary>
    /// Identifiant de l'élément profil variable propriétaire de la version.
    /// </summary>
    [SqlFieldName("Profil_Var_Id")]
    [Donnees]
    Guid IdElementProfilVariable { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour du plan de paie à partir de laquelle l'élement nécèssaire au calcul de la  variable a ete crée.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_debut_Id")]
    [CreateOnly]
    [Donnees(Nullable = true)]
    Guid? IdMiseAJourPlanPaieDebut { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour du plan de paie ou la version est stoppée.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_fin_Id")]
    [Donnees(Nullable = true)]
    Guid? IdMiseAJourPlanPaieFin { get; set; }

    /// <summary>
    /// Read-only literal-domain value, same column as on the parent element.
    /// </summary>
    [SqlFieldName("Valeur_Litterale")]
    [Donnees(Size = 1)]
    long? ValeurDomaine { get; }

    /// <summary>
    /// Storage form of Valeur, same column as on the parent element.
    /// </summary>
    [Donnees]
    object ValeurStockee { get; set; }

    /// <summary>
    /// Valeur de la variable rentrée dans la fiche profil.
    /// </summary>
    [Donnees]
    UbiVariant Valeur { get; set; }

    /// <summary>
    /// Retourner l'élément profil variable propriétaire de la version.
    /// </summary>
    [Browsable(false)]
    [Relation(
      Cardinalite = EnumCardinalite.UnUn,
      RelationInterface = typeof(IElementProfilVariableVersion),
      RelationProperty = "Versions",
      Implemented = true
      )]
    IElementProfilVariable ElementProfilVariable { get; set; }

    #endregion
  }

  /// <summary>
  /// Interface de l'Objet métier "Grille"
  /// </summary>
  [Entites(Table = "PlanPaie_Grille", MappeurType = typeof(GrilleMapper))]
  public interface IGrille : IPaieTransactable, IEntiteVersions
  {
    #region Properties

    /// <summary>
    /// Code de la grille.
    /// </summary>
    [Donnees(Size = 5)]
    string Code { get; set; }

    /// <summary>
    /// Libellé de la grille.
    /// </summary>
    [Donnees(Size = 30)]
    string Libelle { get; set; }

    /// <summary>
    /// Valeur de domaine.
    /// </summary>
    [Donnees(Size = 1)]
    long? ValeurDomaine { get; set; }

    /// <summary>
    /// Valeur stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees]
    [Relation(RelationInterface = typeof(IGrille))]
    object ValeurStockee { get; set; }

    /// <summary>
    /// Valeur de la grille.
    /// </summary>
    [Donnees(DeltaValue = 1, DeltaForced = true)]
    UbiVariant Valeur { get; set; }

    /// <summary>
    /// Version d'application en cours.
    /// </summary>
    [UbiIgnore]
    IGrilleVersion VersionEnCours { get; set; }

    /// <summary>
    /// Valeur testée horizontalement si jeu trivalué vertical ?
    /// </summary>
    [Donnees(Size = 1, Column = "Valeur_Horiz_Litte")]
    long? ValeurTesteeHorizontaleDomaine { get; set; }

    /// <summary>
    /// Valeur testée horizontalement stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees(Column = "Valeur_Horiz")]
    [Relation(RelationInterface = typeof(IGrille))]
    object ValeurTesteeHorizontaleStockee { get; set; }

    /// <summary>
    /// Valeur testée horizontalement ?
    /// </summary>
    [Donnees(DeltaValue = 1, DeltaForced = true)]
    UbiVariant ValeurTesteeHorizontale { get; set; }

    /// <summary>
    /// Opérateur à appliquer pour calculer le résultat
    /// dans le cas où on a plsuieurs tranches
    /// indéfinies sur xOut.
    /// </summary>
    [Donnees(DefaultValue = TypeOperateurEnum.Egal)]
    TypeOperateurEnum OperateurHorizontal { get; set; }

    /// <summary>
    /// Opérateur à appliquer pour calculer le résultat
    /// dans le cas où on a plsuieurs tranches
    /// indéfinies sur yOut.
    /// </summary>
    [Donnees(DefaultValue = TypeOperateurEnum.Egal)]
    TypeOperateurEnum OperateurVertical { get; set; }

    /// <summary>
    /// Valeur testé verticalement si jeu trivalué vertical ?
    /// </summary>
    [Donnees(Size = 1, Column = "Valeur_Vert_Litte")]
    long? ValeurTesteeVerticaleDomaine { get; set; }

    /// <summary>
    /// Valeur testée verticalement stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees(Column = "Valeur_Vert")]
    [Relation(RelationInterface = typeof(IGrille))]
    object ValeurTesteeVerticaleStockee { get; set; }

    /// <summary>
    /// Valeur testée verticalement ?
    /// </summary>
    [Donnees(DeltaValue = 1, DeltaForced = true)]
    UbiVariant ValeurTesteeVerticale { get; set; }

    /// <summary>
    /// Grille Tranche qui contiennent les différentes tranches
    /// ( début , fin ) permetant la recherche dans la grille.
    /// </summary>
    IGrilleTranche GrilleTrancheHorizontale { get; }

    /// <summary>
    /// Grille Tranche qui contiennent les différentes tranches
    /// ( début , fin ) permetant la recherche dans la grille.
    /// </summary>
    IGrilleTranche GrilleTrancheVerticale { get; }

    #endregion Properties

    /// <summary>
    /// Description du libellé de la grille.
    /// </summary>
    [Donnees]
    string Description { get; set; }

    /// <summary>
    /// Also required by IEntiteVersions.
    /// </summary>
    [Donnees("Est_Fiscal")]
    bool EstFiscal { get; set; }

    /// <summary>
    /// Liste des versions de la grille en fonction de la date d'application.
    /// </summary>
    [Browsable(false)]
    UbiList<IGrilleVersion> Versions { get; }

    /// <summary>
    /// Retourner la version de la grille pour une mise à jour donnée.
    /// </summary>
    /// <param name="idMiseAJourPlanPaie">Identitifiant de la mise à jour ou l'on cherche la grille version.</param>
    /// <returns>La grille version si trouvée sinon null.</returns>
    IGrilleVersion GetFromVersions(Guid idMiseAJourPlanPaie);

    /// <summary>
    /// Note: à ne pas utiliser.
    /// </summary>
    void Recopie(Guid idGrille);

    /// <summary>
    /// Permet d'acceder à la collection des grilles tranches. suivant l'appartenance ou non à une
    /// tranche verticale ou horizontale..
    /// </summary>
    UbiList<IGrilleTranche> GrilleTranches { get; }

    /// <summary>
    /// Valide les expressions de la grille.
    /// </summary>
    /// <param name="errors">Le conteneur des erreurs rencontrées.</param>
    void ValidateCompleteExpressions(UbiErrorContainer errors);
  }

  #region Grille Résultat
  /// <summary>
  /// One cell of a grid version: IdGrilleTrancheLigneHorizontale and IdGrilleTrancheLigneVerticale
  /// select a line on each axis and are nullable, so a one-axis grid leaves one of them null.
  /// </summary>
  [Valdera.Kernel.Meta.Entites(Table = "PlanPaie_Grille_Resultat", MappeurType = typeof(GrilleResultatMapper))]
  public interface IGrilleResultat : IPaieTransactable
  {
    #region Properties

    /// <summary>
    /// Code de la grille.
    /// </summary>
    [UbiIgnore]
    string CodeGrille { get; }

    /// <summary>
    /// Valeur de domaine.
    /// </summary>
    [Donnees(Size = 1)]
    long? ValeurDomaine { get; }

    /// <summary>
    /// Valeur stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees]
    object ValeurStockee { get; set; }

    /// <summary>
    /// Valeur de la grille.
    /// </summary>
    [Donnees(DeltaValue = 1)]
    UbiVariant Valeur { get; set; }

    /// <summary>
    /// Version de la grille.
    /// </summary>
    [SqlFieldName("Grille_Version_Id")]
    [Donnees]
    Guid IdGrilleVersion { get; set; }

    /// <summary>
    /// Grille Tranche Horizontale.
    /// </summary>
    [SqlFieldName("Grille_Tranche_Litn_Horiz_Id")]
    [Donnees(Nullable = true)]
    Guid? IdGrilleTrancheLigneHorizontale { get; set; }

    /// <summary>
    /// Grille Tranche Verticale.
    /// </summary>
    [SqlFieldName("Grille_Tranche_Litn_Verti_Id")]
    [Donnees(Nullable = true)]
    Guid? IdGrilleTrancheLigneVerticale { get; set; }

    /// <summary>
    /// Propriété utilisant les ids et dependant des métiers.
    /// </summary>
    [Browsable(false)]
    IGrilleVersion GrilleVersion { get; set; }
    #endregion Properties

    #region Methods

    /// <summary>
    /// Note: à ne pas utiliser.
    /// </summary>
    void Recopie(Guid idGrilleResultat);

    #endregion Methods
  }
  #endregion

  #region Grille Tranche - Grille Tranche Ligne
  /// <summary>
  /// Object métier d'une tranche d'une grille.
  /// </summary>
  [Valdera.Kernel.Meta.Entites(Table = "PlanPaie_Grille_Tranche", MappeurType = typeof(GrilleTrancheMapper))]
  public interface IGrilleTranche : IPaieTransactable
  {
    #region Properties

    /// <summary>
    /// Libellé de la tranche
    /// </summary>
    [Donnees(Size = 30)]
    string Libelle { get; set; }

    /// <summary>
    /// Opérateur
    /// </summary>
    [Donnees(DefaultValue = TypeOperateurEnum.Egal)]
    TypeOperateurEnum Operateur { get; set; }

    /// <summary>
    /// Valeur testée de type litérale
    /// </summary>
    [Donnees(Size = 1, Column = "Valeur_testee_litterale")]
    long? ValeurTesteeDomaine { get; set; }

    /// <summary>
    /// Valeur testée stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees(Column = "Valeur_testee")]
    [Relation(RelationInterface = typeof(IGrilleTranche))]
    object ValeurTesteeStockee { get; set; }

    /// <summary>
    /// Valeur testée.
    /// </summary>
    [Donnees(DeltaValue = 1)]
    UbiVariant ValeurTestee { get; set; }

    /// <summary>
    /// Identifiant de la version de la grille à laquelle est associée cette tranche.
    /// </summary>
    [SqlFieldName("Grille_Version_Id")]
    [Donnees]
    Guid IdGrilleVersion { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Permet d'accéder à la colection des lignes associées à cette tranche.
    /// </summary>
    [Browsable(false)]
    UbiList<IGrilleTrancheLigne> GrilleTrancheLignes { get; }

    /// <summary>
    /// Retourner la ligne associée à cette tranche pour un numéro de ligne donnée.
    /// </summary>
    /// <param name="numero">Le numero de la ligne donnée.</param>
    /// <returns>IGrilleTrancheligne si trouvée sinon null.</returns>
    IGrilleTrancheLigne GetFromGrilleTrancheLignes(int numero);

    /// <summary>
    /// Propriété utilisant les ids et dependant des métiers.
    /// </summary>
    [Browsable(false)]
    IGrilleVersion GrilleVersion { get; set; }

    /// <summary>
    /// Note: à ne pas utiliser.
    /// </summary>
    void Recopie(Guid idGrilleTranche);

    /// <summary>
    /// Note: à ne pas utiliser.
    /// </summary>
    void ValidateCompleteExpressions(UbiErrorContainer errors);

    #endregion Methods
  }

  /// <summary>
  /// Object métier d'une ligne d'une tranche de grille.
  /// </summary>
  [Valdera.Kernel.Meta.Entites(Table = "PlanPaie_Grille_Tranche_Litn", MappeurType = typeof(GrilleTrancheLigneMapper))]
  public interface IGrilleTrancheLigne : IPaieTransactable
  {
    #region Properties

    /// <summary>
    /// Numéro de la ligne.
    /// </summary>
    [Donnees]
    int Numero { get; set; }

    /// <summary>
    /// Valeur de la ligne dans le cas d'un domaine litéral.
    /// </summary>
    [Donnees(Size = 1)]
    long? ValeurDomaine { get; }

    /// <summary>
    /// Valeur stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees]
    object ValeurStockee { get; set; }

    /// <summary>
    /// Valeur de la ligne.
    /// </summary>
    [Donnees(DeltaValue = 1)]
    UbiVariant Valeur { get; set; }

    /// <summary>
    /// Identifiant de la trance à laquelle appartient la ligne.
    /// </summary>
    [SqlFieldName("Grille_Tranche_Id")]
    [Donnees]
    Guid IdGrilleTranche { get; set; }

    /// <summary>
    /// Propriété utilisant les ids et dependant des métiers.
    /// </summary>
    [Browsable(false)]
    IGrilleTranche GrilleTranche { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Note : à ne pas utiliser.
    /// </summary>
    void Recopie(Guid idGrilleTrancheLigne);

    #endregion Methods
  }
  #endregion

  /// <summary>
  /// Interface devant être implémentée par toutes les grilles du dossier
  /// dans les versions historisées.
  /// </summary>
  [Valdera.Kernel.Meta.Entites(Table = "PlanPaie_Grille_Ver", MappeurType = typeof(GrilleVersionMapper))]
  public interface IGrilleVersion : IPaieTransactable, IVersion
  {
    #region Properties

    /// <summary>
    /// Identifiant de la grille.
    /// </summary>
    [SqlFieldName("Grille_Id")]
    [Donnees]
    Guid IdGrille { get; set; }

    /// <summary>
    /// Identifiant de la mise à jour ou est stockée la grille.
    /// </summary>
    [SqlFieldName("Mise_a_jour_plan_paie_Id")]
    [Donnees]
    Guid IdMiseAJourPlanPaie { get; set; }

    /// <summary>
    /// Valeur de domaine.
    /// </summary>
    [Donnees(Size = 1)]
    long? ValeurDomaine { get; }

    /// <summary>
    /// Valeur stockée au format qui a approximativement la même taille pour toutes
    /// les valeurs (gain de taille et de temps de chargement)
    /// </summary>
    [Donnees]
    object ValeurStockee { get; set; }

    /// <summary>
    /// Valeur de la grille.
    /// </summary>
    [Donnees(DeltaValue = 1)]
    UbiVariant Valeur { get; set; }

    #endregion Properties

    #region Methods

    /// <summary>
    /// Permet d'accéder à la collection des résultats de a grille suivant les écrans.
    /// </summary>
    [Browsable(false)]
    UbiList<IGrilleResultat> GrilleResultats { get; }

    /// <summary>
    /// Retourner le resultat associée à la grille avec l'idGrilleTrancheLigenHorizontale et l'idGrilleTrancheLigneVerticale donnée.
    /// </summary>
    /// <param name="idGrilleTrancheLigneHorizontale">Identifiant de la grille tranche ligne horizontale.</param>
    /// <param name="idGrilleTrancheLigneVerticale">Identifiant de la grille tranche ligne verticale.</param>
    /// <returns>IgrilleResultat si trouvée sinon null.</returns>
    IGrilleResultat GetFromGrilleResultats(Guid? idGrilleTrancheLigneHorizontale, Guid? idGrilleTrancheLigneVerticale);

    /// <summary>
    /// Permet d'acceder à la collection des grilles tranches. suivant l'appartenance ou non à une
    /// tranche verticale ou horizontale..
    /// </summary>
    [Browsable(false)]
    UbiList<IGrilleTranche> GrilleTranches { get; }

    /// <summary>
    /// Retourner la grille tranche correspondant à l'identifiant donnée.
    /// </summary>
    /// <param name="instanceId">L'identifiant donnée.</param>
    /// <returns>IGrilleTranche si trouvée sinon null.</returns>
    IGrilleTranche GetFromGrilleTranches(Guid instanceId);

    /// <summary>
    /// Propriété utilisant les ids et dependant des métiers.
    /// </summary>
    [Browsable(false)]
    IGrille Grille { get; set; }

    /// <summary>
    /// Propriété utilisant les ids et dependant des métiers.
    /// </summary>
    [Browsable(false)]
    IMiseAJourPlanPaie MiseAJourPlanPaie { get; set; }
    #endregion Methods
  }
}
