/*
 * Turns a compiled class's field properties into a persisted tree of drawer (Tiroir) and variable
 * objects, and reads such trees back into a class's property dictionary. SaveClassFields picks or
 * creates the root drawer under the "variable" cluster path, then BuildTiroir and BuildVariable
 * recurse into each other over the property tree, and the Init*Attributes helpers copy the flags
 * onto each built object. ReadFields walks the site's drawers through ReadGroupProperty, which
 * maps each child by its Type code back to a Property. The overwrite flag chosen at construction
 * decides whether the site's live objects are updated in place or a fresh cluster file is written
 * and then detached from the database.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalneLia.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using ScriptLib = CalneLia.Kernel.CoalaScript;
using VariableLib = CalneLia.Kernel.CoalaScript.Type;
 
namespace CalneLia.CoalaScript.Compiler.Serializer
{
    /// <summary>
    /// Holds the output root and overwrite mode used by every save; ReadFields uses only the output
    /// root, to find the cluster file.
    /// </summary>
    public class VariableSerializer
    {
        /// <summary>
        /// Root under which each class's cluster lives, as
        /// OutputDirectory/cl.OutputPath/"variable".
        /// </summary>
        private readonly string outputDirectory;
 
        /// <summary>
        /// True updates the class's existing drawer in the site; false deletes any cluster file,
        /// writes a fresh one and drops it from the database's loaded clusters.
        /// </summary>
        private readonly bool overwrite;
 
        /// <summary>
        /// Last path segment of every variable cluster; save and read both append it, so ReadFields
        /// looks where SaveClassFields wrote.
        /// </summary>
        internal const string clusterName = "variable";
 
        public VariableSerializer(string outputDirectory, bool overwrite)
        {
            this.overwrite = overwrite;
            this.outputDirectory = outputDirectory;
        }
 
        public string OutputDirectory { get => this.outputDirectory; }
        public bool OverWrite { get => this.overwrite; }
 
        /// <summary>
        /// Builds the class's "_own_" properties into a root drawer and persists it, either by
        /// touching the live drawer or by writing the cluster straight to disk.
        /// </summary>
        public void SaveClassFields(CompiledClass cl)
        {
            // For example, OutputDirectory "out" and cl.OutputPath "A/B" give "out/A/B/variable",
            // joined with the platform separator.
            var variablesClusterPath = Path.Combine(Path.Combine(this.OutputDirectory, cl.OutputPath), VariableSerializer.clusterName);
            var site = SiteCoala.siteCoalaClass._LeSite();
 
            VariableLib.Tiroir tirVariables = null;
            if (this.OverWrite)
            {
                var groupeDeClasses = site.ClasseDeNom_(cl.Name);
                // Classes is indexed by whether cl.Type is non-zero: type 0 takes entry 0 and any
                // other type entry 1; ReadFields uses the same rule.
                var classe = (ScriptLib.Classe)groupeDeClasses.Classes[cl.Type != 0 ? 1 : 0];
                // A null class entry or a class without variables leaves tirVariables null, so a
                // new root drawer is created below.
                tirVariables = classe?.Variables;
                // The new root object is named by the cluster path; in this branch the
                // objectCanExists overload is called with true.
                if (tirVariables == null)
                {
                    if (this.OverWrite)
                        tirVariables = (VariableLib.Tiroir)site.Database.NewRootObject_named_definitionNamed_objectCanExists_(VariableLib.Tiroir.tiroirClass, variablesClusterPath, VariableLib.Tiroir.tiroirClass._EnteteSos(), true);
                    else
                        tirVariables = (VariableLib.Tiroir)site.Database.NewRootObject_named_definitionNamed_(VariableLib.Tiroir.tiroirClass, variablesClusterPath, VariableLib.Tiroir.tiroirClass._EnteteSos());
                }
                else
                {
                    // The cluster is made writable before its content is changed, and the old
                    // children are cleared so the rebuild below does not append to them.
                    tirVariables.Cluster.BeWritable();
                    tirVariables.Contenu.Clear();
                }
            }
            else
            {
                // The old file is removed first so the new root object can be created at the same
                // path.
                if (File.Exists(variablesClusterPath))
                    File.Delete(variablesClusterPath);
                tirVariables = (VariableLib.Tiroir)site.Database.NewRootObject_named_definitionNamed_(VariableLib.Tiroir.tiroirClass, variablesClusterPath, VariableLib.Tiroir.tiroirClass._EnteteSos());
            }
 
            // With no Fields the drawer stays empty, either just cleared or newly created, yet it
            // is still touched or written below.
            if (cl.Fields != null)
            {
                // Only the group named "_own_" is serialized; if it is missing, BuildTiroir gets a
                // null list and adds nothing.
                var variables = cl.Fields.FindProperty("_own_");
                // Passing tirVariables as the target makes BuildTiroir fill the root instead of
                // creating one; its name is set to the empty string.
                this.BuildTiroir(string.Empty, variables != null ? (variables as GroupProperty).Properties : null, false, tirVariables);
            }
 
            // In overwrite mode the drawer is only marked touched; the write happens elsewhere.
            if (this.OverWrite)
                tirVariables.Touch();
            else
            {
                // Clearing Touched before BasicWrite(true) and removing the cluster afterwards
                // writes the file at once without leaving the cluster loaded in the site's
                // database.
                tirVariables.Cluster.Touched = false;
                tirVariables.Cluster.BasicWrite(true);
                site.Database.Clusters.Remove(tirVariables.Cluster);
            }
        }
 
        /// <summary>
        /// Copies a leaf property's flags and texts onto a built variable; ReadGroupProperty reads
        /// the same set back into a BaseProperty.
        /// </summary>
        private void InitCommonAttributes(VariableLib.Tiroir tir, BaseProperty prop)
        {
            tir.Nom = prop.Name;
            tir.Affiche_(prop.Displayed);
            tir.Remanente_(prop.Saved);
            tir.Invalidante_(prop.Disabling);
            tir.ASaisir_(prop.Editable);
            // A null Description keeps whatever label the new object already has.
            if (prop.Description != null) tir.Intitule = prop.Description;
            tir.Historique_(prop.IsHistory);
            tir.HistoriqueEditable_(prop.IsEditableHistory);
            tir.Commentaire = prop.Comment;
            tir.Bulle = prop.Tooltip;
            // Mandatory is the inverse of a computed label, so a property with ComputedDescription
            // true is saved as not mandatory.
            tir.Obligatoire_(!prop.ComputedDescription);
            tir.LibelleCalcule_(prop.ComputedDescription);
            tir.InitDef_(prop.DefaultInitialization);
            tir.Ephemere_(prop.Ephemeral);
            tir.MasquePourSData_(prop.HiddenForSData);
            tir.ConditionDePresence_(prop.PresenceCondition);
            tir.Validateur = prop.Validator;
            tir.MessageErreurValidation = prop.ValidatorErrorMessage;
            tir.FormuleDeCalcul_(prop.ComputingFormula);
            tir.Format_(prop.Format);
            tir.EnCours_(prop.Wip);
            tir.Intervalle_(prop.Intervalle);
            tir.Localisable = prop.Localizable;
        }
        
        /// <summary>
        /// Only DynamicValidation is carried here, stored as the variable's transparency flag.
        /// </summary>
        private void InitVariableAttributes(VariableLib.Variable var, BaseProperty prop)
        {
            var.EstTransparent_(prop.DynamicValidation);
        }
        
        /// <summary>
        /// Group drawers get a smaller set than leaves: no label, validation, history or formula
        /// settings.
        /// </summary>
        private void InitTiroirAttributes(VariableLib.Tiroir tir, GroupProperty prop)
        {
            tir.Nom = prop.Name;
            tir.EstTransparent_(prop.IsTransparent);
            tir.Commentaire = prop.Comment;
            tir.Bulle = prop.Tooltip;
            tir.EstCacheParDefaut_(prop.HiddenByDefault);
            tir.ConditionDePresence_(prop.PresenceCondition);
            tir.OuvertParDefaut_(prop.OpenByDefault);
            tir.Localisable = prop.Localizable;
        }
 
        /// <summary>
        /// Maps one Property to a new drawer or variable according to its DataType, recursing for
        /// groups and redefinitions, then applies the attribute copy; an unhandled type gives null.
        /// </summary>
        private VariableLib.Tiroir BuildVariable(Property prop)
        {
            var propType = prop.Type;
            VariableLib.Tiroir var = null;
 
            // Redefinitions are tested before the switch, so a RedefinedProperty never reaches it,
            // whatever its Type.
            if (prop is RedefinedProperty)
            {
                var refProp = (prop as RedefinedProperty).RefProperty;
                var varRed = VariableLib.VariableRedefinie.variableRedefinieClass.NewInstance() as VariableLib.VariableRedefinie;
                var = VariableLib.VariableRedefinie.variableRedefinieClass.NewInstance() as VariableLib.Tiroir;
                // The referenced property is built recursively and set as the Source, so a chain
                // of redefinitions becomes a chain of Sources.
                VariableLib.Tiroir tofollow = this.BuildVariable(refProp);
                varRed.Source = tofollow;
                var = varRed;
            }
            else
            {
                switch (propType)
                {
                    case DataType.Reference:
                        var = (VariableLib.VariableRedefinie)VariableLib.VariableRedefinie.variableRedefinieClass.NewInstance();
                        var redProp = prop as RedefinedProperty;
                        var.Nom = redProp.Name;
                        (var as VariableLib.VariableRedefinie).Source = this.BuildVariable(redProp.RefProperty);
                        break;
                    
                    // Strings carry the address flag and the number of display lines.
                    case DataType.Chaine:
                        var strProp = prop as StringProperty;
                        var = VariableLib.VariableChaine.variableChaineClass.NewInstance() as VariableLib.VariableChaine;
                        (var as VariableLib.VariableChaine).EstAdresse_(strProp.IsAddress);
                        var.NbLignes = strProp.LinesCount;
                        break;
                    
                    // The currency is stored as the enum member's name from Enum.GetName, which
                    // ReadGroupProperty parses back; a value with no named member gives null.
                    case DataType.Monnaie:
                        var moneyProp = prop as MoneyProperty;
                        var = new VariableLib.VariableMoney();
                        var devise = Enum.GetName(typeof(CurrencyType), moneyProp.CurrencyType);
                        (var as VariableLib.VariableMoney).Devise = devise;
                        (var as VariableLib.VariableMoney).ModeArrondi_(moneyProp.ModeArrondi);
                        break;
                    
                    // Files become a graphic variable; on read, Type code 0 maps back to Fichier.
                    case DataType.Fichier:
                        var = (VariableLib.VariableGraphique)VariableLib.VariableGraphique.variableGraphiqueClass.NewInstance();
                        break;
                    
                    // The sound flag is set only when typeDocument is exactly "son", compared
                    // case-sensitively.
                    case DataType.Image:
                        var = (VariableLib.VariableImage)VariableLib.VariableImage.variableImageClass.NewInstance();
                        (var as VariableLib.VariableImage).EstSon_((prop as ImageProperty).typeDocument == "son");
                        break;
                    
                    case DataType.Date:
                        var = (VariableLib.VariableDate)VariableLib.VariableDate.variableDateClass.NewInstance();
                        break;
                    
                    case DataType.Duree:
                        var = (VariableLib.VariableDuree)VariableLib.VariableDuree.variableDureeClass.NewInstance();
                        break;
                    
                    case DataType.MonetaryTime:
                        var = (VariableLib.VariableMonnaieDureeM1)VariableLib.VariableMonnaieDureeM1.variableMonnaieDureeM1Class.NewInstance();
                        break;
                    
                    case DataType.Heure:
                        var = (VariableLib.VariableHeureMinute)VariableLib.VariableHeureMinute.variableHeureMinuteClass.NewInstance();
                        break;
                    
                    case DataType.Couleur:
                        var = (VariableLib.VariableCouleur)VariableLib.VariableCouleur.variableCouleurClass.NewInstance();
                        break;
                    
                    // A boolean GroupProperty becomes a checkable drawer when SubType is non-zero
                    // and a plain drawer otherwise; a BooleanProperty marked as a group becomes a
                    // checkable drawer, and any other a single boolean variable.
                    case DataType.Booleen:
                        if (prop is GroupProperty)
                        {
                            var gProp = prop as GroupProperty;
                            var colorGroup = prop.SubType != 0;
                            var = this.BuildTiroir(prop.Name, gProp.Properties, colorGroup, null);
                        }
                        else
                        {
                            var bProp = prop as BooleanProperty;
                            // The child named "_" plus the property's name is left out, e.g.
                            // property "opt" drops its child "_opt".
                            var = bProp.IsGroup ? this.BuildTiroir(prop.Name, bProp.Properties.FindAll((p) => p.Name != "_" + prop.Name), true, null) : new VariableLib.VariableBooleenne();
                        }
                        break;
                    
                    case DataType.Entier:
                        var = (VariableLib.VariableEntiere)VariableLib.VariableEntiere.variableEntiereClass.NewInstance();
                        break;
                    
                    case DataType.Reel:
                        var = (VariableLib.VariableReelle)VariableLib.VariableReelle.variableReelleClass.NewInstance();
                        (var as VariableLib.VariableReelle).ModeArrondi_((prop as DoubleProperty).ModeArrondi);
                        break;
                    
                    case DataType.Object:
                        var = (VariableLib.VariableObjet)VariableLib.VariableObjet.variableObjetClass.NewInstance();
                        (var as VariableLib.VariableObjet).ClasseElement = (prop as ObjectProperty).ClassName;
                        break;
                    
                    // Inline items are copied into a CoalaCollection; the list name is used only
                    // when Items is null, and with both null Champs is not set.
                    case DataType.Enum:
                        var enProp = prop as EnumProperty;
                        var = (VariableLib.VariableEnumeree)VariableLib.VariableEnumeree.variableEnumereeClass.NewInstance();
                        var varEnu = ((VariableLib.VariableEnumeree)var);
                        var coalaCol = new CoalaCollection();
                        
                        var champs = enProp.Items;
                        if (champs != null)
                        {
                            foreach (var c in champs)
                            {
                                coalaCol.Add(c);
                            }
                            varEnu.Champs = coalaCol;
                        }
                        else if (enProp.ListName != null)
                        {
                            varEnu.Champs = enProp.ListName;
                        }
                        
                        varEnu.NbChampLigne = enProp.ItemsPerLine;
                        // Only the Start mode is stored, as true; reading maps false back to All,
                        // so any other mode becomes All after a round trip.
                        varEnu.MatchSurDebut = enProp.ComparerMode == EnumComparerMode.Start;
                        break;
                    
                    // The list's display and editing options are copied one to one onto the list
                    // variable.
                    case DataType.ListView:
                        var var_prop = prop as ListProperty;
                        var = (VariableLib.VariableListe)VariableLib.VariableListe.variableListeClass.NewInstance();
                        (var as VariableLib.VariableListe).ClasseElements = var_prop.DataType;
                        (var as VariableLib.VariableListe).AvecFiltres = var_prop.ColumnFilters;
                        (var as VariableLib.VariableListe).AvecTotaux = var_prop.ColumnFooters;
                        (var as VariableLib.VariableListe).Extensible = var_prop.EnableAddNew;
                        (var as VariableLib.VariableListe).AvecAjoutAutoEnFin = var_prop.AutoAddNew;
                        (var as VariableLib.VariableListe).AvecComplement = var_prop.AdditionalArea;
                        (var as VariableLib.VariableListe).Deplaceable = var_prop.EnableReorder;
                        (var as VariableLib.VariableListe).NbLignesVisibles = var_prop.VisibleLinesCount;
                        (var as VariableLib.VariableListe).TitreAffiche = var_prop.TitleDisplayed;
                        
                        // Each column becomes a generic object keyed by the French names that
                        // ReadGroupProperty reads back; "classe" is always "LigneDeTableau".
                        var columns = var_prop.Columns;
                        if (columns != null)
                        {
                            foreach (var c in columns)
                            {
                                var ogoo = (ObjetLangageGOO)ObjetLangageGOO.objetLangageGOOClass.NewInstance();
                                ogoo.Valeurs["libelle"] = c.Title;
                                ogoo.Valeurs["nom"] = c.Name;
                                ogoo.Valeurs["largeur"] = c.Width;
                                ogoo.Valeurs["modifiable"] = c.Editable;
                                ogoo.Valeurs["toujoursModifiable"] = c.EverEditable;
                                ogoo.Valeurs["tri"] = c.Sort;
                                ogoo.Valeurs["masque"] = c.Masked;
                                ogoo.Valeurs["alignement"] = c.Alignment;
                                ogoo.Valeurs["type"] = c.Type;
                                ogoo.Valeurs["nbMaxCaracteres"] = c.NbMaxCharacters;
                                ogoo.Valeurs["classe"] = "LigneDeTableau";
                                
                                // The column collection is created at the first column, so a list
                                // without columns keeps it null, and the read side then leaves
                                // Columns null.
                                if ((var as VariableLib.VariableListe).ListeVariables == null)
                                    (var as VariableLib.VariableListe).ListeVariables = new CoalaCollection();
                                (var as VariableLib.VariableListe).ListeVariables.Add(ogoo);
                            }
                        }
                        break;
                    
                    // A plain group becomes a non-checkable drawer of its children.
                    case DataType.Group:
                        var = this.BuildTiroir(prop.Name, (prop as GroupProperty).Properties, false, null);
                        break;
                    
                    // A null result is still added by BuildTiroir to the parent's content.
                    default:
                        var = null;
                        break;
                }
            }
 
            // Drawers built from a GroupProperty get group attributes; everything else, including
            // BooleanProperty groups, gets the common and variable attributes, which cast prop to
            // BaseProperty.
            if (var != null)
            {
                if (var.EstTiroir() && prop is GroupProperty)
                    this.InitTiroirAttributes(var, (GroupProperty)prop);
                else
                {
                    this.InitCommonAttributes(var, (BaseProperty)prop);
                    this.InitVariableAttributes((VariableLib.Variable)var, (BaseProperty)prop);
                }
            }
 
            return var;
        }
 
        /// <summary>
        /// Fills the given drawer, or a new one (a checkable boolean variable when aCocher is true,
        /// else a plain drawer), marks it as a drawer, names it and appends one child per property,
        /// in order.
        /// </summary>
        private VariableLib.Tiroir BuildTiroir(string name, List<Property> attrs, bool aCocher, VariableLib.Tiroir tiroir)
        {
            var tir = tiroir ?? (aCocher ? new VariableLib.VariableBooleenne() : new VariableLib.Tiroir());
            tir.EstTiroir_(true);
            tir.Nom = name;
            // A null property list leaves the content as it was.
            attrs?.ForEach(p => tir.Contenu.Add(this.BuildVariable(p)));
            return tir;
        }
 
        /// <summary>
        /// Fills interf's property dictionary from the class's variable drawer, then from the
        /// StkClass's specific variables; on a name clash the first one added is kept, so class
        /// variables win.
        /// </summary>
        public void ReadFields(Class cl, Class interf)
        {
            string path = Path.Combine(Path.Combine(this.OutputDirectory, cl.OutputPath), VariableSerializer.clusterName);
            // The file only gates the read; the data comes from the site's loaded objects, not
            // from the file.
            if (File.Exists(path))
            {
                SiteCoala site = SiteCoala.siteCoalaClass._LeSite();
 
                var groupeDeClasses = site.ClasseDeNom_(cl.Name);
 
                if (groupeDeClasses != null)
                {
                    // The same Type index rule as in SaveClassFields; the as cast skips an entry
                    // that is not a Classe.
                    var classe = groupeDeClasses.Classes[cl.Type != 0 ? 1 : 0] as ScriptLib.Classe;
                    if (classe != null)
                    {
                        var tiroir = classe.ClusterVariables();
                        this.ReadGroupProperty(interf, tiroir);
                    }
 
                    // The specific variables are read even when the class entry is missing.
                    var gesti = groupeDeClasses.StkClass();
                    this.ReadGroupProperty(interf, gesti._VariablesSpecifiques());
                }
            }
        }
 
        /// <summary>
        /// Converts each child of a drawer to a Property by its Type code and recurses into nested
        /// drawers, so nested variables land flat in the same dictionary as their parents.
        /// </summary>
        private void ReadGroupProperty(Class interf, VariableLib.Tiroir tiroir)
        {
            if (tiroir != null)
            {
                // ToList takes a snapshot of the content; a null Contenu reads nothing.
                tiroir.Contenu?.ToList<VariableLib.Tiroir>().ForEach(delegate(VariableLib.Tiroir t)
                {
                    Property prop = null;
                    // A code with no case leaves prop null and the child is skipped, except that
                    // -30008 has already recursed.
                    switch (t.Type)
                    {
                        // Drawer entries: a boolean variable becomes a BooleanProperty, a group
                        // only when it has content; any other drawer becomes a GroupProperty.
                        case -30008:
                            if (t is VariableLib.VariableBooleenne)
                            {
                                var subProp = new BooleanProperty();
                                subProp.Name = t.Nom;
                                subProp.IsGroup = t.Contenu != null;
                                prop = subProp;
                            }
                            else
                            {
                                prop = new GroupProperty() { Name = t.Nom };
                            }
                            // The recursion runs before the group itself is added at the end, so
                            // its children enter the dictionary first.
                            this.ReadGroupProperty(interf, t);
                            break;
                        
                        // One code covers enums, images and strings; runtime type decides, and
                        // strings are the fallback.
                        case -30007:
                            if (t is VariableLib.VariableEnumeree)
                            {
                                VariableLib.VariableEnumeree varEnu = (VariableLib.VariableEnumeree)t;
                                EnumProperty ep = new EnumProperty() { Name = t.Nom };
                                prop = ep;
                                
                                // A collection restores Items, a string restores ListName, and
                                // anything else sets neither.
                                if (varEnu.Champs != null)
                                {
                                    if (varEnu.Champs is CoalaCollection)
                                    {
                                        ep.Items = new List<string>();
                                        ((CoalaCollection)varEnu.Champs).ToList<string>().ForEach(delegate(string s)
                                        {
                                            ep.Items.Add(s);
                                        });
                                    }
                                    else if (varEnu.Champs is string)
                                    {
                                        ep.ListName = (string)varEnu.Champs;
                                    }
                                }
                                
                                ep.ItemsPerLine = varEnu.NbChampLigne;
                                ep.ComparerMode = varEnu.MatchSurDebut ? EnumComparerMode.Start : EnumComparerMode.All;
                                break;
                            }
                            else if (t is VariableLib.VariableImage)
                            {
                                prop = new BaseProperty(DataType.Image) { Name = t.Nom };
                                break;
                            }
                            else
                            {
                                prop = new StringProperty() { Name = t.Nom, IsAddress = t.EstAdresse(), LinesCount = t.NbLignes };
                                break;
                            }
                            
                        // One code covers colours and integers, told apart by runtime type.
                        case -30005:
                            prop = new BaseProperty((t is VariableLib.VariableCouleur) ? DataType.Couleur : DataType.Entier) { Name = t.Nom };
                            break;
                        
                        case -30006:
                            // Reals restore their rounding mode, the counterpart of the Reel save
                            // case.
                            prop = new DoubleProperty() { Name = t.Nom, ModeArrondi = t.ModeArrondi() };
                            break;
                        
                        // A stored "francs" is read as "FRF" before parsing; Enum.Parse throws on
                        // a name CurrencyType lacks, which stops the whole read.
                        case -30021:
                        {
                            string text = t.Devise;
                            if (text == "francs") text = "FRF";
                            
                            MoneyProperty money = new MoneyProperty() { Name = t.Nom };
                            prop = money;
                            
                            // An empty or null currency leaves CurrencyType at its default value.
                            if (!string.IsNullOrEmpty(t.Devise))
                                money.CurrencyType = (CurrencyType)Enum.Parse(typeof(CurrencyType), text);
                            money.ModeArrondi = t.ModeArrondi();
                            break;
                        }
                        
                        case -30022:
                            prop = new BaseProperty(DataType.Date) { Name = t.Nom };
                            break;
                        
                        // One code covers lists and object references, told apart by runtime type.
                        case -30027:
                            if (t is VariableLib.VariableListe)
                            {
                                var varLi = (VariableLib.VariableListe)t;
                                ListProperty lp = new ListProperty() { Name = t.Nom };
                                prop = lp;
                                
                                lp.DataType = varLi.ClasseElements;
                                lp.ColumnFilters = varLi.AvecFiltres;
                                lp.ColumnFooters = varLi.AvecTotaux;
                                lp.EnableAddNew = varLi.Extensible;
                                lp.AutoAddNew = varLi.AvecAjoutAutoEnFin;
                                lp.AdditionalArea = varLi.AvecComplement;
                                lp.EnableReorder = varLi.Deplaceable;
                                lp.VisibleLinesCount = varLi.NbLignesVisibles;
                                lp.TitleDisplayed = varLi.TitreAffiche;
                                
                                if (varLi.ListeVariables != null)
                                {
                                    lp.Columns = new List<ListColumn>();
                                    // Each stored column is rebuilt; flags are true only when
                                    // stored as 1, and text keys read through as string, so a
                                    // non-string value gives null.
                                    foreach (ObjetLangageGOO ogoo in varLi.ListeVariables)
                                    {
                                        var lc = new ListColumn();
                                        lc.Title = ogoo.Valeurs["libelle"] as string;
                                        lc.Name = ogoo.Valeurs["nom"] as string;
                                        lc.Width = ogoo.Valeurs.AtDouble_("largeur");
                                        lc.Editable = (ogoo.Valeurs.AtInt_("modifiable") == 1);
                                        lc.EverEditable = (ogoo.Valeurs.AtInt_("toujoursModifiable") == 1);
                                        lc.Sort = ogoo.Valeurs["tri"] as string;
                                        lc.Masked = (ogoo.Valeurs.AtInt_("masque") == 1);
                                        lc.Alignment = ogoo.Valeurs["alignement"] as string;
                                        lc.Type = ogoo.Valeurs["type"] as string;
                                        lc.NbMaxCharacters = ogoo.Valeurs.AtInt_("nbMaxCaracteres");
                                        lp.Columns.Add(lc);
                                    }
                                }
                                break;
                            }
                            else
                            {
                                // Any non-list entry under this code becomes an object property
                                // carrying its element class name.
                                prop = new ObjectProperty() { Name = t.Nom, ClassName = t.ClasseElement };
                                break;
                            }
                            
                        case -30023:
                            prop = new BaseProperty(DataType.Duree) { Name = t.Nom };
                            break;
                        
                        case -30032:
                            prop = new BaseProperty(DataType.Heure) { Name = t.Nom };
                            break;
                        
                        case -30025:
                            prop = new BaseProperty(DataType.MonetaryTime) { Name = t.Nom };
                            break;
                        
                        // Code 0 is read as a file property.
                        case 0:
                            prop = new BaseProperty(DataType.Fichier) { Name = t.Nom };
                            break;
                    }
                    
                    // Name, comment, tooltip and presence condition are set for every mapped kind,
                    // groups included.
                    if (prop != null)
                    {
                        prop.Name = t.Nom;
                        prop.Comment = t.Commentaire;
                        prop.Tooltip = t.Bulle;
                        prop.PresenceCondition = t.ConditionDePresence();
                        
                        // Only BaseProperty instances get the full flag set, mirroring
                        // InitCommonAttributes.
                        if (prop is BaseProperty)
                        {
                            BaseProperty bProp = (BaseProperty)prop;
                            bProp.Displayed = t.Affiche();
                            bProp.Saved = t.Remanente();
                            bProp.Disabling = t.Invalidante();
                            bProp.Editable = t.ASaisir();
                            bProp.Description = t.Intitule;
                            bProp.IsHistory = t._Historique();
                            bProp.IsEditableHistory = t.HistoriqueEditable();
                            bProp.ComputedDescription = t.LibelleCalcule();
                            bProp.DefaultInitialization = t.InitDef();
                            bProp.Ephemeral = t.Ephemere();
                            bProp.HiddenForSData = t.MasquePourSData();
                            bProp.Validator = t.Validateur;
                            bProp.ValidatorErrorMessage = t.MessageErreurValidation;
                            bProp.ComputingFormula = t.FormuleDeCalcul();
                            bProp.Format = t.Format();
                            bProp.Wip = t.EnCours();
                            bProp.Intervalle = t.Intervalle();
                        }
                        
                        // Null names and names already present are skipped, e.g. a nested "x" met
                        // after a top-level "x" is ignored.
                        if (prop != null && prop.Name != null && !interf.PropertiesDictionary.ContainsKey(prop.Name))
                            interf.PropertiesDictionary.Add(prop.Name, prop);
                    }
                });
            }
        }
    }
}
