/*
 * Keeps a site's clarified payslip models in two name-keyed maps, one for the global tree and one
 * for the local tree, each rooted at the site directory, then global or local, then
 * modeles/paye2/bulletins_clarifies. Construction loads only the global base model, and Load later
 * reads every subfolder of both trees; any loaded model flagged as super model replaces
 * SuperModel. Script code reaches the manager through symbol hooks and through virtual rubriques
 * dispatched by name. Those rubriques duplicate or delete local models, or append dated add,
 * modify or delete events to a super model. ClarifiedModelManagerClass exposes the type to the
 * script runtime.
 */
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using LanvaFen.Tools;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CalneLia.Kernel.Model.Payroll
{
    public class ClarifiedModelManager : ObjetLangageGOO
    {
        /// <summary>
        /// Set by LoadModel each time it loads a model flagged as super model, so after Load it
        /// holds the last such model read; the superModele script symbol returns it.
        /// </summary>
        public ClarifiedModel SuperModel { get; set; }
        /// <summary>
        /// Both maps are keyed by ModelName, and GetModel checks LocalModels first, so a local
        /// model hides a global model of the same name.
        /// </summary>
        public Dictionary<string, ClarifiedModel> GlobalModels { get; set; }
        public Dictionary<string, ClarifiedModel> LocalModels { get; set; }
        /// <summary>
        /// Shared tail of both model trees; the constructor prefixes it with the site directory and
        /// "global" or "local".
        /// </summary>
        private readonly List<string> path = new List<string>()
        {
            "modeles",
            "paye2",
            "bulletins_clarifies"
        };
        private readonly List<string> globalPath;
        private readonly List<string> localPath;
        private readonly SiteCoala Site;

        /// <summary>
        /// With a null site both path lists stay null and nothing is loaded. Otherwise only the
        /// global base model is loaded at once, from &lt;site
        /// dir&gt;/global/modeles/paye2/bulletins_clarifies/base/model, and full loading waits for
        /// Load.
        /// </summary>
        public ClarifiedModelManager(SiteCoala site)
        {
            GlobalModels = new Dictionary<string, ClarifiedModel>();
            LocalModels = new Dictionary<string, ClarifiedModel>();
            Site = site;
            if (site != null)
            {
                globalPath = new List<string>() { ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "global" };
                globalPath.AddRange(path);
                localPath = new List<string>() { ConfigurerCoala.configurerCoalaClass._RepertoireSite(), "local" };
                localPath.AddRange(path);

                LoadModel(Path.Combine(Path.Combine(globalPath.ToArray()), "base"));
            }
        }

        /// <summary>
        /// Returns null for a null name or for a name found in neither map.
        /// </summary>
        public ClarifiedModel GetModel(string modelName) {
            ClarifiedModel model = null;
            if (modelName != null)
            {
                if (LocalModels.ContainsKey(modelName))
                {
                    model = LocalModels[modelName];
                }
                else if (GlobalModels.ContainsKey(modelName))
                {
                    model = GlobalModels[modelName];
                }
            }
            return model;
        }
        /// <summary>
        /// Super models are filtered out, so script lists offer only ordinary models; each call
        /// builds a fresh collection rather than a live view of the map.
        /// </summary>
        public CoalaCollection GetGlobalModels()
        {
            return GlobalModels.Values.Where(m => !m.IsSuperModel).ToList().ToCoalaCollection();
        }
        public CoalaCollection GetLocalModels()
        {
            return LocalModels.Values.Where(m => !m.IsSuperModel).ToList().ToCoalaCollection();
        }


        /// <summary>
        /// Creates and persists a new local model derived from baseModel and registers it under
        /// newName, replacing any local entry already under that name. Its folder name is the
        /// lower-cased result of CoalaString.AbregeA_ on newName, made unique by GetCluster.
        /// </summary>
        public ClarifiedModel duplicateModel(ClarifiedModel baseModel, string newName) {
            ClarifiedModel newModel = null;
            //On génère son short name
            string shortName = CoalaString.AbregeA_(newName,8).ToLower();
            var cluster = GetCluster(shortName,true);
            // The model path returned by GetCluster is used as the root object name, so the new
            // model lives inside the local tree.
            newModel = (ClarifiedModel) SiteCoala.siteCoalaClass._LeSite().Database.NewRootObject_named_definitionNamed_(ClarifiedModel.clarifiedModelClass,cluster.Value, ClarifiedModel.clarifiedModelClass._EnteteSos());
            
            //On fait les traitements
            newModel.ModelName = newName;
            newModel.ModelCode = newName;
            // Uses the possibly suffixed folder name, so ShortName matches the directory on disk.
            newModel.ShortName = cluster.Key;
            // Only the base model's name is stored to link the two; nothing else is copied from
            // baseModel here.
            newModel.SuperModelName = baseModel.ModelName;
            newModel.IsSuperModel = false; //Un nouveau modele n'est jamais un super modèle.
            newModel.Touch();
            //On persiste.
            newModel.Cluster.BasicWrite(false);

            //On remet à jour la liste des modèles.
            LocalModels[newModel.ModelName] = newModel;

            return newModel;
        }

        /// <summary>
        /// Returns the unique folder name as Key and the path of its model root object as Value,
        /// creating the tree directory if it is absent. A taken name gets a numeric suffix starting
        /// at 2: if abc exists the result is abc.2, and if abc.2 also exists the result is abc.3.
        /// </summary>
        private KeyValuePair<string,string> GetCluster(string modelShortName, bool isLocalModel) {

            var relativePath = new List<string>();
            //On calcule le chemin du cluster.
            relativePath.AddRange((isLocalModel)?localPath:globalPath);
            
            var pathExiste = Path.Combine(relativePath.ToArray());
            var dirInfo = new DirectoryInfo(pathExiste);
            if (!dirInfo.Exists)
            {
                //On créé les répertoire
                dirInfo.Create();
            }
            var shortName = modelShortName??"";
            int index = 1;
            // The candidate name is the search pattern of EnumerateDirectories, so an existing
            // folder of that name marks it as taken.
            while (dirInfo.EnumerateDirectories(shortName).Any()) {
                index++;
                shortName = $"{modelShortName}.{index}";
            }
            return new KeyValuePair<string,string>(shortName, Path.Combine(pathExiste, shortName,"model"));
            }

        /// <summary>
        /// Global models load first and local ones second, so a super model in the local tree ends
        /// up in SuperModel over a global one. Existing map entries are not cleared; a reloaded
        /// model replaces only the entry with its own name.
        /// </summary>
        public void Load() {
            LoadFromPathInto(globalPath, GlobalModels);
            LoadFromPathInto(localPath, LocalModels);
        }

        /// <summary>
        /// A missing tree folder is skipped. Each subfolder is tried as a model, and folders whose
        /// lookup returns null are ignored. A later folder with the same ModelName replaces the
        /// earlier entry.
        /// </summary>
        private void LoadFromPathInto(List<string> relativePath, Dictionary<string, ClarifiedModel> dico) {
            var path = Path.Combine(relativePath.ToArray());
            if (Directory.Exists(path))
            {
                //Pour chaque sous dossier de ce dossier
                Directory.EnumerateDirectories(path).ToList().ForEach(folder =>
                {
                    var folderInfo = new DirectoryInfo(folder);
                    var model = LoadModel(folderInfo.FullName);
                    if (model != null) { 
                        dico[model.ModelName] = model;
                    }
                });
            }
        }

        /// <summary>
        /// Looks up the root object named &lt;modelPath&gt;/model in the site database. A model
        /// flagged as super model also becomes SuperModel and has BuildDicoRisquesInitial run on
        /// it.
        /// </summary>
        private ClarifiedModel LoadModel(string modelPath) {
            var target = Path.Combine(modelPath, "model");
            ClarifiedModel clarifiedModel = null;
            clarifiedModel = (ClarifiedModel) Site.Database.RootObjectNamed_(target);
            if (clarifiedModel != null && clarifiedModel.IsSuperModel) {
            SuperModel = clarifiedModel ;
            SuperModel.BuildDicoRisquesInitial();
            }
            return clarifiedModel;
        }

        public override bool EstAccedeParPerform()
        {
            return true;
        }
        /// <summary>
        /// Three symbols are computed live from the maps and SuperModel; any other symbol falls
        /// back to the base lookup.
        /// </summary>
        public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date)
        {
            switch (symbol)
            {
                case "modelesClarifiesGlobaux":
                    return GetGlobalModels();
                case "modelesClarifiesLocaux":
                    return GetLocalModels();
                case "superModele":
                    return SuperModel;
            }
            return base.GetPerformedValue(symbol, typeCoala, dateInitiale, date);
        }

        /// <summary>
        /// Maps the same three variables to their getter selector names; all other names go to
        /// GetStringPropertyValue_au_.
        /// </summary>
        public override string GetSymbolFor_type_(string uneVar, int unType)
        {
            switch (uneVar)
            {
                case "modelesClarifiesGlobaux":
                    return "getGlobalModels";
                case "modelesClarifiesLocaux":
                    return "getLocalModels";
                case "superModele":
                    return "getSuperModele";
                default:
                    return this.GetStringPropertyValue_au_(uneVar, unType);
            }
        }
        /// <summary>
        /// Writes to dicoSousRisques are dropped. Other symbols are stored according to their Coala
        /// type, and the casts unbox value, so it must be a boxed int for long types and a boxed
        /// double for double types.
        /// </summary>
        public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch)
        {
            switch (symbol)
            {
                case "dicoSousRisques":
                    break;
                default:
                    if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
                    {
                        SetValueFor_withLong_type_date_noFuture_touch_(symbol, (int)value, typeCoala, date, noFuture, touch);
                    }
                    else if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
                    {
                        SetValueFor_withDouble_type_date_noFuture_touch_(symbol, (double)value, typeCoala, date, noFuture, touch);
                    }
                    else
                    {
                        SetValueFor_withId_type_date_noFuture_touch_(symbol, value, typeCoala, date, noFuture, touch);
                    }
                    break;
            }
        }

        /// <summary>
        /// Only dicoSousRisques gets a custom setter selector, and SetPerformedValue then ignores
        /// writes to it.
        /// </summary>
        public override string SetSymbolFor_type_(string uneVar, int unType)
        {
            switch (uneVar)
            {
                case "dicoSousRisques":
                    return "setSousRisques:";
                default:
                    return base.SetSymbolFor_type_(uneVar, unType);
            }
        }

        /// <summary>
        /// The Coala integer date is converted once up front, but only the rubrique and attribute
        /// handlers use it. Names not listed here go to the base implementation.
        /// </summary>
        public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
        {
            DateTime theDate = CoalaDateTime.CoalaDate2Date(uneDate);
            switch (rub.Nom)
            {
                case "modeleClarifieDeNom":
                    modeleClarifieDeNom(rub, stackValues);
                    break;
                case "supprimerModeleDeBulletinClarifie":
                    supprimerModeleDeBulletinClarifie(rub, stackValues);
                    break;
                case "dupliquerModeleDeBulletinClarifieEnLocal":
                    dupliquerModeleDeBulletinClarifieEnLocal(rub, stackValues);
                    break;
                case "rechargerLesModelesClarifies":
                        // Reloads both trees into the existing maps without clearing them, adding
                        // or replacing entries by name.
                        Load();
                    break;
                case "supprimerRubrique":
                    supprimerRubrique(rub, theDate, stackValues);
                    break;
                case "ajouterRubrique":
                    ajouterRubrique(rub, theDate, stackValues);
                    break;
                case "modifierAttributChaine": 
                    modifierAttributChaine(rub, theDate, stackValues);
                    break;
                case "modifierAttributBooléen":
                    modifierAttributBooléen(rub, theDate, stackValues);
                    break;
                default:
                    base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues);
                    break;
            }
        }
        /// <summary>
        /// Singleton metaclass instance that ThisClass returns.
        /// </summary>
        public static readonly ClarifiedModelManagerClass clarifiedModelManagerClass = new ClarifiedModelManagerClass();

        public override CoalaClass ThisClass
        {
            get
            {
                return clarifiedModelManagerClass;
            }
        }
        #region rubriques virtuelles
        /// <summary>
        /// Pops one model argument and pushes true only when it was a local model that was removed
        /// from LocalModels; its storage cluster is then deleted as well. Global models, unknown
        /// names and non-model arguments push false.
        /// </summary>
        private void supprimerModeleDeBulletinClarifie(Rubrique rub, ValueStack stackValues) {
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var model = parms.Pop() as ClarifiedModel;
            bool isOk = false;
            if (model != null && LocalModels.ContainsKey(model.ModelName)) { 
                var cluster = model.Cluster;
                isOk = LocalModels.Remove(model.ModelName);
                if (isOk) {
                    cluster.Delete();          
                }
            }
            stackValues.PushBool(isOk);
        }
        /// <summary>
        /// Arguments come off in reverse order: the new name was pushed last and the source model
        /// before it. The copy also takes the source's Origin, which duplicateModel does not set,
        /// and is pushed as the result.
        /// </summary>
        private void dupliquerModeleDeBulletinClarifieEnLocal(Rubrique rub, ValueStack stackValues) {
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var newName = parms.PopString();
            var model = parms.Pop() as ClarifiedModel;
            var newModel = duplicateModel(model,newName);
            newModel.Origin = model.Origin;
            stackValues.PushObject(newModel);
        }
        /// <summary>
        /// Resolves a model by display name, checking local models first. A name ending in "
        /// (Cabinet)" is looked up without that suffix, so "Standard (Cabinet)" becomes "Standard".
        /// Pushes null if nothing matches.
        /// </summary>
        private void modeleClarifieDeNom(Rubrique rub, ValueStack stackValues) { 
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var Name = parms.PopString();

            if (Name.Contains("(Cabinet)"))
            {
                Name = Name.Replace(" (Cabinet)", "");
            }

            var value = GetModel(Name);
            stackValues.PushObject(value);
        }

        /// <summary>
        /// Expects the rubrique object on top of the argument stack and its sub-risk beneath it.
        /// Nothing is recorded unless the rubrique carries code, Coala flag and label attributes
        /// and the sub-risk has a parent risk whose parent is a model. A null flag becomes -1 and
        /// so fails the coala &gt;= 0 test.
        /// </summary>
        private void ajouterRubrique(Rubrique rub, DateTime uneDate, ValueStack stackValues) {
            // Events are dated the day after the same day one month earlier. For example, the 31st
            // of a month whose previous month also has 31 days gives the 1st of that same month.
            var date = uneDate.AddMonths(-1).AddDays(1);
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var rubrique = parms.Pop() as ObjetGOO;
            var sousRisque = parms.Pop() as SubRisk;

            if (rubrique != null && sousRisque != null && rubrique.Valeurs.ContainsKey(ClarifiedRubrique.CodeRubriqueAttributeName) && rubrique.Valeurs.ContainsKey(ClarifiedRubrique.IsCoalaAttributeName) && rubrique.Valeurs.ContainsKey(ClarifiedRubrique.LibelleRubriqueAttributeName))
            {
            var rubriqueCode = rubrique.Valeurs[ClarifiedRubrique.CodeRubriqueAttributeName] != null? rubrique.Valeurs[ClarifiedRubrique.CodeRubriqueAttributeName].ToString(): null;
            // A non-null flag must be a boxed int, or the cast throws.
            var coala = rubrique.Valeurs[ClarifiedRubrique.IsCoalaAttributeName] != null? (int) rubrique.Valeurs[ClarifiedRubrique.IsCoalaAttributeName]: -1;
            var libelle = rubrique.Valeurs[ClarifiedRubrique.LibelleRubriqueAttributeName] != null? rubrique.Valeurs[ClarifiedRubrique.LibelleRubriqueAttributeName].ToString(): null;
            var path = "";
            path = sousRisque.SubRiskCode  + path ;
            var parrent = sousRisque.GetParent();
            // The event path is RiskCode/SubRiskCode, for example R1/S2; without a parent risk it
            // would be the sub-risk code alone, but that case records nothing.
            path = (parrent != null)? parrent.RiskCode + "/" + path : path;
            // The target model is the sub-risk's grandparent, not the manager's SuperModel
            // property.
            var superModele = (parrent != null)? parrent.GetParent(): null;
                if (parrent != null && superModele != null && rubriqueCode != null && coala >= 0)
            {
                //Pour ajouter on forge un event
                var ids = new List<string>(){rubriqueCode};
                    // Three events are appended in order: an add with empty values, then a modify
                    // for the Coala flag, then a modify for the label. All three are keyed by the
                    // rubrique code under type rubrique, and the model is touched once at the end.
                    var addEvent = date.NewEvent(EventCommandType.Add, path, ids, "rubrique", new CoalaDictionary());
                    superModele.AddEvent(addEvent);
                    var coalaValue = new CoalaDictionary();
                    coalaValue[ClarifiedRubrique.IsCoalaAttributeName] = coala;
                    var modifierCoalaEvent = date.NewEvent(EventCommandType.Modify, path, ids, "rubrique", coalaValue);
                    superModele.AddEvent(modifierCoalaEvent);
                    var libelleValue = new CoalaDictionary();
                    libelleValue[ClarifiedRubrique.LibelleRubriqueAttributeName] = libelle;
                    var modifierLibelleEvent = date.NewEvent(EventCommandType.Modify, path, ids, "rubrique", libelleValue);
                    superModele.AddEvent(modifierLibelleEvent);
                    superModele.Touch();
            }
            }
        }

        /// <summary>
        /// Uses the same argument order and path rule as ajouterRubrique, but needs only the code
        /// attribute. Its single delete event uses the rubrique date without the one-month shift.
        /// </summary>
        private void supprimerRubrique(Rubrique rub, DateTime uneDate, ValueStack stackValues) {
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var rubrique = parms.Pop() as ObjetGOO;
            var sousRisque = parms.Pop() as SubRisk;
            if (rubrique != null && sousRisque != null && rubrique.Valeurs.ContainsKey(ClarifiedRubrique.CodeRubriqueAttributeName))
            {
            var rubriqueCode = rubrique.Valeurs[ClarifiedRubrique.CodeRubriqueAttributeName] != null? rubrique.Valeurs[ClarifiedRubrique.CodeRubriqueAttributeName].ToString(): null;
            var path = "";
            path = sousRisque.SubRiskCode  + path ;
            var parrent = sousRisque.GetParent();
            path = (parrent != null)? parrent.RiskCode + "/" + path : path;
            var superModele = (parrent != null)? parrent.GetParent(): null;

                if (parrent != null && superModele != null && rubriqueCode != null)
            {
                //Pour supprimer on forge un event
                var ids = new List<string>(){rubriqueCode};
                    var addEvent = uneDate.NewEvent(EventCommandType.Delete, path, ids, "rubrique", new CoalaDictionary());
                    superModele.AddEvent(addEvent);
                    superModele.Touch();
            }
            }
        }
        /// <summary>
        /// The value is read as a string and stored as a string, unlike
        /// modifierAttributBooléen which stores 1 or 0.
        /// </summary>
        private void modifierAttributChaine(Rubrique rub, DateTime uneDate, ValueStack stackValues) {
            // Arguments pop as value, attribute name, target, then model. A sub-risk target gives
            // path = parent RiskCode, id = SubRiskCode and type sousrisque. A risk target gives an
            // empty path, id = RiskCode and type risque. Other targets, or a null model, record
            // nothing.
            var date = uneDate.AddMonths(-1).AddDays(1);
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var value = parms.PopString();
            var attrName = parms.PopString();
            var target = parms.Pop();
            var risqueCible = target as Risk;
            var sousRisqueCible = target as SubRisk;
            var superModele = parms.Pop() as ClarifiedModel;
            var riskCode = "";
            if (sousRisqueCible != null)
            {
                riskCode = sousRisqueCible.GetParent().RiskCode;
            }
            string subRiskCode = null;
            var type = "";
            if (sousRisqueCible != null)
            {
                subRiskCode = sousRisqueCible.SubRiskCode;
                type = "sousrisque";
            }
            if (risqueCible != null)
            {
                subRiskCode = risqueCible.RiskCode;
                type = "risque";
            }
            if (superModele != null)
            {
            if (risqueCible != null || sousRisqueCible != null)
            {
                //Pour modifier on forge un event
                    var attributsModifies = new CoalaDictionary();
                    // The event carries only the one changed attribute.
                    attributsModifies[attrName] = value;
                    var modifierObjectEvent = date.NewEvent(EventCommandType.Modify, riskCode, new List<string>(){subRiskCode}, type, attributsModifies);
                    superModele.AddEvent(modifierObjectEvent);
                    superModele.Touch();
            }
            }
        }
        /// <summary>
        /// Works like modifierAttributChaine, with the same shifted date, argument order and target
        /// rules.
        /// </summary>
        private void modifierAttributBooléen(Rubrique rub, DateTime uneDate, ValueStack stackValues) {
            var date = uneDate.AddMonths(-1).AddDays(1);
            var parms = RecupererArgumentsRubrique(rub, stackValues);
            var value = parms.PopBool();
            var attrName = parms.PopString();
            var target = parms.Pop();
            var risqueCible = target as Risk;
            var sousRisqueCible = target as SubRisk;
            var superModele = parms.Pop() as ClarifiedModel;
            var riskCode = "";
            if (sousRisqueCible != null)
            {
                riskCode = sousRisqueCible.GetParent().RiskCode;
            }
            string subRiskCode = null;
            var type = "";
            if (sousRisqueCible != null)
            {
                subRiskCode = sousRisqueCible.SubRiskCode;
                type = "sousrisque";
            }
            if (risqueCible != null)
            {
                subRiskCode = risqueCible.RiskCode;
                type = "risque";
            }
            if (superModele != null)
            {
            if (risqueCible != null || sousRisqueCible != null)
            {
                //Pour modifier on forge un event
                    var attributsModifies = new CoalaDictionary();
                    attributsModifies[attrName] = value? 1: 0;
                    var modifierObjectEvent = date.NewEvent(EventCommandType.Modify, riskCode, new List<string>(){subRiskCode}, type, attributsModifies);
                    superModele.AddEvent(modifierObjectEvent);
                    superModele.Touch();
            }
            }
        }
        #endregion
    }

    /// <summary>
    /// Metaclass that exposes the manager to the script runtime under the name
    /// GestionnaireDeModelesClarifies and creates its instances.
    /// </summary>
    public sealed class ClarifiedModelManagerClass : ObjetLangageGOOClass
    {
        /// <summary>
        /// One-slot cache for the specific-variables drawer tree; the null entry added by the
        /// static constructor marks it as not yet built.
        /// </summary>
        private static readonly CoalaCollection Litteral__VariablesSpecifiques_1;
        #region classe info
        public override string _NomClasseCoala()
        {
            return "GestionnaireDeModelesClarifies";
        }
        public override Tiroir _ToutesVariables()
        {
            return _Variables();
        }
        /// <summary>
        /// Returns null when the site has no class group of this name. Otherwise it concatenates
        /// inherited variables, this class's specific variables and Profil2's inherited model
        /// variables, in that order.
        /// </summary>
        public override Tiroir _Variables()
        {
            GroupeDeClasses theGroupe = SiteCoala.siteCoalaClass._LeSite().ClasseDeNom_(this._NomClasseCoala());
            if (theGroupe == null)
            {
                return null;
            }
            else
            {
                return theGroupe.VariablesHeritees().ConcatenerAvec_(_VariablesSpecifiques()).ConcatenerAvec_(Profil2.profil2Class._VariablesModeleHeritees());
            }
        }
        /// <summary>
        /// Builds the drawer tree on the first call, stores it in the cache slot and returns the
        /// cached tree afterwards. Both model-list variables sit directly in the Paye drawer,
        /// beside an Invisible sub-drawer that gets no variables here and is hidden by default.
        /// Both drawers are made non-historical.
        /// </summary>
        public override Tiroir _VariablesSpecifiques()
        {
            CoalaCollection lit_variablesSpecifiques_sel = Litteral__VariablesSpecifiques_1;
            Tiroir newTiroir;
            if (lit_variablesSpecifiques_sel.At_(1) == null)
            {
                newTiroir = Tiroir.tiroirClass._Nom_dans_("Paye", null);
                lit_variablesSpecifiques_sel.At_put_(1, newTiroir);
                {
                    Tiroir newTiroir1;
                    newTiroir1 = Tiroir.tiroirClass._Nom_dans_("Invisible", newTiroir);
                    VariableObjet.variableObjetClass._Nom_dans_("modelesClarifiesGlobaux", newTiroir);
                    VariableObjet.variableObjetClass._Nom_dans_("modelesClarifiesLocaux", newTiroir);
                    newTiroir1.DevientNonHistorique();
                    newTiroir1.EstCacheParDefaut_(true);
                    newTiroir.DevientNonHistorique();
                }
            }
            return (Tiroir)lit_variablesSpecifiques_sel.At_(1);
        }
        #endregion
        #region init globale
        /// <summary>
        /// Each instance is bound to the current site, so it loads its global base model on
        /// creation.
        /// </summary>
        public override object NewInstance()
        {
            return new ClarifiedModelManager(SiteCoala.siteCoalaClass._LeSite());
        }

        static ClarifiedModelManagerClass()
        {
            Litteral__VariablesSpecifiques_1 = new CoalaCollection();
            Litteral__VariablesSpecifiques_1.Add(null);
        }
        #endregion
    }
}
