/*
 * Holds one group of the DSN declaration tree and ties it to the database entity that stores it.
 * The group is built with a status derived from the DADSU mode and its parent's status, then
 * `Load` takes the stored id, origin and status from a `DSNGroupeCached`. `SauveDSNGroupeAncetre`
 * picks a storage type from the group number and creates or updates that entity. The delete
 * methods act only on origins that may be removed. Reinitialisation puts excluded sub-groups back
 * at the index they held, and turns user-entered groups into an empty placeholder or removes them.
 */
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Main;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using System;
using AlteTra.Model.Outils;


namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees
{
  #region DSNRubriqueGroupePaie
  [Serializable]
  public class DSNRubriqueGroupePaie : RubriqueGroupe

  {
    /// <summary>
    /// Group numbers treated as gross-pay regularisations; `_estRegularisableBrutSalaries` compares
    /// `Numero` against each entry.
    /// </summary>
    public static readonly string[] NumerosGroupesRegularisationsBrutSalaries = {"S21.G00.51", "S21.G00.53", "S21.G00.58"};

    /// <summary>
    /// Group numbers treated as contribution regularisations, checked by
    /// `_estRegularisableCotisationsSalaries`.
    /// </summary>
    public static readonly string[] NumerosGroupesRegularisationsCotisationsSalaries =
      {
        "S21.G00.56", "S21.G00.78", "S21.G00.79", "S21.G00.81"
      };

    /// <summary>
    /// Holds the same three numbers as the contribution regularisation list, without S21.G00.56.
    /// </summary>
    public static readonly string[] NumerosGroupesCotisationsSalaries = {"S21.G00.78", "S21.G00.79", "S21.G00.81"};
    /// <summary>
    /// Lazy cache for `DsnParent`, filled on first read from `Parent`.
    /// </summary>
    private DSNRubriqueGroupePaie _dsnParent;
    /// <summary>
    /// Lazy cache for `DsnPaie`, filled on first read from `Dadsu`.
    /// </summary>
    private DSNPaie _dsnPaie;
    /// <summary>
    /// Backing field for `DsnStockee`, assigned only by the constructor.
    /// </summary>
    private IDSNAncetre _dsnStockee;
    /// <summary>
    /// Kind of stored entity behind the group. It stays `Inconnu` until `Load` receives a cached
    /// group, and `_estGroupeSupprimable` refuses `Inconnu`, so deletion does nothing before a
    /// load.
    /// </summary>
    private DSNGroupeCached.OrigineDSNGroupeAncetre _origineCached;
    /// <summary>
    /// Backing field for `Ordre`, set by the constructor or the setter and copied into the stored
    /// group on save.
    /// </summary>
    private int _ordre;
    /// <summary>
    /// Excluded sub-groups, each mapped to the index it held in `EnfantsDuplicationOuSauvegarde`
    /// before removal. The map is created on the first `AddSousGroupesExclu`, and each child's
    /// `ReinitialiserGroupe` reads it to return to its slot.
    /// </summary>
    private Dictionary<DSNRubriqueGroupePaie, int> _sousGroupesExclus;


    /// <summary>
    /// When `DSNPaie.ChargementPartielSalarie` says partial employee loading applies to this group,
    /// `DsnPaie` does the loading; otherwise the base class does.
    /// </summary>
    public override bool LoadChargementPartiel()
    #region LoadChargementPartiel
    {
      if (DSNPaie.ChargementPartielSalarie(DsnPaie, this))
      {
        return DsnPaie.LoadGroupeChargementPartielSalarie(this);
      }

      return base.LoadChargementPartiel();
    }
    #endregion

    /// <summary>
    /// Follows the same rule as `LoadChargementPartiel`; on the `DsnPaie` path only `garderErreurs`
    /// is passed on.
    /// </summary>
    public override void UnloadChargementPartiel(bool garderErreurs, bool garderGroupes)
    #region UnloadChargementPartiel
    {
      if (DSNPaie.ChargementPartielSalarie(DsnPaie, this))
      {
        DsnPaie.UnloadGroupeChargementPartielSalarie(this, garderErreurs);
      }
      else
      {
        base.UnloadChargementPartiel(garderErreurs, garderGroupes);
      }
    }
    #endregion

    /// <summary>
    /// Indique si le groupe est pour l'instant vide et que des ajouts sont possibles
    /// </summary>
    public override bool AjoutSuppressionVide
    #region AjoutSuppressionVide
    {
      // The group counts as empty when it has a nature and is not forced non-empty. It stays empty
      // while every data child is a key, is listed as non-significant in the cahier group, or has
      // an empty value, and every child group is itself empty (checked recursively). For example,
      // a group whose only filled values are keys returns true.
      get
      {
        if (RubriqueNature == null)
        {
          return false;
        }

        if (ForceAjoutSuppressionNonVide)
        {
          return false;
        }

        foreach (RubriqueDonnee r in DonneesEnfantsDuplicationOuSauvegarde)
        {
          if (!RubriquesCle.Contains(r) &&
              !(RubriqueCahierTechnique as SxxGroupe).RubriquesNonSignificatives.Contains(r.Numero) &&
              !string.IsNullOrEmpty(r.Valeur))
          {
            return false;
          }
        }

        foreach (RubriqueGroupe g in GroupesEnfantsDuplicationOuSauvegarde)
        {
          if (!g.AjoutSuppressionVide)
          {
            return false;
          }
        }

        return true;
      }
    }
    #endregion

    #region proprietes
    /// <summary>
    /// Référence au groupe parent
    /// </summary>
    public DSNRubriqueGroupePaie DsnParent
    #region DsnParent
    {
      // If `Parent` is not a `DSNRubriqueGroupePaie`, the cache stays null and the cast runs again
      // on each read.
      get
      {
        if (_dsnParent == null)
        {
          _dsnParent = Parent as DSNRubriqueGroupePaie;
        }

        return _dsnParent;
      }
    }
    #endregion


    /// <summary>
    /// Same lazy cast as `DsnParent`; it stays null when `Dadsu` is not a `DSNPaie`.
    /// </summary>
    internal DSNPaie DsnPaie
    #region DsnPaie
    {
      get
      {
        if (_dsnPaie == null)
        {
          _dsnPaie = Dadsu as DSNPaie;
        }

        return _dsnPaie;
      }
    }
    #endregion

    /// <summary>
    /// Entité stockée relative au groupe. Si celui-ci n'a pas été créé en bd, DSNStockee renvoi null
    /// </summary>
    internal IDSNAncetre DsnStockee
    #region DsnStockee
    {
      get
      {
        return _dsnStockee;
      }
      private set
      {
        _dsnStockee = value;
      }
    }
    #endregion
    /// <summary>
    /// Instance Id de l'entité stockée
    /// </summary>
    public Guid? InstanceId
    #region InstanceId
    {
      // Null until `Load` brings an id from the cache or a save method creates an entity. It goes
      // back to null after a delete that really removed the row.
      get;
      private set;
    }
    #endregion

    /// <summary>
    /// Start of the period as a `UbiDate`, converted from the nullable `DebutPeriode`.
    /// </summary>
    internal UbiDate UbiDebutPeriode
      => UbiDate.FromNullableDateTime(DebutPeriode);

    /// <summary>
    /// End of the period as a `UbiDate`, converted from the nullable `FinPeriode`.
    /// </summary>
    internal UbiDate UbiFinPeriode
      => UbiDate.FromNullableDateTime(FinPeriode);

    /// <summary>
    /// Id de l'objet ayant généré le groupe.
    ///
    /// Dans le cas d'un bulletin, l'ObjetPaie représente le bulletin.
    /// Dans le cas d'un groupe temporellelement multi-bloc, c'est l'ObjetPaie qui contient le groupe (donnée rubrique GROUPE_PAIE ou GROUPE_PAIE_EXCLU).
    /// </summary>
    public Guid? IdObjetPaie
    #region IdObjetPaie
    {
      // Set only in the constructor and written to every stored group by `_sauveInfosGroupe`.
      get;
    }
    #endregion

    /// <summary>
    /// Nature et unité complémentaire normalisées issues du moteur de cumul
    /// </summary>
    public RubriqueGroupe.ClesNatureUniteComplementaire Cles
    #region Cles
    {
      get;
      set;
    }
    #endregion

    /// <see cref="Cles"/> sous la forme d'un string
    public override string CleComplementaire
    #region CleComplementaire
    {
      get
      {
        // Turns `Cles` into its string key through
        // `ClesNatureUniteComplementaire.GetCleComplementaire`.
        return RubriqueGroupe.ClesNatureUniteComplementaire.GetCleComplementaire(Cles);
      }
    }
    #endregion

    //forcee a devs_calculees, cast
    public override RubriqueDonnee RubriqueUnite
    #region RubriqueUnite
    {
      // Returns null when the base unit is not a `DSNRubriqueDonneeRubriqueUnite`.
      get
      {
        return base.RubriqueUnite as DSNRubriqueDonneeRubriqueUnite;
      }
      set
      {
        base.RubriqueUnite = value;
      }
    }
    #endregion

    public string CodeRubriquePaie
    #region CodeRubriquePaie
    {
      // Set only in the constructor and copied to the stored group by `_sauveDSNGroupe`.
      get;
    }
    #endregion

    /// <summary>
    /// Position du groupe dans la hierarchie (utilisé par les mailles multiples)
    /// </summary>
    public int Ordre
    #region Ordre
    {
      get
      {
        return _ordre;
      }
      set
      {
        _ordre = value;
      }
    }
    #endregion

    /// <summary>
    /// Statut du groupe en cours courant courant
    /// </summary>
    public StatutGroupeDSN StatutGroupe
    #region StatutGroupe
    {
      // Current status. `ReinitialiserGroupe` changes it: an excluded group goes back to
      // `GenerePaie`, and the last user-entered group of its number becomes `VidePourSaisie`.
      get;
      set;
    }
    #endregion


    /// <summary>
    /// Statut du groupe lu depuis la base
    /// </summary>
    public StatutGroupeDSN StatutGroupeLu
    #region StatutGroupeLu
    {
      // Snapshot of the status taken in the constructor and refreshed by `Load`, so it can be
      // compared with `StatutGroupe` after edits.
      get;
      private set;
    }
    #endregion
    #endregion

    /// <summary>
    /// True for the two statuses that mean manual entry. `_sauveDSNGroupe` uses it to recompute the
    /// stored key of groups that already exist.
    /// </summary>
    public static bool SaisieManuelle(StatutGroupeDSN value)
    #region SaisieManuelle
    {
      return (value == StatutGroupeDSN.SaisiUtilisateur || value == StatutGroupeDSN.VidePourSaisie);
    }
    #endregion

    /// <summary>
    /// Stores the child's index before removing it, so the child can return to the same position
    /// later. Adding the same child twice throws, because `Dictionary.Add` rejects duplicate keys.
    /// </summary>
    public void AddSousGroupesExclu(DSNRubriqueGroupePaie value)
    #region AddSousGroupesExclu
    {
      if (_sousGroupesExclus == null)
      {
        _sousGroupesExclus = new Dictionary<DSNRubriqueGroupePaie, int>();
      }

      int index = EnfantsDuplicationOuSauvegarde.IndexOf(value);
      EnfantsDuplicationOuSauvegarde.Remove(value);
      _sousGroupesExclus.Add(value, index);
    }
    #endregion

    /// <summary>
    /// Runs the base reset first, then handles excluded sub-groups, then handles this group
    /// according to its own status.
    /// </summary>
    protected override void ReinitialiserGroupe(ref List<RubriqueBase> enfants)
    #region ReinitialiserGroupe
    {
      base.ReinitialiserGroupe(ref enfants);

      if (_sousGroupesExclus != null && _sousGroupesExclus.Count > 0)
      {
        // Excluded sub-groups are cast to `RubriqueBase` and placed at the front of `enfants`,
        // whether the list is empty or not.
        List<RubriqueBase> sousGroupesExclus = GetSousGroupesExclus().ConvertAll(item => (RubriqueBase) item);
        if (enfants.Count > 0)
        {
          enfants.InsertRange(0, sousGroupesExclus);
        }
        else
        {
          enfants.AddRange(sousGroupesExclus);
        }
      }

      // An excluded group leaves its parent's exclusion map and goes back into the parent's
      // children at its recorded index. For example, with a recorded index of 3 and only 2
      // children now, 3 >= 2, so it is appended at the end.
      if (StatutGroupe == StatutGroupeDSN.GenerePaieExclu)
      {
        int enfantExclu;
        if (DsnParent._sousGroupesExclus.TryGetValue(this, out enfantExclu))
        {
          DsnParent._sousGroupesExclus.Remove(this);
          if (enfantExclu >= DsnParent.EnfantsDuplicationOuSauvegarde.Count)
          {
            DsnParent.EnfantsDuplicationOuSauvegarde.Add(this);
          }
          else
          {
            DsnParent.EnfantsDuplicationOuSauvegarde.Insert(enfantExclu, this);
          }

          StatutGroupe = StatutGroupeDSN.GenerePaie;
        }
      }
      else if (StatutGroupe == StatutGroupeDSN.SaisiUtilisateur)
      {
        // `toutSupprimer` stays true when no other sibling shares this `Numero`, meaning this is
        // the last group of its number.
        bool toutSupprimer = true;
        if (Parent != null)
        {
          List<RubriqueGroupe> groupes =
            Parent.GroupesEnfantsDuplicationOuSauvegarde.FindAll(item => !ReferenceEquals(item, this) && item.Numero == Numero);
          toutSupprimer = groupes.Count == 0;
        }

        // The last group of its number is kept as an empty placeholder for entry. A duplicate is
        // removed from the DSN, and the caller's child list is cleared through the `ref`
        // parameter.
        if (toutSupprimer)
        {
          StatutGroupe = StatutGroupeDSN.VidePourSaisie;
        }
        else
        {
          DsnPaie.RemoveGroupe(this);
          enfants = null;
        }
      }
    }
    #endregion

    /// <summary>
    /// Returns false only when the requested source is `DSN_FICHIER_PAIE_MODELE` and the source
    /// being checked is a different one. For example, requesting `DSN_FICHIER_PAIE_MODELE` for that
    /// same source returns true.
    /// </summary>
    protected override bool SourceAReinitialiser(SourceDADSU_Cahier sourceDemandee, SourceDADSU_Cahier sourceAReinitialiser)
    #region SourceAReinitialiser
    {
      if (sourceDemandee == SourceDADSU_Cahier.DSN_FICHIER_PAIE_MODELE &&
          sourceDemandee != sourceAReinitialiser)
      {
        return false;
      }

      return true;
    }
    #endregion

    /// <summary>
    /// Returns a new list of the excluded groups, or an empty list when none were recorded;
    /// changing the list does not change the map.
    /// </summary>
    public List<DSNRubriqueGroupePaie> GetSousGroupesExclus()
    #region GetSousGroupesExclus
    {
      if (_sousGroupesExclus == null)
      {
        return new List<DSNRubriqueGroupePaie>();
      }

      return new List<DSNRubriqueGroupePaie>(_sousGroupesExclus.Keys);
    }


    #endregion
    #region Sauvegarde en bd

    /// <summary>
    /// Stocke le parent suite à supprssion du groupe pour ce qui est en bd
    /// </summary>
    internal DSNRubriqueGroupePaie ParentGroupeSupprime
    #region ParentGroupeSupprime
    {
      // Filled by `StockeSuppression` with the parent the group had when it was queued for
      // deletion.
      get;
      private set;
    }
    #endregion

    /// <summary>
    /// Stored id of the parent group. It is `Guid.Empty` when there is no parent or the parent has
    /// not been saved yet, so a parent must be saved before its children to get a real link.
    /// </summary>
    private Guid _idGroupeParent
    #region idGroupeParent
    {
      get
      {
        return DsnParent != null && DsnParent.InstanceId.HasValue ? DsnParent.InstanceId.Value : Guid.Empty;
      }
    }
    #endregion

    /// <summary>
    /// In `Calcul` and `Correction` modes a group takes `SaisiUtilisateur` from a user-entered
    /// parent and `GenerePaie` otherwise. In every other mode it starts as `VidePourSaisie`, and
    /// `StatutGroupeLu` is set to the same value.
    /// </summary>
    public DSNRubriqueGroupePaie(DSNPaie dsn, IDSNAncetre dsnStockee, Guid? idObjetPaie, RubriqueGroupe parent,
                                 SxxBase rubriqueCahierTechnique, DateTime? debutPeriode, DateTime? finPeriode,
                                 RubriqueGroupe.ClesNatureUniteComplementaire cles, string codeRubriquePaie, int ordre):
        base(dsn, parent, rubriqueCahierTechnique, debutPeriode, finPeriode)
    #region Constructeur
    {
      Cles = cles;
      CodeRubriquePaie = codeRubriquePaie;
      _ordre = ordre;
      IdObjetPaie = idObjetPaie;
      InstanceId = null;
      _origineCached = DSNGroupeCached.OrigineDSNGroupeAncetre.Inconnu;
      DsnStockee = dsnStockee;
      if (Dadsu.Mode == DADSUMode.Calcul || Dadsu.Mode == DADSUMode.Correction)
      {
        StatutGroupe = DsnParent != null && DsnParent.StatutGroupe == StatutGroupeDSN.SaisiUtilisateur
                         ? StatutGroupeDSN.SaisiUtilisateur
                         : StatutGroupeDSN.GenerePaie;
      }
      else
      {
        StatutGroupe = StatutGroupeDSN.VidePourSaisie;
      }

      StatutGroupeLu = StatutGroupe;
    }
    #endregion

    //Le groupe estil regularisable (le parent ou l'enfant)
    private bool _estRegularisableBrutSalaries()
    #region estRegularisableBrutSalaries
    {
      // Exact string comparison of `Numero` against each gross regularisation number.
      foreach (string numeroRegul in NumerosGroupesRegularisationsBrutSalaries)
      {
        if (Numero == numeroRegul)
        {
          return true;
        }
      }
      return false;
    }
    #endregion

    private bool _estRegularisableCotisationsSalaries()
    #region estRegularisableCotisationsSalaries
    {
      // Exact string comparison of `Numero` against each contribution regularisation number.
      foreach (string numeroRegul in NumerosGroupesRegularisationsCotisationsSalaries)
      {
        if (Numero == numeroRegul)
        {
          return true;
        }
      }
      return false;
    }
    #endregion

    private bool _estRegularisable()
    #region estRegularisable
    {
      // True when `Numero` is in either regularisation list.
      if (_estRegularisableBrutSalaries() || _estRegularisableCotisationsSalaries())
        return true;
      
      return false;
    }
    #endregion

    /// <summary>
    /// Walks up the parents. For example, a child of an S21.G00.51 group is regularisable even
    /// though its own number is in neither list.
    /// </summary>
    internal bool EstRegularisable()
    #region EstRegularisable
    {
      if (_estRegularisable())
      {
        return true;
      }

      if (DsnParent != null && DsnParent.EstRegularisable())
      {
        return true;
      }

      return false;
    }
    #endregion

    /// charge depuis la bd le groupe le plus proche hierarchiquement
    public void Load(DSNGroupeCached groupeCached)
    #region Load
    {
      // A null cache entry leaves the group unchanged. In `Calcul` mode only the id and origin are
      // taken, so the status computed in the constructor is kept over the stored one.
      if (groupeCached != null)
      {
        InstanceId = groupeCached.InstanceId;
        _origineCached = groupeCached.Origine;
        if (Dadsu.Mode != DADSUMode.Calcul)
        {
          StatutGroupe = groupeCached.StatutGroupe;
          StatutGroupeLu = StatutGroupe;
        }
      }
    }
    #endregion

    public override void StockeSuppression()
    #region StockeSuppression
    {
      // Only groups that already have a database id are queued in
      // `DsnRubriqueGroupePaieSupprimes`; groups never saved are ignored.
      if (InstanceId != null)
      {
        ParentGroupeSupprime = DsnParent;
        DsnPaie.DsnRubriqueGroupePaieSupprimes.Add(this);
      }
    }
    #endregion

    private void _sauveInfosGroupe(IDSNGroupeAncetre groupe, bool nouveauGroupe)
    #region sauveInfosGroupe
    {
      // Copies the group's fields to the entity. For a new entity, `Correction` mode forces
      // `GenerePaie` and `SignalementFichierPaie` forces `SaisiUtilisateur`, whatever the
      // in-memory status; other modes keep `StatutGroupe`.
      groupe.Numero = Numero;
      groupe.DebutPeriode = UbiDate.FromNullableDateTime(DebutPeriode);
      groupe.FinPeriode = UbiDate.FromNullableDateTime(FinPeriode);
      groupe.IdObjetPaie = IdObjetPaie;
      groupe.Ordre = Ordre;
      groupe.StatutGroupe = StatutGroupe;
      if (nouveauGroupe)
      {
        if (Dadsu.Mode == DADSUMode.Correction)
        {
          groupe.StatutGroupe = StatutGroupeDSN.GenerePaie;
        }
        else if (Dadsu.Mode == DADSUMode.SignalementFichierPaie)
        {
          groupe.StatutGroupe = StatutGroupeDSN.SaisiUtilisateur;
        }
      }
    }
    #endregion

    ///  Si la DsnStockee est null, la crée
    internal IDSNGroupe _sauveDSNGroupe()
      #region sauveDSNGroupe
      {
      // Reads the entity by `InstanceId` and creates one when none is found, taking its id at
      // once. The DSN id comes from `DSNStockee`, or from `DsnStockeeSignalement` when there is no
      // `DSNStockee`.
      bool nouveauGroupe = false;
      //stockage specialise
      IDSNGroupe dsnGroupe = null;

      if (InstanceId != null)
      {
        dsnGroupe = DsnPaie.MainManager.DeclarationDSNManager.GetDSNGroupeByPK(InstanceId.Value);
      }

      if (dsnGroupe == null)
      {
        dsnGroupe = DsnPaie.MainManager.DeclarationDSNManager.CreateDSNGroupe();
        InstanceId = dsnGroupe.InstanceId;
        if (DsnPaie?.DSNStockee != null)
        {
          dsnGroupe.IdDSN = DsnPaie.DSNStockee.InstanceId;
        }
        else if (DsnPaie?.DsnStockeeSignalement != null)
        {
          dsnGroupe.IdDSN = DsnPaie.DsnStockeeSignalement.InstanceId;
        }

        nouveauGroupe = true;
      }

      // The parent link is rewritten on every save, so it picks up a parent id that was assigned
      // later.
      dsnGroupe.IdGroupeParent = _idGroupeParent;
      // The key is computed only for new groups or manually entered ones. It uses the full storage
      // key when there is one and otherwise `DSNGroupeCle.CalculeCle`.
      if (nouveauGroupe || SaisieManuelle(StatutGroupe))
      {
        dsnGroupe.Cle = GetCleCompleteGroupeStockage() ?? DSNGroupeCle.CalculeCle(dsnGroupe);
      }

      dsnGroupe.CodeRubriquePaie = CodeRubriquePaie;
      _sauveInfosGroupe(dsnGroupe, nouveauGroupe);

      return dsnGroupe;
    }
    #endregion

    private IDSNGroupeSalarieContratTravail _sauveDSNGroupeSalarieContratTravail()
    #region sauveDSNGroupeSalarieContratTravail
    {
      // A new contract entity is linked to the parent employee group, starts with null dates and
      // has origin `Application`. An existing entity keeps its parent link.
      bool nouveauGroupe = false;
      //stockage specialise
      IDSNGroupeSalarieContratTravail dsnGroupeSalarieContratTravail = null;

      if (InstanceId != null)
      {
        dsnGroupeSalarieContratTravail =
          DsnPaie.MainManager.DeclarationDSNManager.GetDSNGroupeSalarieContratTravailByPK(InstanceId.Value);
      }

      if (dsnGroupeSalarieContratTravail == null)
      {
        dsnGroupeSalarieContratTravail = DsnPaie.MainManager.DeclarationDSNManager.CreateDSNGroupeSalarieContratTravail();
        dsnGroupeSalarieContratTravail.IdDSNGroupeSalarie = _idGroupeParent;
        dsnGroupeSalarieContratTravail.DateDebut = null;
        dsnGroupeSalarieContratTravail.DateFinPrevisionnelle = null;
        dsnGroupeSalarieContratTravail.Origine = OrigineObjet.Application;
        InstanceId = dsnGroupeSalarieContratTravail.InstanceId;
        nouveauGroupe = true;
      }

      _sauveInfosGroupe(dsnGroupeSalarieContratTravail, nouveauGroupe);

      return dsnGroupeSalarieContratTravail;
    }
    #endregion

    private IDSNGroupeSalarieAbsence _sauveDSNGroupeSalarieAbsence()
    #region sauveDSNGroupeSalarieAbsence
    {
      // Works like the contract save, but links the new absence to its parent contract group.
      bool nouveauGroupe = false;
      //stockage specialise
      IDSNGroupeSalarieAbsence dsnGroupeSalarieAbsence = null;

      if (InstanceId != null)
      {
        dsnGroupeSalarieAbsence =
          DsnPaie.MainManager.DeclarationDSNManager.GetDSNGroupeSalarieAbsenceByPK(InstanceId.Value);
      }

      if (dsnGroupeSalarieAbsence == null)
      {
        dsnGroupeSalarieAbsence = DsnPaie.MainManager.DeclarationDSNManager.CreateDSNGroupeSalarieAbsence();
        dsnGroupeSalarieAbsence.IdDSNGroupeSalarieContratTravail = _idGroupeParent;
        dsnGroupeSalarieAbsence.DateDebut = null;
        dsnGroupeSalarieAbsence.DateFin = null;
        dsnGroupeSalarieAbsence.Origine = OrigineObjet.Application;
        InstanceId = dsnGroupeSalarieAbsence.InstanceId;
        nouveauGroupe = true;
      }

      _sauveInfosGroupe(dsnGroupeSalarieAbsence, nouveauGroupe);

      return dsnGroupeSalarieAbsence;
    }
    #endregion

    internal IDSNGroupeAncetre SauveDSNGroupeAncetre()
    #region SauveDSNGroupeAncetre
    {
      // Groups S10.G00.00, S20.G00.05, S21.G00.11 and S21.G00.30 are not stored here and return
      // null. S21.G00.40 is stored as a contract, S21.G00.65 as an absence, and every other number
      // as a generic group.
      if (Numero == DSNPaieConstantes.S10_G00_00)
      {
        return null;
      }
      else if (Numero == DSNPaieConstantes.S20_G00_05)
      {
        return null;
      }
      else if (Numero == DSNPaieConstantes.S21_G00_11)
      {
        return null;
      }
      else if (Numero == DSNPaieConstantes.S21_G00_30)
      {
        return null;
      }
      else if (Numero == DSNPaieConstantes.S21_G00_40)
      {
        return _sauveDSNGroupeSalarieContratTravail();
      }
      else if (Numero == DSNPaieConstantes.S21_G00_65)
      {
        return _sauveDSNGroupeSalarieAbsence();
      }
      else
      {
        return _sauveDSNGroupe();
      }
    }
    #endregion

    /// <summary>
    /// Envoi, declaration, establishment, employee and unknown origins are never deleted here, and
    /// neither is group S90.G00.90.
    /// </summary>
    private static bool _estGroupeSupprimable(DSNGroupeCached.OrigineDSNGroupeAncetre origine, string numero)
    #region estGroupeSupprimable
    {
      if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupeEnvoi)
      {
        return false;
      }
      else if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupeDeclaration)
      {
        return false;
      }
      else if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupeEtablissement)
      {
        return false;
      }
      else if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupeSalarie)
      {
        return false;
      }
      else if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.Inconnu)
      {
        return false;
      }
      else if (numero == DSNPaieConstantes.S90_G00_90)
      {
        return false;
      }

      return true;
    }
    #endregion

    #region gestion de la suppression en base

    private static bool _deleteDSNGroupe(Guid? instanceId, IPaieMainManager mainManager)
    #region deleteDSNGroupe
    {
      // True only when an entity was found for the id and deleted.
      bool flagDelete = false;
      if (instanceId != null)
      {
        IDSNGroupe dsnGroupe = mainManager.DeclarationDSNManager.GetDSNGroupeByPK(instanceId.Value);
        if (dsnGroupe != null)
        {
          dsnGroupe.Delete();
          flagDelete = true;
        }
      }

      return flagDelete;
    }
    #endregion

    private static bool _deleteDSNGroupeSalarieContratTravail(Guid? instanceId, IPaieMainManager mainManager)
    #region deleteDSNGroupeSalarieContratTravail
    {
      bool flagDelete = false;
      if (instanceId != null)
      {
        IDSNGroupeSalarieContratTravail dsnGroupeSalarieContratTravail =
          mainManager.DeclarationDSNManager.GetDSNGroupeSalarieContratTravailByPK(instanceId.Value);
        if (dsnGroupeSalarieContratTravail != null)
        {
          // Contracts that come from an external payroll are not deleted. Their child rubriques,
          // groups and absences are deleted, the contract is marked `Exclu`, and the method
          // returns false so the id is kept.
          if (dsnGroupeSalarieContratTravail.Origine == OrigineObjet.PaieExterne)
          {
            dsnGroupeSalarieContratTravail.DSNRubriques.Delete();
            dsnGroupeSalarieContratTravail.DSNGroupes.Delete();
            dsnGroupeSalarieContratTravail.DSNGroupeSalarieAbsences.Delete();
            dsnGroupeSalarieContratTravail.Exclu = true;
          }
          else
          {
            dsnGroupeSalarieContratTravail.Delete();
            flagDelete = true;
          }
        }
      }

      return flagDelete;
    }
    #endregion

    private static bool _deleteDSNGroupeSalarieAbsence(Guid? instanceId, IPaieMainManager mainManager)
    #region deleteDSNGroupeSalarieAbsence
    {
      bool flagDelete = false;
      if (instanceId != null)
      {
        IDSNGroupeSalarieAbsence dsnGroupeSalarieAbsence =
          mainManager.DeclarationDSNManager.GetDSNGroupeSalarieAbsenceByPK(instanceId.Value);
        if (dsnGroupeSalarieAbsence != null)
        {
          // Same rule as for contracts: an absence from an external payroll loses its children and
          // is marked `Exclu` instead of being deleted.
          if (dsnGroupeSalarieAbsence.Origine == OrigineObjet.PaieExterne)
          {
            dsnGroupeSalarieAbsence.DSNRubriques.Delete();
            dsnGroupeSalarieAbsence.DSNGroupes.Delete();

            dsnGroupeSalarieAbsence.Exclu = true;
          }
          else
          {
            dsnGroupeSalarieAbsence.Delete();
            flagDelete = true;
          }
        }
      }

      return flagDelete;
    }
    #endregion

    static private bool _deleteDSNGroupeAncetre(Guid? instanceId, DSNGroupeCached.OrigineDSNGroupeAncetre origine,
                                                string numero, IPaieMainManager mainManager)
    #region deleteDSNGroupeAncetre
    {
      // Only the generic, contract and absence origins have a delete path; any other origin
      // returns false.
      if (instanceId != null && _estGroupeSupprimable(origine, numero))
      {
        if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupe)
        {
          return _deleteDSNGroupe(instanceId, mainManager);
        }
        else if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupeSalarieContratTravail)
        {
          return _deleteDSNGroupeSalarieContratTravail(instanceId, mainManager);
        }
        else if (origine == DSNGroupeCached.OrigineDSNGroupeAncetre.IDSNGroupeSalarieAbsence)
        {
          return _deleteDSNGroupeSalarieAbsence(instanceId, mainManager);
        }
      }

      return false;
    }
    #endregion

    internal static void DeleteDSNGroupeAncetre(DSNGroupeCached groupeCached, IPaieMainManager mainManager)
    #region DeleteDSNGroupeAncetre
    {
      // The cached id is cleared only when the row was really deleted.
      if (_deleteDSNGroupeAncetre(groupeCached.InstanceId, groupeCached.Origine, groupeCached.Numero, mainManager))
      {
        groupeCached.InstanceId = null;
      }
    }
    #endregion

    internal void DeleteDSNGroupeAncetre()
    #region DeleteDSNGroupeAncetre
    {
      // Uses the origin recorded by `Load`, so a group that was never loaded keeps `Inconnu` and
      // is not deleted.
      if (_deleteDSNGroupeAncetre(InstanceId, _origineCached, Numero, DsnPaie.MainManager))
      {
        InstanceId = null;
      }
    }
    #endregion
    #endregion
    #endregion
  }
  #endregion
}
