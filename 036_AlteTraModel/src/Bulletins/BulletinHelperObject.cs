using System;
using AlteTra.Model.Main;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Sql;
using AlteTra.Model.Outils;
using AlteTra.Model.Plannings;
using AlteTra.Model.Script;
using AlteTra.GenerationCOPLAT;

namespace AlteTra.Model.Bulletins {
  /// <summary>
  ///Classe contenant les données métier associées aux objets "IBulletin".
  /// </summary>
  public sealed class BulletinHelperObject : PaieHelperObject {
    //constructeur
    /// <summary>
    ///Initialise une nouvelle instance du helper associé aux objets "IBulletin"
    ///</summary>
    public BulletinHelperObject(IBulletin bulletin)
      : base(bulletin) {
    }

    private enum _typeDate { 
      Calcul,
      Impression,
      Validation};

    private enum typeCp {
      Acquis,
      Pris,
      Reste};

    /// <summary>
    /// Date stamps are written only when this payslip is the position's current one. The "first"
    /// date of each kind is set once and never overwritten.
    /// </summary>
    private void _majDates(_typeDate typeDate){
      Guid? guid = Bulletin.SalariePoste.IdBulletinEnCours;
      if (guid != null && guid.Value == Bulletin.InstanceId) {
        switch (typeDate){
          case _typeDate.Calcul:
            Bulletin.DateCalcul = new UbiDate(System.DateTime.Now);
            if (Bulletin.DatePremierCalcul == null) {
              Bulletin.DatePremierCalcul = Bulletin.DateCalcul;
            }
            break;
          case _typeDate.Impression:
            Bulletin.DateImpression = new UbiDate(System.DateTime.Now);
            if (Bulletin.DatePremiereImpression == null) {
              Bulletin.DatePremiereImpression = Bulletin.DateImpression;
            }
            break;
          case _typeDate.Validation:
            Bulletin.DateValidation = new UbiDate(System.DateTime.Now);
            if (Bulletin.DatePremiereValidation == null) {
              Bulletin.DatePremiereValidation = Bulletin.DateValidation;
            }
            break;
        }
      }
    }

    /// <summary>
    /// Obtient le montant du "Brut" du bulletin. 
    /// </summary>
    /// <value> montant en euros du "Brut"</value>
    public decimal Brut {
      get {
        IBulletinCumul bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.Brut);
        if (bulletinCumul != null) {
          return PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(bulletinCumul));
        }
        return 0;
      }
    }

    /// <summary>
    /// Obtient le montant du "NetAPayer" du bulletin. 
    /// </summary>
    /// <value> montant en euros du "NetAPayer"</value>
    public decimal NetAPayer {
      get {
        IBulletinCumul bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetAPayer);
        if (bulletinCumul != null) {
          return PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(bulletinCumul));
        }
        return 0;
      }
    }

    /// <summary>
    /// Obtient les "HeuresTravaillees" du bulletin. 
    /// </summary>
    /// <value> nombre d'heures en "HeuresTravaillees "</value>
    public decimal HeuresTravaillees {
      get {
        IBulletinVariable bulletinVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.HeuresTravaillees);
        if (bulletinVariable != null) {
          return PaieVariantHelper.ValeurNumerique(bulletinVariable.Valeur);
        }
        return 0;
      }
    }

    /// <summary>
    /// Obtient les "HeuresSupplementaires" du bulletin. 
    /// </summary>
    /// <value> nombre d'heures en "HeuresSupplementaires "</value>
    public decimal HeuresSupplementaires {
      get {
        IBulletinCumul bulletinCumul = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.HeuresSupplementaires);
        if (bulletinCumul != null) {
          return PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(bulletinCumul));
        }
        return 0;
      }
    }

    /// <summary>
    ///Propriété en utilisation uniquement interne aux calculs de Paie, à ne pas utiliser pour des bulletins reçus en entrée
    /// </summary>
    public UbiDate DateLegaleCalcul {
      // With payment offsetting enabled, the payment date decides which rules apply; otherwise the
      // period end does.
      get {
        if (!Bulletin.BulletinParametres.CalculDecalageDesactive) {
          return Bulletin.DatePaiement;
        }
        return Bulletin.DateFin;
      }
    }

    /// <summary>
    /// Obtient le PDF (au sens d'une suite d'octets) de ce bulletin
    /// </summary>
    /// <param name="getterDelegate">Accesseur utilisé pour récupérer le PDF</param>
    /// <returns>PDF de ce bulletin</returns>
    public byte[] GetEditionPdf(ByteArrayGetterDelegate getterDelegate) {
      return getterDelegate();
    }

    /// <summary>
    /// Fixe le PDF (au sens d'une suite d'octets) de ce bulletin
    /// </summary>
    /// <param name="setterDelegate">Mutateur utilisé pour fixer le PDF</param>
    /// <param name="valueToSet">Suite d'octets du PDF de ce bulletin</param>
    public void SetEditionPdf(ByteArraySetterDelegate setterDelegate, byte[] valueToSet) {
      setterDelegate(valueToSet);
    }

    /// <summary>
    /// Optimisation is always on here, so the global setup runs once per calculation instead of
    /// once per pass.
    /// </summary>
    private bool enOptimisation = true;

    /// <summary>
    /// The "calculation in progress" flag is read once from the position and then kept for the life
    /// of this helper.
    /// </summary>
    private bool? _flagCalculEnCours = null;
    private bool flagCalculEnCours {
      get {
        if (!_flagCalculEnCours.HasValue) {
          _flagCalculEnCours = Bulletin.SalariePoste.Helper.FlagCalculEnCours;
        }
        return _flagCalculEnCours.Value;
      }
    }

    private UbiHashtable _variablesById;
    private UbiHashtable _variablesByAliasUnique;

    private UbiHashtable _rubriquesById;
    private UbiHashtable _rubriquesByCode;

    private UbiHashtable _cumulsById;
    private UbiHashtable _cumulsByCode;

    private UbiHashtable _cumulVariablesById;
    private UbiHashtable _cumulVariablesByCode;

    private UbiHashtable _compteursById;
    private UbiHashtable _compteursByCode;

    private UbiHashtable _tranchesById;

    /// <summary>
    /// Recherche dans la collection des IBulletinRubrique une rubrique spécifiée
    /// </summary>
    /// <param name="idRubrique">Id de la rubrique recherchée</param>
    /// <returns>IBulletinRubrique correspondante, ou null si non trouvée</returns>
    public IBulletinRubrique GetBulletinRubriqueByRubrique(Guid idRubrique) {
      if (flagCalculEnCours) {
        if (_rubriquesById == null) {
          _rubriquesById = new UbiHashtable();
          _rubriquesByCode = new UbiHashtable();
          foreach (IBulletinRubrique item in Bulletin.BulletinRubriques) {
            _rubriquesById[item.IdRubrique] = item;
            _rubriquesByCode[item.CodeRubrique] = item;
          }
        }
      }
      if (_rubriquesById != null) {
        return (IBulletinRubrique)_rubriquesById[idRubrique];
      }
      else {
        return Bulletin.GetFromBulletinRubriques(idRubrique);
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinRubrique une rubrique spécifiée par son code
    /// </summary>
    /// <param name="code">Code de la rubrique recherchée</param>
    /// <returns>IBulletinRubrique correspondante, ou null si non trouvée</returns>
    public IBulletinRubrique GetBulletinRubriqueByCodeRubrique(string code) {
      if (flagCalculEnCours) {
        if (_rubriquesByCode == null) {
          _rubriquesById = new UbiHashtable();
          _rubriquesByCode = new UbiHashtable();
          foreach (IBulletinRubrique item in Bulletin.BulletinRubriques) {
            _rubriquesById[item.IdRubrique] = item;
            _rubriquesByCode[item.CodeRubrique] = item;
          }
        }
      }
      if (_rubriquesByCode != null) {
        return (IBulletinRubrique)_rubriquesByCode[code];
      }
      else {
        // Without a table, the code is first resolved to its payroll-plan item and then looked up
        // by id. An unknown code returns null.
        IRubrique rubrique = Bulletin.MainManager.PlanPaieManager.GetRubriqueBySK(code);
        if (rubrique != null) {
          return GetBulletinRubriqueByRubrique(rubrique.InstanceId);
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinCumul une rubrique spécifiée
    /// </summary>
    /// <param name="idCumul">Id du cumul recherché</param>
    /// <returns>IBulletinCumul correspondant, ou null si non trouvé</returns>
    public IBulletinCumul GetBulletinCumulByCumul(Guid idCumul) {
      if (flagCalculEnCours) {
        if (_cumulsById == null) {
          _cumulsById = new UbiHashtable();
          _cumulsByCode = new UbiHashtable();
          foreach (IBulletinCumul item in Bulletin.BulletinCumuls) {
            _cumulsById[item.IdCumul] = item;
            _cumulsByCode[item.CodeCumul] = item;
          }
        }
      }
      if (_cumulsById != null) {
        return (IBulletinCumul)_cumulsById[idCumul];
      }
      else {
        return Bulletin.GetFromBulletinCumuls(idCumul);
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinRubrique une rubrique spécifiée par son code
    /// </summary>
    /// <param name="code">Code de la rubrique recherchée</param>
    /// <returns>IBulletinRubrique correspondante, ou null si non trouvée</returns>
    public IBulletinCumul GetBulletinCumulByCodeCumul(string code) {
      if (flagCalculEnCours) {
        if (_cumulsByCode == null) {
          _cumulsById = new UbiHashtable();
          _cumulsByCode = new UbiHashtable();
          foreach (IBulletinCumul item in Bulletin.BulletinCumuls) {
            _cumulsById[item.IdCumul] = item;
            _cumulsByCode[item.CodeCumul] = item;
          }
        }
      }
      if (_cumulsByCode != null) {
        return (IBulletinCumul)_cumulsByCode[code];
      }
      else {
        ICumul cumul = Bulletin.MainManager.PlanPaieManager.GetCumulBySK(code);
        if (cumul != null) {
          return GetBulletinCumulByCumul(cumul.InstanceId);
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinVariable une variable spécifiée
    /// </summary>
    /// <param name="idVariable">Id de la variable recherchée</param>
    /// <returns>IBulletinVariable correspondante, ou null si non trouvée</returns>
    public IBulletinVariable GetBulletinVariableByVariable(Guid idVariable) {
      if (flagCalculEnCours) {
        if (_variablesById == null) {
          _variablesById = new UbiHashtable();
          _variablesByAliasUnique = new UbiHashtable();
          foreach (IBulletinVariable item in Bulletin.BulletinVariables) {
            _variablesById[item.IdVariable] = item;
            _variablesByAliasUnique[item.CodeVariable] = item;
          }
        }
      }
      if (_variablesById != null) {
        return (IBulletinVariable)_variablesById[idVariable];
      }
      else {
        return Bulletin.GetFromBulletinVariables(idVariable);
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinVariable une variable spécifiée par son alias unique
    /// </summary>
    /// <param name="aliasUnique">Alias unique de la variable recherchée</param>
    /// <returns>IBulletinVariable correspondante, ou null si non trouvée</returns>
    public IBulletinVariable GetBulletinVariableByAliasUnique(string aliasUnique) {
      if (flagCalculEnCours) {
        if (_variablesByAliasUnique == null) {
          _variablesById = new UbiHashtable();
          _variablesByAliasUnique = new UbiHashtable();
          foreach (IBulletinVariable item in Bulletin.BulletinVariables) {
            _variablesById[item.IdVariable] = item;
            _variablesByAliasUnique[item.CodeVariable] = item;
          }
        }
      }
      if (_variablesByAliasUnique != null) {
        return (IBulletinVariable)_variablesByAliasUnique[aliasUnique];
      }
      else {
        IVariable variable = Bulletin.MainManager.PlanPaieManager.GetVariableByAliasUnique(aliasUnique);
        if (variable != null) {
          return GetBulletinVariableByVariable(variable.InstanceId);
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinVariable une variable spécifiée
    /// </summary>
    /// <param name="idCumulVariable">Id de la cumulVariable recherchée</param>
    /// <returns>IBulletinCumulVariable correspondante, ou null si non trouvée</returns>
    public IBulletinCumulVariable GetBulletinCumulVariableByCumulVariable(Guid idCumulVariable) {
      if (flagCalculEnCours) {
        if (_cumulVariablesById == null) {
          _cumulVariablesById = new UbiHashtable();
          _cumulVariablesByCode = new UbiHashtable();
          foreach (IBulletinCumulVariable item in Bulletin.BulletinCumulVariables) {
            _cumulVariablesById[item.IdCumulVariable] = item;
            _cumulVariablesByCode[item.CodeCumulVariable] = item;
          }
        }
      }
      if (_cumulVariablesById != null) {
        return (IBulletinCumulVariable)_cumulVariablesById[idCumulVariable];
      }
      else {
        return Bulletin.GetFromBulletinCumulVariables(idCumulVariable);
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinVariable une variable spécifiée par son alias unique
    /// </summary>
    /// <param name="code">code de la cumulVariable recherchée</param>
    /// <returns>IBulletinCumulVariable correspondante, ou null si non trouvée</returns>
    public IBulletinCumulVariable GetBulletinCumulVariableByCodeCumulVariable(string code) {
      if (flagCalculEnCours) {
        if (_cumulVariablesByCode == null) {
          _cumulVariablesById = new UbiHashtable();
          _cumulVariablesByCode = new UbiHashtable();
          foreach (IBulletinCumulVariable item in Bulletin.BulletinCumulVariables) {
            _cumulVariablesById[item.IdCumulVariable] = item;
            _cumulVariablesByCode[item.CodeCumulVariable] = item;
          }
        }
      }
      if (_cumulVariablesByCode != null) {
        return (IBulletinCumulVariable)_cumulVariablesByCode[code];
      }
      else {
        ICumulVariable cumulVariable = Bulletin.MainManager.PlanPaieManager.GetCumulVariableBySK(code);
        if (cumulVariable != null) {
          return GetBulletinCumulVariableByCumulVariable(cumulVariable.InstanceId);
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinCompteur une variable spécifiée
    /// </summary>
    /// <param name="idCompteur">Id du compteur recherché</param>
    /// <returns>IBulletinCompteur correspondant, ou null si non trouvé</returns>
    public IBulletinCompteur GetBulletinCompteurByCompteur(Guid idCompteur) {
      if (flagCalculEnCours) {
        if (_compteursById == null) {
          _compteursById = new UbiHashtable();
          _compteursByCode = new UbiHashtable();
          foreach (IBulletinCompteur item in Bulletin.BulletinCompteurs) {
            _compteursById[item.IdCompteur] = item;
            _compteursByCode[item.CodeCompteur] = item;
          }
        }
      }
      if (_compteursById != null) {
        return (IBulletinCompteur)_compteursById[idCompteur];
      }
      else {
        return Bulletin.GetFromBulletinCompteurs(idCompteur);
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinCompteur un compteur spécifié par son code
    /// </summary>
    /// <param name="code">Code du compteur recherché</param>
    /// <returns>IBulletinCompteur correspondant, ou null si non trouvé</returns>
    public IBulletinCompteur GetBulletinCompteurByCodeCompteur(string code) {
      if (flagCalculEnCours) {
        if (_compteursByCode == null) {
          _compteursById = new UbiHashtable();
          _compteursByCode = new UbiHashtable();
          foreach (IBulletinCompteur item in Bulletin.BulletinCompteurs) {
            _compteursById[item.IdCompteur] = item;
            _compteursByCode[item.CodeCompteur] = item;
          }
        }
      }
      if (_compteursByCode != null) {
        return (IBulletinCompteur)_compteursByCode[code];
      }
      else {
        ICompteur compteur = Bulletin.MainManager.PlanPaieManager.GetCompteurBySK(code);
        if (compteur != null) {
          return GetBulletinCompteurByCompteur(compteur.InstanceId);
        }
        else {
          return null;
        }
      }
    }

    /// <summary>
    /// Recherche dans la collection des IBulletinTranche une tranche spécifiée
    /// </summary>
    /// <param name="idTranche">Id de la tranche recherchée</param>
    /// <returns>IBulletinTranche correspondante, ou null si non trouvée</returns>
    public IBulletinTranche GetBulletinTrancheByTranche(Guid idTranche) {
      if (flagCalculEnCours) {
        if (_tranchesById == null) {
          _tranchesById = new UbiHashtable();
          foreach (IBulletinTranche item in Bulletin.BulletinTranches) {
            _tranchesById[item.IdTranche] = item;
          }
        }
      }
      if (_tranchesById != null) {
        return (IBulletinTranche)_tranchesById[idTranche];
      }
      else {
        return Bulletin.GetFromBulletinTranches(idTranche);
      }
    }

    private TypeTraitementEnum _oldTypeTraitement;

    /// <summary>
    /// Switches the per-payslip lookup tables on or off and sets the thread's processing type,
    /// saving the previous type so it can be restored on close. Closing sets the tables to null, so
    /// lookups then go back to the collections. Unless optimisation is on, this also handles the
    /// payroll-plan positioning, the evaluation context and the calendar resets that
    /// _prepareCacheGlobal otherwise does once per calculation.
    /// </summary>
    private void _prepareCache(bool init) {
      if (init) {
        _oldTypeTraitement = PaieVariablesThread.TypeTraitement;
      }
      PaieVariablesThread.TypeTraitement = init ? TypeTraitementEnum.EnCalculBulletin : _oldTypeTraitement;
      _variablesById = init ? new UbiHashtable() : null;
      _variablesByAliasUnique = init ? new UbiHashtable() : null;

      _rubriquesById = init ? new UbiHashtable() : null;
      _rubriquesByCode = init ? new UbiHashtable() : null;

      _cumulsById = init ? new UbiHashtable() : null;
      _cumulsByCode = init ? new UbiHashtable() : null;

      _cumulVariablesById = init ? new UbiHashtable() : null;
      _cumulVariablesByCode = init ? new UbiHashtable() : null;

      _compteursById = init ? new UbiHashtable() : null;
      _compteursByCode = init ? new UbiHashtable() : null;

      _tranchesById = init ? new UbiHashtable() : null;

      if (!enOptimisation) {
        Bulletin.BulletinProfil.Helper.StockeProfilsLies = init;
        PositionnePlanPaieEtDateEffetPourPeriode(init);
        PaieVariablesThread.ContextCalculBulletin = init ? new BulletinEvaluationContext(Bulletin) : null;
        Bulletin.MainManager.DossierManager.SocieteParametres.Helper.ResetCalendriers();
        Bulletin.SalariePoste.Etablissement.EtablissementParametres.Helper.ResetCalendriers();
        Bulletin.SalariePoste.SalariePosteParametres.Helper.ResetCalendriers();
      }
    }

    /// <summary>
    /// Sets up or tears down state once for a whole calculation, including every backwards trial,
    /// when optimisation is on. It must be called with true before and with false after, in that
    /// order.
    /// </summary>
    private void _prepareCacheGlobal(bool init) {
      if (enOptimisation) {
        Bulletin.BulletinProfil.Helper.StockeProfilsLies = init;
        PositionnePlanPaieEtDateEffetPourPeriode(init);
        PaieVariablesThread.ContextCalculBulletin = init ? new BulletinEvaluationContext(Bulletin) : null;
        Bulletin.MainManager.DossierManager.SocieteParametres.Helper.ResetCalendriers();
        Bulletin.SalariePoste.Etablissement.EtablissementParametres.Helper.ResetCalendriers();
        Bulletin.SalariePoste.SalariePosteParametres.Helper.ResetCalendriers();
      }
    }

    /// <summary>
    /// Creates a line for the payslip, taking its direction and order from the plan item. The
    /// lookup tables must already exist when addToHashtable is true, so only call it that way
    /// inside a _prepareCache(true) scope.
    /// </summary>
    private IBulletinRubrique _addBulletinRubrique(IRubrique rubrique, bool addToHashtable) {
      IBulletinRubrique result = Bulletin.MainManager.BulletinsManager.CreateBulletinRubrique();
      result.Bulletin = Bulletin;
      result.Rubrique = rubrique;
      result.Sens = rubrique.Sens;
      result.Ordre = rubrique.Ordre;
      if (addToHashtable) {
        _rubriquesById[rubrique.InstanceId] = result;
        _rubriquesByCode[rubrique.Code] = result;
      }
      return result;
    }

    private IBulletinCumul _addBulletinCumul(ICumul cumul, bool addToHashtable) {
      IBulletinCumul result = Bulletin.MainManager.BulletinsManager.CreateBulletinCumul();
      result.Bulletin = Bulletin;
      result.Cumul = cumul;
      if (addToHashtable) {
        _cumulsById[cumul.InstanceId] = result;
        _cumulsByCode[cumul.Code] = result;
      }
      return result;
    }

    private IBulletinCumulVariable _addBulletinCumulVariable(ICumulVariable cumul, bool addToHashtable) {
      IBulletinCumulVariable result = Bulletin.MainManager.BulletinsManager.CreateBulletinCumulVariable();
      result.Bulletin = Bulletin;
      result.CumulVariable = cumul;
      if (addToHashtable) {
        _cumulVariablesById[cumul.InstanceId] = result;
        _cumulVariablesByCode[cumul.Code] = result;
      }
      return result;
    }

    private IBulletinVariable _addBulletinVariable(IVariable variable, bool addToHashtable) {
      IBulletinVariable result = Bulletin.MainManager.BulletinsManager.CreateBulletinVariable();
      result.Bulletin = Bulletin;
      result.Variable = variable;
      if (addToHashtable) {
        _variablesById[variable.InstanceId] = result;
        _variablesByAliasUnique[variable.AliasUnique] = result;
      }
      return result;
    }

    /// <summary>
    /// Créé un bulletinCompteur à partir d'un compteur
    /// </summary>
    /// <param name="compteur">Compteur</param>
    /// <param name="addToHashtable">Indique s'il faut l'ajouter ou non dans la hashTable</param>
    /// <returns>Le bulletinCompteur créé</returns>
    public IBulletinCompteur AddBulletinCompteur(ICompteur compteur, bool addToHashtable) {
      IBulletinCompteur result = Bulletin.MainManager.BulletinsManager.CreateBulletinCompteur();
      result.Bulletin = Bulletin;
      result.Compteur = compteur;
      if (addToHashtable) {
        _compteursById[compteur.InstanceId] = result;
        _compteursByCode[compteur.Code] = result;
      }
      return result;
    }

    private IBulletinTranche _addBulletinTranche(ITranche tranche, bool addToHashtable) {
      IBulletinTranche result = Bulletin.MainManager.BulletinsManager.CreateBulletinTranche();
      result.Bulletin = Bulletin;
      result.Tranche = tranche;
      if (addToHashtable) {
        _tranchesById[tranche.InstanceId] = result;
      }
      return result;
    }

    /// <summary>
    /// Evaluates a grid by its code. For each of its two dimensions, it takes the first row, by
    /// number, whose value matches the tested value under that dimension's operator. The result
    /// found for the pair of matched rows is evaluated. If there is no such result, the grid's
    /// default value is returned. An unknown grid code returns null. A dimension with no match
    /// passes a null row id.
    /// </summary>
    public UbiVariant EvalueGrille(string code) {
      IGrille grille = Bulletin.MainManager.PlanPaieManager.GetGrilleBySK(code);
      if (grille != null) {
        Guid? idGrilleTranche1 = null;
        Guid? idGrilleTranche2 = null;
        UbiVariant val1 = grille.VersionEnCours.GrilleTranches[0] != null ? ScriptEngineHelper.EvalueScriptAsVariant(grille.VersionEnCours.GrilleTranches[0].ValeurTestee, ScriptEngineHelper.TypeScriptEnum.Bulletin, grille.Code, Bulletin) : null;
        UbiVariant val2 = grille.VersionEnCours.GrilleTranches[1] != null ? ScriptEngineHelper.EvalueScriptAsVariant(grille.VersionEnCours.GrilleTranches[1].ValeurTestee, ScriptEngineHelper.TypeScriptEnum.Bulletin, grille.Code, Bulletin) : null;
        if (val1 != null) {
          foreach (IGrilleTrancheLigne ligne in grille.VersionEnCours.GrilleTranches[0].GrilleTrancheLignes.SortedBy("Numero")) {
            UbiVariant val = ScriptEngineHelper.EvalueScriptAsVariant(ligne.Valeur, ScriptEngineHelper.TypeScriptEnum.Bulletin, grille.Code, Bulletin);
            if (val != null && PaieVariantHelper.CompareVariants(val1, grille.VersionEnCours.GrilleTranches[0].Operateur, val)) {
              idGrilleTranche1 = ligne.InstanceId;
              break;
            }
          }
        }
        if (val2 != null) {
          foreach (IGrilleTrancheLigne ligne in grille.VersionEnCours.GrilleTranches[1].GrilleTrancheLignes.SortedBy("Numero")) {
            UbiVariant val = ScriptEngineHelper.EvalueScriptAsVariant(ligne.Valeur, ScriptEngineHelper.TypeScriptEnum.Bulletin, grille.Code, Bulletin);
            if (val != null && PaieVariantHelper.CompareVariants(val2, grille.VersionEnCours.GrilleTranches[1].Operateur, val)) {
              idGrilleTranche2 = ligne.InstanceId;
              break;
            }
          }
        }
        IGrilleResultat res = Bulletin.MainManager.PlanPaieManager.GetGrilleResultatBySK(grille.VersionEnCours.InstanceId, idGrilleTranche1, idGrilleTranche2);
        if (res != null) {
          return ScriptEngineHelper.EvalueScriptAsVariant(res.Valeur, ScriptEngineHelper.TypeScriptEnum.Bulletin, grille.Code, Bulletin);
        }
        return grille.Valeur;
      }
      else {
        return null;
      }
    }

    /// <summary>
    /// Deletes every result item of a previous calculation so each pass starts from an empty
    /// payslip.
    /// </summary>
    private void _supprimeCalculPrecedent() {
      foreach (IBulletinRubrique entity in Bulletin.BulletinRubriques) {
        entity.Delete();
      }
      foreach (IBulletinTranche entity in Bulletin.BulletinTranches) {
        entity.Delete();
      }
      foreach (IBulletinVariable entity in Bulletin.BulletinVariables) {
        entity.Delete();
      }
      foreach (IBulletinCumul entity in Bulletin.BulletinCumuls) {
        entity.Delete();
      }
      foreach (IBulletinCumulVariable entity in Bulletin.BulletinCumulVariables) {
        entity.Delete();
      }
      foreach (IBulletinCompteur entity in Bulletin.BulletinCompteurs) {
        entity.Delete();
      }
    }

    /// <summary>
    /// Creates a variable for each real variable of the profile, and a cumulative for each stored
    /// cumulative and cumulative variable. Items marked as not stored get no entry, so lookups for
    /// them return null and read as 0.
    /// </summary>
    private void _initialiseCalcul() {
      PaieVariablesThread.PremiereCotisationBulletin = false;
      IBulletinVariable aux;
      foreach (IVariableReelleDto dto in Bulletin.BulletinProfil.Helper.BulletinChercheVariablesReelles()) {
        aux = _addBulletinVariable(dto.Variable, true);
        aux.Helper.DebutDuCalcul(dto);
      }
      IBulletinCumul aux1;
      foreach (ICumul item in Bulletin.MainManager.PlanPaieManager.GetAllCumuls()) {
        if (!item.NonStocke) {
          aux1 = _addBulletinCumul(item, true);
          aux1.Helper.DebutDuCalcul();
        }
      }
      IBulletinCumulVariable aux2;
      foreach (ICumulVariable item in Bulletin.MainManager.PlanPaieManager.GetAllCumulVariables()) {
        if (!item.NonStocke) {
          aux2 = _addBulletinCumulVariable(item, true);
          aux2.Helper.DebutDuCalcul();
        }
      }
    }

    /// <summary>
    /// Finalises cumulatives before variables, then cumulative variables. The first-contribution
    /// flag is cleared so it does not leak to the next pass.
    /// </summary>
    private void _finaliseCalcul() {
      foreach (IBulletinCumul entity in Bulletin.BulletinCumuls) {
        entity.Helper.FinDuCalcul();
      }
      foreach (IBulletinVariable entity in Bulletin.BulletinVariables) {
        entity.Helper.FinDuCalcul();
      }
      foreach (IBulletinCumulVariable entity in Bulletin.BulletinCumulVariables) {
        entity.Helper.FinDuCalcul();
      }
      PaieVariablesThread.PremiereCotisationBulletin = false;
    }

    private void _calculeCompteurs() {
      IBulletinCompteur aux;
      foreach (ICompteurReelDto dto in Bulletin.BulletinProfil.Helper.BulletinChercheCompteursReels()) {
        aux = AddBulletinCompteur(dto.Compteur, true);
        aux.Helper.Calcule(dto);
      }
    }

    private void _calculeTranches() {
      IBulletinTranche aux;
      foreach (ITranche dto in Bulletin.MainManager.PlanPaieManager.GetAllTranches()) {
        aux = _addBulletinTranche(dto, true);
        aux.Helper.Calcule(dto);
      }
    }

    /// <summary>
    /// Computes every active line of the profile in their stored order. A line is skipped when its
    /// application condition is false, or when subrogation mode is on and the line is excluded from
    /// the net-pay guarantee. A line is added to the payslip even if all its values come out zero.
    /// </summary>
    private void _calculeRubriques(string codeRubriqueEnvers, decimal valeurEnvers, ref bool modeSubrogation, bool subrogationActive, IRubrique rubriqueSubrogation) {
      bool premiereCotisation = true;
      IBulletinRubrique aux;
      IElementProfilRub elementRub;
      foreach (IRubriqueReelleDto dto in Bulletin.BulletinProfil.Helper.BulletinChercheRubriquesReellesTrieesParOrdre()) {
        if (dto.Rubrique.Active && (!modeSubrogation || !dto.Rubrique.ExclueGarantieNetAPayer) && ScriptEngineHelper.EvalueScriptAsBoolean(dto.Rubrique.ConditionApplication, true, ScriptEngineHelper.TypeScriptEnum.Bulletin, dto.Rubrique.Code, Bulletin, string.Format("La condition d'application la rubrique {0}, n'est pas valide.", dto.Code))) {
          aux = _addBulletinRubrique(dto.Rubrique, true);
          // The line named by the backwards code is not computed. It receives the trial value as
          // its employee amount, and a modified profile element is created if needed so the value
          // is stored on it.
          if (codeRubriqueEnvers != dto.Code) {
            // When subrogation is active, the subrogation line's stored profile override is
            // deleted before it is computed. Its value then comes from the calculation rather than
            // from an earlier input.
            if (subrogationActive && (rubriqueSubrogation != null ) && (dto.Code == rubriqueSubrogation.Code)) {
              elementRub = Bulletin.BulletinProfil.GetFromElementsProfilRub(dto.IdRubrique);
              if (elementRub != null) {
                elementRub.Delete();
              }
            }
            // Bands (tranches) are computed once, just before the first contribution line. Lines
            // ordered before it therefore cannot read band values from this run.
            if (premiereCotisation && dto.Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation) {
              PaieVariablesThread.PremiereCotisationBulletin = true;
              _calculeTranches();
              premiereCotisation = false;
            }
            aux.Helper.Calcule(Bulletin, dto, ref modeSubrogation, subrogationActive);
          }
          else {//case "partie patronale en envers"
            elementRub = Bulletin.BulletinProfil.GetFromElementsProfilRub(dto.IdRubrique);
            if (elementRub == null) {
              elementRub = Bulletin.BulletinProfil.AddRubriquesModifiees(dto.Rubrique);
            }
            elementRub.MontantSalarial = PaieUbiquisHelper.DecimalToScript(valeurEnvers);
            aux.ValeurSalariale = valeurEnvers;
          }
          // Cumulative totals are updated only by lines with a non-zero base, rate or amount.
          if (aux.Base != 0 || aux.TauxSalarial != 0 || aux.TauxPatronal != 0 || aux.MontantSalarial != 0 || aux.MontantPatronal != 0) {
            aux.Helper.MiseAJourCumuls(Bulletin, dto.Rubrique);
          }
        }
      }
    }

    /// <summary>
    /// Runs one full calculation pass inside a fresh lookup cache. Order matters: old results are
    /// deleted, variables and cumulatives are created, counters are computed, then lines, then
    /// cumulatives are finalised. Returns net pay only in backwards, wished-net or subrogation
    /// mode, and 0 otherwise. The cache and processing type are restored even if the pass throws.
    /// </summary>
    private decimal _calculeIntermediaire(string codeRubriqueEnvers, decimal valeurEnvers, ref bool modeSubrogation, bool subrogationActive, IRubrique rubriqueSubrogation, bool enNetAPayerSouhaite) {
      _prepareCache(true);
      try {
        _supprimeCalculPrecedent();
        _initialiseCalcul();

        // FQ 25653 Autorisation saisie des Heures/Jours Travaillés S3 
        if (enNetAPayerSouhaite) {
          if (Bulletin.SalariePoste.TypeSalaire == TypeSalaireEnum.Horaire || Bulletin.SalariePoste.TypeSalaire == TypeSalaireEnum.HoraireNonMensualise) {
            this.Bulletin.SalariePoste.TauxHoraire = valeurEnvers;
          }
          else {
            this.Bulletin.SalariePoste.SalaireMensuel = valeurEnvers;
          }
        }

        _calculeCompteurs();
        _calculeRubriques(codeRubriqueEnvers, valeurEnvers, ref modeSubrogation, subrogationActive, rubriqueSubrogation);
        _finaliseCalcul();
        if (!String.IsNullOrEmpty(codeRubriqueEnvers) || enNetAPayerSouhaite || modeSubrogation) {
          return NetAPayer;
        }
        return 0;
      }
      finally {
        _prepareCache(false);
      }
    }

    private bool _valeurEssayeeTropPetite(decimal netCalcule, decimal netAPayer, bool augmenteNetAPayer) {
      return (netCalcule < netAPayer && augmenteNetAPayer == true) || (netCalcule > netAPayer && augmenteNetAPayer == false);
    }

    private decimal _getValeurBulletinCumulVariable(Guid? id) {
      if (id == null) {
        return 0;
      }

      IBulletinCumulVariable item = GetBulletinCumulVariableByCumulVariable(id.Value);
      if (item != null) {
        return item.Valeur;
      }
      else {
        return 0;
      }
    }

    private decimal _getValeurBulletinCumulVariableAsMontant(Guid? id) {
      return PaieOutils.ArrondiDecimales(MainManager, TypeScaleEnum.Montant, _getValeurBulletinCumulVariable(id));
    }

    /// <summary>
    /// Recalculates the payslip backwards until its net pay equals a target, by trying input values
    /// for one line (or, for a wished net pay, the hourly rate or monthly salary) and narrowing
    /// them down by bisection. Returns true as soon as a trial gives exactly the target, false if
    /// 99 bisection steps pass without an exact match. The last trial stays in the payslip either
    /// way.
    /// </summary>
    private bool _calculeEnvers(string codeRubrique, decimal netAPayerLu, IRubrique rubriqueSubrogation, bool enNetAPayerSouhaite) { 
      Guid? idCumulVariableSoustraitNetAPayer = null;
      ICumulVariable cumulVariableSoustraitNetAPayer = MainManager.DossierManager.Societe.MontantSoustraitNetAPayer;
      if (cumulVariableSoustraitNetAPayer != null) {
        idCumulVariableSoustraitNetAPayer = cumulVariableSoustraitNetAPayer.InstanceId;
      }
      // The target is the net pay read in, minus the company's "amount subtracted from net pay"
      // cumulative variable, rounded as an amount. With no such variable configured the subtracted
      // value is 0.
      decimal netAPayer = netAPayerLu - _getValeurBulletinCumulVariableAsMontant(idCumulVariableSoustraitNetAPayer);
     

      //Le sens de la détection de trop petit/trop grand est déterminée par
      // - dans le cas d'un calcul envers (on est en train de se caler sur un net à payer particulier)
      //    * soit la rubrique déterminant le net à payer est positive donc si on part trop petit il faut augmenter le net à payer
      //    * soit la rubrique déterminant le net à payer est négative donc si on part trop petit il faut diminuer le net à payer du calcul
      // - dans le cas d'un calcul sans envers
      //    * comme il n'y a pas de rubrique permettant de fixer le net à payer, on part du principe que le bulletin peut retenir une cotisation fixant le NAP
      bool augmenteNetAPayer = true;
      if (!String.IsNullOrEmpty(codeRubrique)) {
        // The line code must exist in the payroll plan here, because the result is dereferenced
        // without a null check.
        IRubrique rubrique = Bulletin.MainManager.PlanPaieManager.GetRubriqueBySK(codeRubrique);
        // The search direction depends on the line that sets net pay. For a gain that is not a
        // contribution, or a contribution that is not a gain, raising the trial value raises net
        // pay. When both are true or both are false, a computed net that is too small means the
        // trial value must be lowered. With no line code it stays true.
        augmenteNetAPayer = ((rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation) != (rubrique.Sens == SensEnum.Gain));
      }

      bool modeSubrogation = false;

      decimal netCalcule;
      decimal? netEssayeTropPetit = null;
      decimal? netEssayeTropGrand = null;

      //Pour approcher le meilleur net à payer on travaille par dichotomie
      //facteurDichotomie est la vitesse à laquelle on changera le net à payer en cours d'essai si la valeur calculée ne convient pas
      //netAPayerMaximum est la valeur au-delà de laquelle on considère que le calcul ne peut pas converger
      decimal netAPayerMaximum = 9999999999.99M; 
      decimal facteurDichotomie = 1;
      // The first step is twice the absolute target, or 1 when the target is 0. Example: a target
      // of 1500 gives a step of 3000 and a first trial of 3000.
      if (!netAPayer.Equals(0)) {
        facteurDichotomie = Math.Abs(netAPayer * 2);
      }
      decimal netAPayerEssaye = facteurDichotomie;
      int facteurAccelerateur=1; //permet de prendre rapidement une première approche d'une bonne valeur de net à payer
      // Bracketing phase: this moves the trial by the step until one trial has come out too small
      // and another too big. The step is multiplied by a growing factor each pass, so the bracket
      // widens quickly. Example with a target of 1500: the trial at 3000 is too big, so the next
      // trial is 0 and the step stays 3000. If 0 is too small, the trial goes back to 3000 and the
      // step becomes 6000, and both bounds are now set.
      do {
        netCalcule = _calculeIntermediaire(codeRubrique, netAPayerEssaye, ref modeSubrogation, false, rubriqueSubrogation, enNetAPayerSouhaite);
        // The target is re-read after each trial because the subtracted cumulative variable is
        // itself recomputed by the trial calculation.
        netAPayer = netAPayerLu - _getValeurBulletinCumulVariableAsMontant(idCumulVariableSoustraitNetAPayer);
        if (netCalcule == netAPayer) {
          return true;
        }
        if (_valeurEssayeeTropPetite(netCalcule, netAPayer, augmenteNetAPayer)) {
          netEssayeTropPetit = netAPayerEssaye;
          netAPayerEssaye = netAPayerEssaye + facteurDichotomie;
        }
        else {
          netEssayeTropGrand = netAPayerEssaye;
          netAPayerEssaye = netAPayerEssaye - facteurDichotomie;
        }
        // This guard stops a bracket that never closes, for example when net pay does not react to
        // the trial value. It throws instead of looping forever.
        if (Math.Abs(netAPayerEssaye) > netAPayerMaximum) {
          throw new UbiException(MsgErreursModel.DepassementCapaciteEnCalcul);
        }
        if (facteurAccelerateur > 0) {
          facteurDichotomie = facteurDichotomie * facteurAccelerateur;//dichotomie forcée
        }
        ++facteurAccelerateur;
      }
      while (!netEssayeTropPetit.HasValue || !netEssayeTropGrand.HasValue);
      int nbMaxEssayes = 99;
      int cptEssay = 0;
      // Bisection phase: each trial is the midpoint of the current bounds, rounded. Example: with
      // bounds 0 and 3000, the next trial is 1500. Only an exact equality stops the loop early, so
      // rounding may use up all 99 steps.
      while (netCalcule != netAPayer && cptEssay < nbMaxEssayes) {
        netAPayerEssaye = (netEssayeTropGrand.Value + netEssayeTropPetit.Value) / 2;
        // For an hourly employee with a wished net pay, the trial is an hourly rate and is rounded
        // to rate precision. Every other trial is rounded to amount precision.
        if (enNetAPayerSouhaite) {
          if(Bulletin.SalariePoste.TypeSalaire == TypeSalaireEnum.Horaire || Bulletin.SalariePoste.TypeSalaire == TypeSalaireEnum.HoraireNonMensualise) {
            netAPayerEssaye = PaieOutils.ArrondiDecimales(Bulletin.MainManager, TypeScaleEnum.Taux, netAPayerEssaye);
          }
          else {
            netAPayerEssaye = PaieOutils.ArrondiDecimales(Bulletin.MainManager, TypeScaleEnum.Montant, netAPayerEssaye);
          }
        } else {
          netAPayerEssaye = PaieOutils.ArrondiDecimales(Bulletin.MainManager, TypeScaleEnum.Montant, netAPayerEssaye);          
        }
        cptEssay = cptEssay + 1;
        netCalcule = _calculeIntermediaire(codeRubrique, netAPayerEssaye, ref modeSubrogation, false, rubriqueSubrogation, enNetAPayerSouhaite); 
        netAPayer = netAPayerLu - _getValeurBulletinCumulVariableAsMontant(idCumulVariableSoustraitNetAPayer);
        if (netCalcule == netAPayer) {
          return true;
        }
        if (_valeurEssayeeTropPetite(netCalcule, netAPayer, augmenteNetAPayer)) {
          netEssayeTropPetit = netAPayerEssaye;
        }
        else {
          netEssayeTropGrand = netAPayerEssaye;
        }
      }
      return false;
    }

    /// <summary>
    /// Indique si ce bulletin a été calculé
    /// </summary>
    /// <returns>True si le statut du bulletin est égal à "Calculé" "Imprimé" ou "Validé"</returns>
    public bool EstCalcule() {
      return Bulletin.StatutInterne == StatutBulletinEnum.Calcule || Bulletin.StatutInterne == StatutBulletinEnum.Imprime || Bulletin.StatutInterne == StatutBulletinEnum.Valide;
    }

    /// <summary>
    /// Indique si ce bulletin a été déjà imprimé
    /// </summary>
    /// <returns>True si le statut du bulletin est égal à "Imprimé" ou "Validé"</returns>
    public bool EstImprime() {
      return Bulletin.StatutInterne == StatutBulletinEnum.Imprime || Bulletin.StatutInterne == StatutBulletinEnum.Valide;
    }

    /// <summary>
    /// Flague le bulletin comme à recalculer
    /// </summary>
    public void FlagueARecalculer() {
      // Leave carry-over payslips keep their status.
      if (!EstBulletinReprise()) {
        Bulletin.StatutInterne = StatutBulletinEnum.Recalcule;
      } 
    }

    /// <summary>
    /// Flague le bulletin à valider ou non validé
    /// </summary>
    /// <param name="valide">Indique s'il faut valider ou non le bulletin</param>
    public void FlagueValidation(bool valide) {
      if (valide) {
        Bulletin.StatutInterne = StatutBulletinEnum.Valide;
        this._majDates(_typeDate.Validation);
      } else if (!EstBulletinReprise()) {
        Bulletin.StatutInterne = StatutBulletinEnum.Recalcule;
      }
    }

    /// <summary>
    /// Indique si ce bulletin est validé
    /// </summary>
    /// <returns>True si ce bulletin est validé</returns>
    public bool EstValide() {
      return Bulletin.StatutInterne == StatutBulletinEnum.Valide;
    }

    /// <summary>
    /// Indique si ce bulletin est clos (remise à zéro précédent)
    /// </summary>
    /// <returns>True si ce bulletin est clos</returns>
    public bool EstCloture() {
      // A payslip is closed once its calculation year is before the company's current payroll
      // year.
      return (Bulletin.DateLegaleCalcul.Year < MainManager.DossierManager.Societe.AnneePaie);
    }

    /// <summary>
    /// Flague le bulletin comme imprimé
    /// </summary>
    public void FlagueImprime() {
      Bulletin.StatutInterne = StatutBulletinEnum.Imprime;
      // The first real payroll date is set on the first print only.
      if (MainManager.DossierManager.Societe.DatePremierePaieReelle == null) {
        MainManager.DossierManager.Societe.DatePremierePaieReelle = new UbiDate(System.DateTime.Now);
      }
      this._majDates(_typeDate.Impression);
    }

    /// <summary>
    /// Flague le modifiable du bulletin
    /// </summary>
    public void FlagueModifiable() {
      Bulletin.StatutInterne = StatutBulletinEnum.Calcule;
    }

    /// <summary>
    /// Obtient le bulletin suivant s'il existe
    /// </summary>
    public IBulletin BulletinSuivant {
      get {
        int indexThis = Bulletin.SalariePoste.Bulletins.IndexOf(Bulletin);
        if (indexThis < Bulletin.SalariePoste.Bulletins.Count - 1)
        {
          return Bulletin.SalariePoste.Bulletins[indexThis + 1];
        }
        return null;
      }
    }

    /// <summary>
    /// Obtient le bulletin précédent s'il existe
    /// </summary>
    public IBulletin BulletinPrecedent {
      get {
        ISalariePoste salariePoste = Bulletin.SalariePoste;
        int indexThis = salariePoste.Bulletins.IndexOf(Bulletin);
        // Returns null when the previous item is not a regular payslip, such as a carry-over one.
        if (indexThis > 0) {
          IBulletin bulletin = salariePoste.Bulletins[indexThis - 1];
          if (bulletin.Helper.EstBulletin()) {
            return bulletin;
          }
        }
        return null;
      }
    }

    /// <summary>
    /// Indique si le bulletin est un bulletin
    /// </summary>
    /// <returns>True si le bulletin est un bulletin</returns>
    public bool EstBulletin() {
      return Bulletin.Type == TypeBulletinEnum.Bulletin;
    }

    /// <summary>
    /// Indique si le bulletin est modifiable
    /// </summary>
    /// <returns>True si le bulletin modifiable</returns>
    public bool EstModifiable() {
      return (EstBulletin() && (!EstValide() && !EstCloture()));
    }

    /// <summary>
    /// Indique si le bulletin est calculable
    /// </summary>
    /// <returns>True si le bulletin est calculable</returns>
    public bool EstCalculable() {
      return (EstBulletin() && (!EstValide() && !EstCloture()));
    }

    /// <summary>
    /// Indique si le bulletin est devalidable
    /// </summary>
    /// <returns>True si le bulletin est devalidable</returns>
    public bool EstDevalidable() {
      // A validated payslip can be unvalidated only if the next one is not validated and the year
      // is not closed.
      if (EstBulletin() && EstValide()) {
        if (BulletinSuivant == null || !BulletinSuivant.EstValide()) {
          return !EstCloture();
        }
      }
      return false;
    }

    /// <summary>
    /// Indique si le bulletin est validable
    /// </summary>
    /// <returns>True si le bulletin est validable</returns>
    public bool EstValidable() {
      // Validation needs a printed payslip whose previous payslip, if any, is already validated,
      // so payslips are validated in order.
      return (EstBulletin() && !EstValide() && EstImprime() && (BulletinPrecedent == null || BulletinPrecedent.EstValide()));
    }

    /// <summary>
    /// Indique s'il s'agit d'un bulletin de reprise
    /// </summary>
    /// <returns>True si le bulletin est un bulletin de reprise</returns>
    public bool EstBulletinReprise() {
      return Bulletin.Type == TypeBulletinEnum.RepriseCPEnCours || Bulletin.Type == TypeBulletinEnum.RepriseCPPrecedent;
    }

    /// <summary>
    /// Indique si le bulletin est supprimable
    /// </summary>
    /// <returns>True si le bulletin est supprimable</returns>
    public bool EstSupprimable() {
      // Leave carry-over payslips can always be deleted, whatever their status.
      return (EstBulletin() && (!EstValide() && !EstCloture()) || EstBulletinReprise());
    }

    /// <summary>
    /// Positionnement du plan de paie et de la date d'effet pour une période
    /// </summary>
    /// <param name="init">true si initialisation, false en cas de restoration</param>
    public void PositionnePlanPaieEtDateEffetPourPeriode(bool init) {
      // Selects the latest payroll-plan update dated on or before the calculation date, or
      // undated. Because the list is sorted by date and each match overwrites the previous, the
      // last match wins. The period start is set as the effect date. With false, both are cleared.
      if (init) {
        IMiseAJourPlanPaie miseAJourPlanPaie;
        UbiList<IMiseAJourPlanPaie> miseAJourPlanPaies = Bulletin.MainManager.PlanPaieManager.GetAllMiseAJourPlanPaies().SortedBy(CstMiseAJourPlanPaie.Date);
        for (int i = 0; i < miseAJourPlanPaies.Count; i++) {
          miseAJourPlanPaie = miseAJourPlanPaies[i];
          if (miseAJourPlanPaie.Date == null || miseAJourPlanPaie.Date <= Bulletin.DateLegaleCalcul) {
            PaieVariablesThread.SetMiseAJourPlanPaieEnCours(miseAJourPlanPaie);
          }
        }
        PaieVariablesThread.SetDateEffetEnCours(Bulletin.DateDebut);
      } else {
        PaieVariablesThread.SetMiseAJourPlanPaieEnCours(null);
        PaieVariablesThread.SetDateEffetEnCours(null);
      }
    }

    /// <summary>
    /// Adjusts the period before calculation. The first payslip realigns the leave carry-over
    /// payslips. A single payslip starts on the entry date if the employee joined after the period
    /// start, and moves its end and payment date to the end of that month if the start passes the
    /// end. An exit within the end month cuts the period, and payment is on the exit day.
    /// </summary>
    private void _recalculeDates() {
      ISalariePoste salariePoste = Bulletin.SalariePoste;
      if (Bulletin == salariePoste.PremierBulletin) {
        Bulletin.SalariePoste.Helper.ReajusteDatesBulletinsReprise();
      }
      //recalcul des dates de bulletin avec les dates d'entrée et de sortie
      //pour éviter la vision de l'absence des salariés inclus dans les prestations saisies s'ils entrent dans la societe en cours de la période de la prestation.
      if (salariePoste.DateEntree != null && salariePoste.DateEntree > Bulletin.DateDebut && salariePoste.Bulletins.Count == 1) {
        Bulletin.DateDebut = salariePoste.DateEntree;
        if (Bulletin.DateFin < Bulletin.DateDebut) {
          Bulletin.DateFin = Bulletin.DateDebut.EndOfMonth;
          Bulletin.DatePaiement = PaieOutils.CalculeDatePaiement(Bulletin.BulletinParametres, Bulletin.DateFin);
        }
      }
       //En cas d'une sortie en milieu du mois
      if (salariePoste.DateSortie != null && salariePoste.DateSortie < Bulletin.DateFin && salariePoste.DateSortie.Month == Bulletin.DateFin.Month) {
        Bulletin.DateFin = salariePoste.DateSortie;
        Bulletin.DatePaiement = Bulletin.DateFin;
      }
      _majDates(_typeDate.Calcul);
    }

    /// <summary>
    /// The normal calculation first runs without a target. If a line switches on subrogation mode,
    /// net pay is solved backwards through the subrogation line to keep the net just computed. A
    /// final pass then runs with subrogation inactive. The status becomes "Calculé" even if the
    /// backwards solve did not converge.
    /// </summary>
    private void _calcule() {
      _prepareCacheGlobal(true);
      _recalculeDates();
      IRubrique rubriqueSubrogation = MainManager.DossierManager.Societe.RubriqueSubrogation;
      bool subrogationActive = true;
      bool modeSubrogation = false;
      decimal resultat = _calculeIntermediaire(null, 0, ref modeSubrogation, subrogationActive, rubriqueSubrogation, false);
      if (modeSubrogation) {
        if (subrogationActive && rubriqueSubrogation != null) {
          modeSubrogation = false;
          _calculeEnvers(rubriqueSubrogation.Code, resultat, rubriqueSubrogation, false);
          _calculeIntermediaire(null, 0, ref modeSubrogation, false, rubriqueSubrogation, false);
        }
      }
      Bulletin.StatutInterne = StatutBulletinEnum.Calcule;
      _prepareCacheGlobal(false);
    }

    /// <summary>
    /// Méthode pour calculer le bulletin, en précisant l'origine de l'appel (permet d'historiser l'utilisation)
    /// </summary>
    /// <param name="origine">origine appel méthode calcule (employé calcul ou code-behind)</param>
    public void Calcule(string origine) {
      if (!EstCalculable()) {
        return;
      }
      // Calcul du bulletin
      if (origine == null) {
        _calcule();
      } else {
        using (PaieLogUtilisation historique = new PaieLogUtilisation("CalculBulletin", origine)) {
          _calcule();
        }
      }
    }
    /// <summary>
    /// Méthode pour calculer le bulletin en envers, sans que le salarié ait un NetAPayer souhaité
    /// </summary>
    /// <returns>Retourne si le calcul a bien abouti</returns>
    public bool CalculeEnvers() {
      if (!EstCalculable()) {
        return false;
      }
      _prepareCacheGlobal(true);
      IRubrique rubriqueSubrogation = MainManager.DossierManager.Societe.RubriqueSubrogation;
      // Without a line code or target, the search direction stays at "raise".
      if (_calculeEnvers(String.Empty, 0, rubriqueSubrogation, false)) {
        Bulletin.StatutInterne = StatutBulletinEnum.Calcule;
        _prepareCacheGlobal(false);
        return true;
      }
      _prepareCacheGlobal(false);
      return false;
    }

    /// <summary>
    /// Méthode pour calculer le bulletin en envers, avec un net à payer souhaité du salarié
    /// </summary>
    /// <returns>Retourne si le calcul a bien abouti</returns>
    public bool CalculePourNetAPayerSouhaite(decimal netAPayerSouhaite) {
      if (!EstCalculable()) {
        return false;
      }
      _prepareCacheGlobal(true);

      bool result = _calculeEnvers(String.Empty, netAPayerSouhaite, null, true);

      _prepareCacheGlobal(false);
      return result;      
    }

    //Méthode utilisée par la méthode AddBulletin(...) de la classe SalariePoste
    internal void Initialise(ISalariePoste poste, bool surMoisPaie) {
      // Must run before the period is computed. The payslip becomes the position's current one
      // with number 1 and status "En cours".
      if (poste.PremierBulletin == null) {
        poste.PremierBulletin = Bulletin;
      }
      poste.Helper.CalculePeriodeTravailleeProchainBulletin(Bulletin, surMoisPaie);
      Bulletin.SalariePoste = poste;
      Bulletin.DatePaiement = PaieOutils.CalculeDatePaiement(Bulletin.BulletinParametres, Bulletin.DateFin);
      Bulletin.Numero = 1;
      Bulletin.StatutInterne = StatutBulletinEnum.EnCours;
      poste.BulletinEnCours = Bulletin;
    }

    /// <summary>
    /// Initialise un EditionBulletin à partir d'un Bulletin
    /// </summary>
    /// <param name="edition">edition à remplir</param>
    public void InitialiseEdition(IEditionBulletin edition) {
      #region Bulletin
      edition.IdBulletin = Bulletin.InstanceId;
      edition.FormatEditionConges = Bulletin.BulletinParametres.FormatCongesBulletin;
      edition.PeriodeDebut = Bulletin.DateDebut;
      edition.PeriodeFin = Bulletin.DateFin;
      edition.DatePaiement = Bulletin.DatePaiement;
      #endregion
      #region Poste
      ISalariePoste poste = Bulletin.SalariePoste;
      ISalariePosteParametres parametresPoste = poste.SalariePosteParametres;
      edition.SalarieModePaiement = parametresPoste.ModePaiement;
      edition.SalarieEmploi = poste.Emploi;
      edition.SalarieDateAnciennete = poste.DateAnciennete;
      edition.SalarieDateSortie = poste.DateSortie;
      IConventionCollective convention = parametresPoste.ConventionCollectivePrincipale;
      if (convention != null) {
        edition.SalarieConventionCollective = convention.Libelle;
      }
      IBulletinVariable bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.HoraireSalarie);
      if (bVariable != null) {
        edition.SalarieHoraire = PaieVariantHelper.ValeurNumerique(bVariable.Valeur);
      }
      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieNiveau);
      if (bVariable != null) {
        edition.SalarieNiveau = bVariable.Valeur.AsString;
      }
      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieCoefficient);
      if (bVariable != null) {
        edition.SalarieCoefficient = bVariable.Valeur.AsString;
      }
      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.SalarieIndice);
      if (bVariable != null) {
        edition.SalarieIndice = bVariable.Valeur.AsString;
      }

      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin1);
      if (bVariable != null) {
        edition.CommentaireBulletin1 = bVariable.Valeur.AsString;
      }
      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin2);
      if (bVariable != null) {
        edition.CommentaireBulletin2 = bVariable.Valeur.AsString;
      }
      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin3);
      if (bVariable != null) {
        edition.CommentaireBulletin3 = bVariable.Valeur.AsString;
      }
      bVariable = GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.CommentaireBulletin4);
      if (bVariable != null) {
        edition.CommentaireBulletin4 = bVariable.Valeur.AsString;
      }
      #endregion
      #region salarie
      ISalarie salarie = poste.Salarie;
      edition.SalarieNoSS = salarie.NoSS;
      edition.SalarieCode = salarie.Code;
      edition.SalarieCivilite = salarie.Civilite;
      edition.SalarieNom = salarie.Nom;
      edition.SalariePrenom = salarie.Prenom;
      if (salarie.Adresse != null) {
        IAdresse salarieAdresse = salarie.Adresse;
        edition.SalarieNumeroRue = salarieAdresse.Numero;
        edition.SalarieBisTer = salarieAdresse.BisTer;
        edition.SalarieAdresse = salarieAdresse.Adresse;
        edition.SalarieNumeroVoie = salarieAdresse.NumeroVoie;
        edition.SalarieComplement = salarieAdresse.Complement;
        edition.SalarieCodePostal = salarieAdresse.CodePostal;
        edition.SalarieBureauDistributeur = salarieAdresse.BureauDistributeur;
        edition.SalarieVille = salarieAdresse.Ville;
      }
      #endregion
      #region entreprise
      if (poste.Etablissement != null) {
        IEtablissement etablissement = poste.Etablissement;
        edition.EtablissementRaisonSociale = etablissement.RaisonSociale;
        edition.EtablissementSIRET = etablissement.Siret;
        edition.EtablissementCodeAPE = etablissement.CodeAPE;
        IAdresse etablissementAdresse = etablissement.Adresse;
        if(etablissementAdresse != null) {
          edition.EtablissementNumeroRue = etablissementAdresse.Numero;
          edition.EtablissementBisTer = etablissementAdresse.BisTer;
          edition.EtablissementAdresse = etablissementAdresse.Adresse;
          edition.EtablissementNumeroVoie = etablissementAdresse.NumeroVoie;
          edition.EtablissementComplement = etablissementAdresse.Complement;
          edition.EtablissementCodePostal = etablissementAdresse.CodePostal;
          edition.EtablissementBureauDistributeur = etablissementAdresse.BureauDistributeur;
          edition.EtablissementVille = etablissementAdresse.Ville;  
        }
        IAssociationEtablissementOrganisme toTest = etablissement.AffiliationSecuriteSociale;
        if (toTest != null) {
          edition.EtablissementNoURSSAF = toTest.CodeOrganisme + " / " + toTest.NoAffiliation;
        }
      }
      #endregion



      edition.Totalhtrav = HeuresTravaillees;
      edition.TotalhtravAnnuel = poste.SommeAnnuelleVariable(RechercheDate.PeriodeCumul,Bulletin, CstDonnees.Instance.Variable.HeuresTravaillees, false, 0);
      edition.NetAPayer = NetAPayer;
      edition.Brut = Brut;
      IBulletinCumul item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesSalariales);
      if (item != null) {
        edition.Cotisal = PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item));
      }
      item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesPatronales);
      if (item != null) {
        edition.Cotipat = PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item));
      }
      item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.AvantagesNature);
      if (item != null) {
        edition.Avantur = PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item));
      }
      item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetImposable);
      if (item != null) {
        edition.Netimpo = PaieUbiquisHelper.ConvertToMontant(Bulletin, BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item));
      }

      edition.Totalhs = HeuresSupplementaires;

      edition.BrutAnnuel = PaieUbiquisHelper.ConvertToMontant(Bulletin, poste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.Brut, false, 0));
      edition.CotisalAnnuel = PaieUbiquisHelper.ConvertToMontant(Bulletin, poste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.ChargesSalariales, false, 0));
      edition.CotipatAnnuel = PaieUbiquisHelper.ConvertToMontant(Bulletin, poste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.ChargesPatronales, false, 0));
      edition.AvanturAnnuel = PaieUbiquisHelper.ConvertToMontant(Bulletin, poste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.AvantagesNature, false, 0));
      edition.NetimpoAnnuel = PaieUbiquisHelper.ConvertToMontant(Bulletin, poste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.NetImposable, false, 0));
      edition.TotalhsAnnuel = poste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.HeuresSupplementaires, false, 0);

      // Leave figures are filled only when the format includes a leave block, and RTT only for the
      // two RTT formats.
      if (edition.FormatEditionConges != FormatCongesBulletinEnum.SansBlocConges) {
        edition.CPAcquisAnneeEnCours = Bulletin.CPAcquisAnneeEnCours;
        edition.CPAcquisAnneePrecedente = Bulletin.CPAcquisAnneePrecedente;
        edition.CPPrisAnneeEnCours = Bulletin.CPPrisAnneeEnCours;
        edition.CPPrisAnneePrecedente = Bulletin.CPPrisAnneePrecedente;
        edition.CPResteAnneeEnCours = Bulletin.CPResteAnneeEnCours;
        edition.CPResteAnneePrecedente = Bulletin.CPResteAnneePrecedente;
        if (edition.FormatEditionConges == FormatCongesBulletinEnum.CPRTTPrisAnnee || edition.FormatEditionConges == FormatCongesBulletinEnum.CPRTTPrisPeriode) {
          edition.RTTAcquis = Bulletin.RTTAcquisAnneeEnCours;
          edition.RTTPris = Bulletin.RTTPrisAnneeEnCours;
          edition.RTTReste = Bulletin.RTTResteAnneeEnCours;
        }
      }
      // Totals are shown on one side only: gains minus deductions if the result is zero or more,
      // otherwise deductions minus gains. Example: 2000 in gains and 2300 in deductions show as a
      // deduction of 300.
      decimal totalBrutGain = 0;
      decimal totalBrutRetenue = 0;
      decimal totalBrutSalarial = 0;
      decimal totalBrutPatronal = 0;

      // Gross lines with no gain and no deduction are left off the printout. Lines are printed in
      // their stored order.
      foreach (IBulletinRubrique line in Bulletin.BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre)) {
        if (line.Rubrique.TypeRubrique == TypeRubriqueEnum.Brute) {
          //on cache si tout est nul
          if (line.MontantGain != 0 || line.MontantRetenue != 0) {
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
            edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;
            edition.Corps.LastElement.Code = line.Rubrique.Code;
            edition.Corps.LastElement.Libelle = line.Libelle;
            edition.Corps.LastElement.Base = line.Base;
            edition.Corps.LastElement.TauxSalarial = line.TauxSalarial;
            edition.Corps.LastElement.GainSalarial = line.MontantGain;
            edition.Corps.LastElement.RetenueSalarial = line.MontantRetenue;
            edition.Corps.LastElement.PartSalariale = line.PartSalariale;
            edition.Corps.LastElement.PartPatronale = line.PartPatronale;
            totalBrutGain += line.MontantGain;
            totalBrutRetenue += line.MontantRetenue;
            totalBrutSalarial += line.PartSalariale;
            totalBrutPatronal += line.PartPatronale;
          }
        }
      }
      //SI le total est inférieur à 0 on le fait apparaître comme une retenue
      if (totalBrutGain >= totalBrutRetenue) {
        totalBrutGain = totalBrutGain - totalBrutRetenue;
        totalBrutRetenue = 0;
      }
      else {
        totalBrutRetenue = totalBrutRetenue - totalBrutGain;
        totalBrutGain = 0;
      }

      // An empty line is added before each total line as a spacer.
      edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
      edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;
      edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
      edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;

      edition.Corps.LastElement.Code = "";
      edition.Corps.LastElement.Libelle = "          Total Brut";
      edition.Corps.LastElement.GainSalarial = totalBrutGain;
      edition.Corps.LastElement.RetenueSalarial = totalBrutRetenue;
      edition.Corps.LastElement.PartSalariale = totalBrutSalarial;
      edition.Corps.LastElement.PartPatronale = totalBrutPatronal;

      edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
      //on refait passer en revue les rubriques 
      totalBrutGain = 0;
      totalBrutRetenue = 0;
      totalBrutSalarial = 0;
      totalBrutPatronal = 0;
      foreach (IBulletinRubrique line in Bulletin.BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre)) {
        // Contribution lines are kept when only the employer part is non-zero, unlike gross lines.
        if (line.Rubrique.TypeRubrique == TypeRubriqueEnum.Cotisation) {
          if (line.MontantGain != 0 || line.MontantRetenue != 0 || line.MontantPatronal != 0) {
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
            edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;
            edition.Corps.LastElement.Code = line.Rubrique.Code;
            edition.Corps.LastElement.Libelle = line.Libelle;
            edition.Corps.LastElement.Base = line.Base;
            edition.Corps.LastElement.TauxSalarial = line.TauxSalarial;
            edition.Corps.LastElement.GainSalarial = line.MontantGain;
            edition.Corps.LastElement.RetenueSalarial = line.MontantRetenue;
            edition.Corps.LastElement.PartSalariale = line.PartSalariale;
            edition.Corps.LastElement.TauxPatronal = line.TauxPatronal;
            edition.Corps.LastElement.PartPatronale = line.PartPatronale;
            totalBrutGain += line.MontantGain;
            totalBrutRetenue += line.MontantRetenue;
            totalBrutSalarial += line.PartSalariale;
            totalBrutPatronal += line.PartPatronale;
          }
        }
      }

      //SI le total est inférieur à 0 on le fait apparaître comme une retenue
      if (totalBrutGain >= totalBrutRetenue) {
        totalBrutGain = totalBrutGain - totalBrutRetenue;
        totalBrutRetenue = 0;
      }
      else {
        totalBrutRetenue = totalBrutRetenue - totalBrutGain;
        totalBrutGain = 0;
      }

      edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
      edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;
      edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
      edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;

      edition.Corps.LastElement.Code = "";
      edition.Corps.LastElement.Libelle = "          Total Retenues";
      edition.Corps.LastElement.GainSalarial = totalBrutGain;
      edition.Corps.LastElement.RetenueSalarial = totalBrutRetenue;
      edition.Corps.LastElement.PartSalariale = totalBrutSalarial;
      edition.Corps.LastElement.PartPatronale = totalBrutPatronal;

      edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
      //on refait passer en revue les rubriques 
      
      foreach (IBulletinRubrique line in Bulletin.BulletinRubriques.SortedBy(CstBulletinRubrique.Ordre)) {
        if (line.Rubrique.TypeRubrique == TypeRubriqueEnum.NonSoumise) {
          //on cache si tout est nul
          if (line.MontantGain != 0 || line.MontantRetenue != 0) {
            edition.Corps.Add(PaieModel.Instance.BulletinsModel.EditionBulletinLigneModel.CreateObject(Bulletin, Bulletin.MainManager));
            edition.Corps.LastElement.IdBulletin = Bulletin.InstanceId;
            edition.Corps.LastElement.Code = line.Rubrique.Code;
            edition.Corps.LastElement.Libelle = line.Libelle;
            edition.Corps.LastElement.Base = line.Base;
            edition.Corps.LastElement.TauxSalarial = line.TauxSalarial;
            edition.Corps.LastElement.GainSalarial = line.MontantGain;
            edition.Corps.LastElement.RetenueSalarial = line.MontantRetenue;
            edition.Corps.LastElement.PartSalariale = line.PartSalariale;
            totalBrutGain += line.MontantGain;
            totalBrutRetenue += line.MontantRetenue;
            totalBrutSalarial += line.PartSalariale;
            totalBrutPatronal += line.PartPatronale;
          }
        }
      }
    }

    /// <summary>
    /// Méthode pour vérifier que l'édition a été validée par les trigger de vérification de droit à l'édition
    /// </summary>
    /// <returns>True si l'édition a été validée pour le bulletin</returns>
    public bool EditionValidee() {
      return Bulletin.MainManager.ValidationsManager.EditionBulletinValide(Bulletin.ValideSage, Bulletin.ValideExpert);
    }

    /// <summary>
    /// Méthode pour obtenir le statut de la validation prise en compte dans le LSE, sous forme de texte
    /// </summary>
    /// <returns>Texte représentant le statut de validation du bulletin</returns>
    public string StatutValidation {
      // Returns null for a calculated payslip that is not validated for printing, because no
      // branch matches that status.
      get {
        if (Bulletin.MainManager.ValidationsManager.EditionBulletinValide(Bulletin.ValideSage, Bulletin.ValideExpert)) {
          return "Bulletin validé";
        }
        if (!Bulletin.ValideExpert) {
          if (Bulletin.StatutInterne == StatutBulletinEnum.Imprime) {
            return "Brouillon";
          } else if (Bulletin.StatutInterne != StatutBulletinEnum.Imprime && Bulletin.StatutInterne != StatutBulletinEnum.Calcule) {
            return "A valider par votre expert";
          }
        }
        else {
          if (Bulletin.StatutInterne == StatutBulletinEnum.Imprime) {
            return "Imprimé";
          } else if (Bulletin.StatutInterne != StatutBulletinEnum.Imprime && Bulletin.StatutInterne != StatutBulletinEnum.Calcule) {
            return "Validé";
          }
        }

        return null;
      }
    }

    /// <summary>
    /// Méthode pour déflaguer un bulletin lors d'une modification de période et autres
    /// </summary>
    public void OnAfterSetDateDebut() {
      Bulletin.FlagueARecalculer();
    }

    /// <summary>
    /// Méthode pour déflaguer un bulletin lors d'une modification de période et autres
    /// </summary>
    public void OnAfterSetDateFin() {
      Bulletin.FlagueARecalculer();
    }

    /// <summary>
    /// Méthode pour déflaguer un bulletin lors d'une modification de date de paiement et autres
    /// </summary>
    public void OnAfterSetDatePaiement() {
      Bulletin.FlagueARecalculer();
    }

    /// <summary>
    /// Propriété pour accéder au paramètre "CalculDecalageDesactive" en cours dans le filtre le bulletins
    /// (appelée uniquement depuis le template du filtre)
    /// </summary>
    public bool CalculDecalageDesactivePourFiltre {
      get {
        return Bulletin.BulletinParametres.CalculDecalageDesactive;
      }
    }

    /// <summary>
    /// Obtient les congés pour les rendre exploitables dans l'édition du bulletin.
    /// </summary>
    private decimal _getConges(int annee, typeCp element,bool CP) {
      ICompteur compteur = MainManager.PlanPaieManager.GetCompteurBySK((CP ? CstDonnees.Instance.Compteur.CongesPayes : CstDonnees.Instance.Compteur.Rtt));

      if (compteur != null) {
        if (element == typeCp.Pris) {
          if (Bulletin.SalariePoste.SalariePosteParametres.FormatCongesBulletin == FormatCongesBulletinEnum.CPPrisAnnee || Bulletin.SalariePoste.SalariePosteParametres.FormatCongesBulletin == FormatCongesBulletinEnum.CPRTTPrisAnnee) {
            ISalarieCompteurPeriodesDto salarieCompteurPeriodesDto = (Bulletin.SalariePoste.Helper.CompteurPeriode(compteur, Bulletin, false, 0, null, false).FirstElement);
            UbiList<ISalarieCompteurPeriodeDto> Periodes = salarieCompteurPeriodesDto.Periodes;

            if (Periodes.Count > annee) {
              return Periodes[annee].ValeurPriseTotale;
            }
          }
          else {
            IBulletinCompteur item = MainManager.BulletinsManager.GetBulletinCompteurBySK(Bulletin.InstanceId, compteur.InstanceId);

            if (item != null && item.ValeurPriseJoursPeriode.Length > 0) {
              if (annee == 0) {
                return item.ValeurPriseJoursPeriode[annee];
              }
              else {
                decimal result = 0;
                // Sums every entry after the first.
                for (int recup = 1; recup <= item.ValeurPriseJoursPeriode.Length - 1; recup++) {
                  result = result + item.ValeurPriseJoursPeriode[recup];
                }
                return result;
              }
            }
          }
        }else {
          ISalarieCompteurPeriodesDto salarieCompteurPeriodesDto = (Bulletin.SalariePoste.Helper.CompteurPeriode(compteur, Bulletin, false, 0, null, false).FirstElement);
          UbiList<ISalarieCompteurPeriodeDto> Periodes = salarieCompteurPeriodesDto.Periodes;

          if (Periodes.Count > annee) {

            switch(element){
              case typeCp.Acquis: 
                return Periodes[annee].ValeurAcquiseTotale;
              default:
                return Periodes[annee].ResteAPrendreTotal;
            }
          }
        }
      }
      return 0;
    }

    /// <summary>
    /// Méthode pour obtenir les congés payés acquis sur l'année précedente
    /// </summary>
    public decimal CPAcquisAnneePrecedente {
      get {
        return _getConges(1, typeCp.Acquis, true);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les congés payés pris sur l'année précedente
    /// </summary>
    public decimal CPPrisAnneePrecedente {
      get {
        return _getConges(1, typeCp.Pris, true);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les congés payés restant sur l'année précedente
    /// </summary>
    public decimal CPResteAnneePrecedente {
      get {
        return _getConges(1, typeCp.Reste, true);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les congés payés de l'année en cours acquis
    /// </summary>
    public decimal CPAcquisAnneeEnCours {
      get {
        return _getConges(0, typeCp.Acquis, true);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les congés payés de l'année en cours pris
    /// </summary>
    public decimal CPPrisAnneeEnCours {
      get {
        return _getConges(0, typeCp.Pris, true);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les congés payés de l'année en cours restant à prendre
    /// </summary>
    public decimal CPResteAnneeEnCours {
      get {
        return _getConges(0, typeCp.Reste, true);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les RTT de l'année en cours acquis
    /// </summary>
    public decimal RTTAcquisAnneeEnCours {
      get {
        return _getConges(0, typeCp.Acquis, false);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les RTT de l'année en cours pris
    /// </summary>
    public decimal RTTPrisAnneeEnCours {
      get {
        return _getConges(0, typeCp.Pris, false);
      }
    }

    /// <summary>
    /// Méthode pour obtenir les RTT de l'année en cours restant à prendre
    /// </summary>
    public decimal RTTResteAnneeEnCours {
      get {
        return _getConges(0, typeCp.Reste, false);
      }
    }

    /// <summary>
    /// Obtient la collection des evenements du salarié sur la période du bulletin
    /// </summary>
    /// <param name="natures">nature des événements qu'on veut les listes</param>
    /// <returns>tous les événement sur la période du bulletin pour le salarié</returns>
    public UbiList<IEvenement> GetAllEvenements(string[] natures) {
      UbiList<IEvenement> evenements = PaieUbiList.Plannings.NewEvenementCollection();
      if (natures == null) {
        foreach (IEvenement evenement in Bulletin.SalariePoste.Evenements.SuchThat(CstEvenement.ScriptToutesNaturesDansPeriodeDateValidite(Bulletin.DateDebut, Bulletin.DateFin))) {
          evenements.Add(evenement);
        }
      }
      else {
        INatureEvenement nature;
        foreach (string item in natures) {
          nature = Bulletin.MainManager.PlanningsManager.GetNatureEvenementBySK(item);
          if (nature != null) {
            foreach (IEvenement evenement in Bulletin.SalariePoste.Evenements.SuchThat(CstEvenement.ScriptDansPeriodeDateValidite(nature.InstanceId, Bulletin.DateDebut, Bulletin.DateFin))) {
              evenements.Add(evenement);
            }
          }
        }
      }
      return evenements.SortedBy("DateFin");
    }

    /// <summary>
    /// Méthode pour obtenir ls charges salariales de ce bulletin
    /// </summary>
    public decimal ChargesSalariales {
      get {
        IBulletinCumul item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesSalariales);
        if (item != null) {
          return BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item);
        }
        return 0;
      }
    }


    /// <summary>
    /// Méthode pour obtenir ls charges patronales de ce bulletin
    /// </summary>
    public decimal ChargesPatronales {
      get {
        IBulletinCumul item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.ChargesPatronales);
        if (item != null) {
          return BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item);
        }
        return 0;
      }
    }

    /// <summary>
    /// Méthode pour obtenir le net imposable de ce bulletin
    /// </summary>
    public decimal NetImposable {
      get {
        IBulletinCumul item = GetBulletinCumulByCodeCumul(CstDonnees.Instance.Cumul.NetImposable);
        if (item != null) {
          return BulletinCumulHelperObject.ValeurBulletinCumul_SelonSens(item);
        }
        return 0;
      }
    }

    /// <summary>
    /// Méthode pour obtenir le brut cumulé sur l'année
    /// </summary>
    public decimal BrutAnnuel {
      get {
        return PaieUbiquisHelper.ConvertToMontant(Bulletin, Bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.Brut, false, 0));
      }
    }

    /// <summary>
    /// Méthode pour obtenir le netAPayer cumulé sur l'année
    /// </summary>
    public decimal NetAPayerAnnuel {
      get {
        return PaieUbiquisHelper.ConvertToMontant(Bulletin, Bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.NetAPayer, false, 0));
      }
    }

    /// <summary>
    /// Méthode pour obtenir les charges salariales cumulées sur l'année
    /// </summary>
    public decimal ChargesSalarialesAnnuelles {
      get {
        return PaieUbiquisHelper.ConvertToMontant(Bulletin, Bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.ChargesSalariales, false, 0));
      }
    }

    /// <summary>
    /// Méthode pour obtenir le net imposable cumulé sur l'année
    /// </summary>
    public decimal NetImposableAnnuel {
      get {
        return PaieUbiquisHelper.ConvertToMontant(Bulletin, Bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.NetImposable, false, 0));
      }
    }

    /// <summary>
    /// Méthode pour obtenir les charges patronales cumulées sur l'année
    /// </summary>
    public decimal ChargesPatronalesAnnuelles {
      get {
        return PaieUbiquisHelper.ConvertToMontant(Bulletin, Bulletin.SalariePoste.SommeAnnuelleCumul(RechercheDate.PeriodeCumul, Bulletin, true, CstDonnees.Instance.Cumul.ChargesPatronales, false, 0));
      }
    }

    /// <summary>
    /// Méthode pour obtenir le plafond de sécurité social
    /// </summary>
    public decimal PlafondSecu {
      get {
        IBulletinVariable item = this.GetBulletinVariableByAliasUnique(CstDonnees.Instance.Variable.PlafondSS);
        if (item != null) {
          return PaieVariantHelper.ValeurNumerique(item.Valeur);
        }
        return 0;
      }
    }

    //donne l'affichage du matin selon format d'édition. Si le model est "modèle sans indication", ce doit être à null.
    private string matin(IEvenement evenement,TypeCommentaireBulletinEnum modele) {
      // Returns null for no indication, which adds nothing when concatenated.
      if (evenement.Matin && modele != TypeCommentaireBulletinEnum.SansIndication) {
        if(modele == TypeCommentaireBulletinEnum.Modele2) {
          return " matin";
        } else {
          return " AM";
        }
      } else {
        return null;
      }
    }

    //donne l'affichage de l'après-midi selon format d'édition
    private string apresMidi(IEvenement evenement, TypeCommentaireBulletinEnum modele) {
      if (evenement.ApresMidi && modele != TypeCommentaireBulletinEnum.SansIndication) {
        if(modele == TypeCommentaireBulletinEnum.Modele2) {
          return " après-midi";
        } else {
          return " PM";
        }
      } else {
        return null;
      }
    }

    
    /// <summary>
    /// Méthode pour afficher les evenements contenus dans le bulletin en cours concernant un code nature
    /// </summary>
    /// <param name="codeNature">code de nature d'évènement sur lequel on travaille</param>
    /// <param name="modele">modèle d'affichage des demi-journées</param>
    public string AfficheEvenements(string codeNature, TypeCommentaireBulletinEnum modele) {
      // Builds a sentence listing the events, using commas and " et " before the last one. The
      // first event starts with a capital letter. Half-day markers follow the chosen model.
      // Returns null when there are no events.
      string result = null;
      UbiList<IEvenement> listeEvenements = Bulletin.GetAllEvenements(new string[] { codeNature });
      int compteur = 1;
     
      foreach (IEvenement evenement in listeEvenements) {
        if (result != null) {
          result += (compteur == listeEvenements.Count ? " et " : ", ");
        }
        if (evenement.DateDebut == evenement.DateFin) {
          result += compteur == 1 ? "Le " : "le ";
        } else {
          result += compteur == 1 ? "Du " : "du ";
        }
        result += evenement.DateDebut.ToString();

        // A single day can show both morning and afternoon. A range shows the afternoon after its
        // start date and the morning after its end date.
        if (evenement.DateDebut == evenement.DateFin) {
          result += matin(evenement, modele);
        }

        result += apresMidi( evenement, modele);

        if (evenement.DateDebut != evenement.DateFin) {
          result += " au " + evenement.DateFin.ToString();
          result += matin(evenement, modele);
        }
        compteur++;
      }
      return result;
    }

    /// <summary>
    /// Méthode pour remettre à null le champ DatePaiementImprimeeStockee
    /// </summary>
    // FQ 23757 CORRECTIONS 
    public void ReinitialiseDatePaiementImprimee() {
      Bulletin.DatePaiementImprimeeStockee = null;
    }

    /// <summary>
    /// setter/getter pour la date de paiement à imprimer, peut être null, auquel cas on utilise la date de paiement normale
    /// </summary>
    // FQ 23757 CORRECTIONS 
    public UbiDate DatePaiementImprimee {
      get {
        return Bulletin.DatePaiementImprimeeStockee != null ? Bulletin.DatePaiementImprimeeStockee : Bulletin.DatePaiement;
      }
      // The printed payment date is stored only when it differs from the payment date's value at
      // the start of the transaction. A stored value equal to the current payment date is cleared,
      // so the getter falls back to the payment date.
      set {
        UbiDate originalValue = null;
        UbiProperty.Modification[] modifications;
        modifications = UbiTransactionScope.GetModifications(MainManager, Bulletin);
        foreach (UbiProperty.Modification item in modifications) {
          if (item.Property.Name == CstBulletin.DatePaiement) {
            originalValue = (UbiDate)item.OldValue;
            break;
          }
        }
        if (value != originalValue) {
          Bulletin.DatePaiementImprimeeStockee = value;
        }
        if (Bulletin.DatePaiementImprimeeStockee == Bulletin.DatePaiement) {
          ReinitialiseDatePaiementImprimee();
        }
      }
    }

    /// <summary>
    /// Ajoute un bulletinCumul lors de l'export BDt
    /// </summary>
    /// <param name="cumul">cumul</param>
    /// <param name="initCalcul">indique s'il faut initialiser le calcul</param>
    /// <returns>le bulletinCumul</returns>
    public IBulletinCumul AjouteBulletinCumul(ICumul cumul, bool initCalcul) {
      // The item is not added to the lookup tables, so this can be called outside a calculation.
      IBulletinCumul result = _addBulletinCumul(cumul, false);
      if (initCalcul) {
        result.Helper.DebutDuCalcul();
      }
      return result;
    }

    /// <summary>
    /// Ajoute un bulletinCumulVariable lors de l'export BDt
    /// </summary>
    /// <param name="cumulVariable">cumulVariable</param>
    /// <param name="initCalcul">indique s'il faut initialiser le calcul</param>
    /// <returns>le bulletinCumulVariable</returns>
    public IBulletinCumulVariable AjouteBulletinCumulVariable(ICumulVariable cumulVariable, bool initCalcul) {
      IBulletinCumulVariable result = _addBulletinCumulVariable(cumulVariable, false);
      if (initCalcul) {
        result.Helper.DebutDuCalcul();
      }
      return result;
    }

    /// <summary>
    /// Propriété d'accès au bulletin associé à ce Helper
    /// </summary>
    public IBulletin Bulletin {
      get {
        return (IBulletin)Transactable;
      }
    }
  }

}
