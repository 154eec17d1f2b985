/*
 * TiroirClass is the class-side object for Tiroir. It creates named Tiroir elements and can attach
 * each one to a parent's Contenu. It maps XML class names to the matching variable class factory
 * and numeric type codes to SQL class names. Its descriptor trees (definition, specific variables,
 * type codes) are built on first request and cached in slot 1 of a static one-element collection.
 * It also lists the classes that appear in the SOS header.
 */
namespace CalneLia.Kernel.CoalaScript.Type;

using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;

public class TiroirClass : ObjetGOOClass
{
    /// <summary>
    /// Cache slot for the tree built by _TiroirDeDefinition. Slot 1 holds null until the first call
    /// builds the tree.
    /// </summary>
    private static readonly CoalaCollection Litteral__TiroirDeDefinition_1;

    /// <summary>
    /// Cache slot for the type-code list built by _Types.
    /// </summary>
    private static readonly CoalaCollection Litteral__Types_1;

    /// <summary>
    /// Cache slot for the tree built by _VariablesSpecifiques.
    /// </summary>
    private static readonly CoalaCollection Litteral__VariablesSpecifiques_1;

    /// <summary>
    /// Each cache gets one null entry, so At_(1) can be read straight away and tells the lazy
    /// builders whether they still need to run. Index 1 is the first slot, since these collections
    /// are read and written from 1.
    /// </summary>
    static TiroirClass()
    {
        Litteral__TiroirDeDefinition_1 = new CoalaCollection();
        Litteral__TiroirDeDefinition_1.Add(null);
        Litteral__Types_1 = new CoalaCollection();
        Litteral__Types_1.Add(null);
        Litteral__VariablesSpecifiques_1 = new CoalaCollection();
        Litteral__VariablesSpecifiques_1.Add(null);
    }

    /// <summary>
    /// Builds a fresh collection on each call. It holds the class objects of every variable kind,
    /// Tiroir itself, and the dictionary, saved-collection and string classes, in this fixed order.
    /// </summary>
    public override CoalaCollection _ClassesSos()
    {
        var resultat = new CoalaCollection(22);
        resultat.Add(ClusterEs.clusterEsClass);
        resultat.Add(ReferenceEs.referenceEsClass);
        resultat.Add(VariableChaine.variableChaineClass);
        resultat.Add(VariableEntiere.variableEntiereClass);
        resultat.Add(VariableEnumeree.variableEnumereeClass);
        resultat.Add(VariableReelle.variableReelleClass);
        resultat.Add(VariableDate.variableDateClass);
        resultat.Add(VariableMoney.variableMoneyClass);
        resultat.Add(VariableDuree.variableDureeClass);
        resultat.Add(VariableDureeM1.variableDureeM1Class);
        resultat.Add(VariableMonnaieDureeM1.variableMonnaieDureeM1Class);
        resultat.Add(VariableTableau.variableTableauClass);
        resultat.Add(VariableBooleenne.variableBooleenneClass);
        resultat.Add(Tiroir.tiroirClass);
        resultat.Add(VariableListe.variableListeClass);
        resultat.Add(VariableRedefinie.variableRedefinieClass);
        resultat.Add(VariableImage.variableImageClass);
        resultat.Add(FormuleGOO.formuleGOOClass);
        resultat.Add(ObjetLangageGOO.objetLangageGOOClass);
        resultat.Add(CoalaDictionary.coalaDictionaryClass);
        resultat.Add(OrderedCollectionSauvee.orderedCollectionSauveeClass);
        resultat.Add(VariableObjet.variableObjetClass);
        resultat.Add(VariableHeureMinute.variableHeureMinuteClass);
        resultat.Add(CoalaString.coalaStringClass);
        resultat.Add(VariableGraphique.variableGraphiqueClass);
        resultat.Add(VariableCouleur.variableCouleurClass);
        return resultat;
    }

    /// <summary>
    /// Returns true for every Tiroir, so instances can be referenced rather than only embedded.
    /// </summary>
    public override bool _CouldBeReferenced()
    {
        return true;
    }

    /// <summary>
    /// The text describes the written layout in order: the name string, then the content size
    /// followed by each content object, the historique and estTransparent booleans, an integer
    /// heure and the commentaire string.
    /// </summary>
    public override string _Description()
    {
        return "ecrire: sos \n\tsos ecrireChaine: nom.\n\tsos ecrireEntier: contenu size.\n\tcontenu do: [:unObjet | sos ecrireObjet: unObjet].\n\tsos ecrireBooleen: historique.\n\tsos ecrireBooleen: estTransparent.\n\tsos ecrireEntier: heure.\n\tsos ecrireChaine: commentaire";
    }

    public override string _EnteteSos()
    {
        return "COALA variables";
    }

    /// <summary>
    /// Compares the name against each known class in turn, using ordinal case-sensitive string
    /// equality, and calls the first match's _Nom_dans_. For example, ("VariableEntiere", "age", t)
    /// creates a VariableEntiere named "age" inside t. Any unlisted name, null included, returns
    /// null.
    /// </summary>
    public Tiroir _InstancePourNomXml_nom_dans_(string nomClasseXml, string unNom, Tiroir tir)
    {
        if (nomClasseXml == "Tiroir")
        {
            return Tiroir.tiroirClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableMoney")
        {
            return VariableMoney.variableMoneyClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableReelle")
        {
            return VariableReelle.variableReelleClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableEntiere")
        {
            return VariableEntiere.variableEntiereClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableChaine")
        {
            return VariableChaine.variableChaineClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableDate")
        {
            return VariableDate.variableDateClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableHeureMinute")
        {
            return VariableHeureMinute.variableHeureMinuteClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableDuree")
        {
            return VariableDuree.variableDureeClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableDureeM1")
        {
            return VariableDureeM1.variableDureeM1Class._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableMonnaieDureeM1")
        {
            return VariableMonnaieDureeM1.variableMonnaieDureeM1Class._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableBooleenne")
        {
            return VariableBooleenne.variableBooleenneClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableImage")
        {
            return VariableImage.variableImageClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableObjet")
        {
            return VariableObjet.variableObjetClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableListe")
        {
            return VariableListe.variableListeClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableCouleur")
        {
            return VariableCouleur.variableCouleurClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableEnumeree")
        {
            return VariableEnumeree.variableEnumereeClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableAccesIndice")
        {
            return VariableAccesIndice.variableAccesIndiceClass._Nom_dans_(
                unNom,
                tir);
        }

        if (nomClasseXml == "VariableEnumereeTiroir")
        {
            return VariableEnumereeTiroir.variableEnumereeTiroirClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableGraphique")
        {
            return VariableGraphique.variableGraphiqueClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableTableau")
        {
            return VariableTableau.variableTableauClass._Nom_dans_(unNom, tir);
        }

        if (nomClasseXml == "VariableMultiple")
        {
            return VariableMultiple.variableMultipleClass._Nom_dans_(unNom, tir);
        }

        // A VariableRedefinie is built from a source. A VariableObjet named unNom is first created
        // detached (null parent), and only the redefinition is given tir.
        if (nomClasseXml == "VariableRedefinie")
        {
            return VariableRedefinie.variableRedefinieClass._Source_dans_(VariableObjet.variableObjetClass._Nom_dans_(unNom, null), tir);
        }

        return null;
    }

    /// <summary>
    /// This is the common factory that the variable classes call through their class objects. It
    /// creates an instance through _NewWith_, which must yield a Tiroir for the cast, and sets its
    /// Nom. With a null parent the element stays detached. Nothing checks for an existing child
    /// with the same name, so two calls add two entries.
    /// </summary>
    public virtual Tiroir _Nom_dans_(string unNom, Tiroir unTiroir)
    {
        var resultat = (Tiroir)_NewWith_(null);
        resultat.Nom = unNom;
        if (unTiroir != null)
        {
            unTiroir.Contenu.Add(resultat);
        }

        return resultat;
    }

    /// <summary>
    /// The code returned here, -30008, is also in _Types, and _SqlClass_ maps it to "Integer".
    /// </summary>
    public virtual int _VarType()
    {
        return -30008;
    }

    /// <summary>
    /// Virtual, so a derived class can supply extra definition variables. The base version returns
    /// a new empty, detached Tiroir on every call, so it adds nothing to the XML variable lists.
    /// </summary>
    public virtual Tiroir _ComplementTiroirDeDefinition()
    {
        var resultat = Tiroir.tiroirClass._Nom_dans_("Compl\u00e9ment", null);
        return resultat;
    }

    /// <summary>
    /// Checks the codes one by one. For example, _SqlClass_(-30007) gives "String" and -30022 gives
    /// "DateTime". Any code not listed, including -30027 from _Types, falls through to "Object".
    /// </summary>
    public string _SqlClass_(int t)
    {
        if (t == -30021)
        {
            return "Float";
        }

        if (t == -30006)
        {
            return "Float";
        }

        if (t == -30005)
        {
            return "Integer";
        }

        if (t == -30007)
        {
            return "String";
        }

        if (t == -30022)
        {
            return "DateTime";
        }

        if (t == -30032)
        {
            return "Integer";
        }

        if (t == -30023)
        {
            return "Float";
        }

        if (t == -30025)
        {
            return "DateTime";
        }

        if (t == -30008)
        {
            return "Integer";
        }

        return "Object";
    }

    /// <summary>
    /// Built once and then shared. Every later call returns the same Tiroir, so changes made to it
    /// by a caller persist for all users.
    /// </summary>
    public virtual Tiroir _TiroirDeDefinition()
    {
        var _this = Litteral__TiroirDeDefinition_1;
        if (_this.At_(1) == null)
        {
            Tiroir definition;
            _this.At_put_(1, definition = Tiroir.tiroirClass._Nom_dans_("definition", null));
            VariableChaine.variableChaineClass._Nom_intitule_dans_("nom", "Nom :", definition);
            VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_("estTransparent", "Transparent", definition);
            VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_("estCacheParDefaut", "Cach\u00e9 par d\u00e9faut", definition);
            VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_("ouvertParDefaut", "Ouvert par d\u00e9faut", definition);
            VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_("estRelationClient", "Est Relation Clients", definition);
            // aCocher is flagged as a Tiroir, so intitule, historique and historiqueEditable below
            // are nested under it rather than placed directly in definition.
            var booleenne1 = (VariableBooleenne)VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_("aCocher", "A cocher", definition);
            booleenne1.EstTiroir_(true);
            VariableChaine.variableChaineClass._Nom_intitule_dans_("intitule", "Intitul\u00e9 :", booleenne1);
            VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_("historique", "Historique", booleenne1);
            VariableBooleenne.variableBooleenneClass._Nom_intitule_dans_(
                "historiqueEditable",
                "historiqueEditable",
                booleenne1);
            var chaine7 = (VariableChaine)VariableChaine.variableChaineClass._Nom_intitule_dans_("commentaire", "Commentaire :", definition);
            // The comment field gets three lines and a sample comment text; the tooltip field
            // below gets two lines.
            chaine7.NbLignes = 3;
            chaine7.Commentaire = "Ceci est un commentaire.";
            ((VariableChaine)VariableChaine.variableChaineClass._Nom_intitule_dans_("bulle", "Info bulle :", definition)).NbLignes = 2;
            VariableChaine.variableChaineClass._Nom_intitule_dans_("conditionDePresence", "Condition de pr\u00e9sence :", definition);
            VariableChaine.variableChaineClass._Nom_intitule_dans_("enCours", "En cours :", definition);
            // Runs last, once every child of the definition tree has been added.
            definition.DevientNonHistorique();
        }

        return (Tiroir)_this.At_(1);
    }

    /// <summary>
    /// Returns the same cached tree as _VariablesSpecifiques.
    /// </summary>
    public override Tiroir _ToutesVariables()
    {
        return _VariablesSpecifiques();
    }

    /// <summary>
    /// Holds ten type codes at indexes 1 to 10 and is built once, then shared. The codes are read
    /// in the same order they are stored.
    /// </summary>
    public CoalaCollection _Types()
    {
        var _this = Litteral__Types_1;
        if (_this.At_(1) == null)
        {
            CoalaCollection collection3;
            _this.At_put_(1, collection3 = new CoalaCollection(10, true));
            collection3.At_put_(1, -30021);
            collection3.At_put_(2, -30006);
            collection3.At_put_(3, -30005);
            collection3.At_put_(4, -30007);
            collection3.At_put_(5, -30022);
            collection3.At_put_(6, -30023);
            collection3.At_put_(7, -30025);
            collection3.At_put_(8, -30008);
            collection3.At_put_(9, -30027);
            collection3.At_put_(10, -30032);
        }

        return (CoalaCollection)_this.At_(1);
    }

    /// <summary>
    /// Not cached: each call returns a new detached Tiroir named "Tiroir".
    /// </summary>
    public override Tiroir _Variables()
    {
        return Tiroir.tiroirClass._Nom_dans_("Tiroir", null);
    }

    /// <summary>
    /// Appends to the caller's list, with the definition variables first and then any complement
    /// variables.
    /// </summary>
    public virtual void _VariablesPourXmlDans_(CoalaCollection lst)
    {
        _TiroirDeDefinition().ListeVariablesDans_(lst);
        _ComplementTiroirDeDefinition().ListeVariablesDans_(lst);
    }

    /// <summary>
    /// Same as the overload, but collects into a new list that it returns.
    /// </summary>
    public virtual CoalaCollection _VariablesPourXmlDans_()
    {
        var result = new CoalaCollection();
        _TiroirDeDefinition().ListeVariablesDans_(result);
        _ComplementTiroirDeDefinition().ListeVariablesDans_(result);
        return result;
    }

    /// <summary>
    /// Builds the "compte" tree with 26 child variables on the first call, then returns the cached
    /// instance. Chaine, Booleenne and Liste entries describe the string, flag and list properties.
    /// </summary>
    public override Tiroir _VariablesSpecifiques()
    {
        var _this = Litteral__VariablesSpecifiques_1;
        Tiroir result;
        if (_this.At_(1) == null)
        {
            _this.At_put_(1, result = Tiroir.tiroirClass._Nom_dans_("compte", null));
            VariableChaine.variableChaineClass._Nom_dans_("libelle", result);
            VariableChaine.variableChaineClass._Nom_dans_("commentaire", result);
            VariableChaine.variableChaineClass._Nom_dans_("nom", result);
            VariableChaine.variableChaineClass._Nom_dans_("type", result);
            VariableChaine.variableChaineClass._Nom_dans_("nomClasse", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estSauvegardee", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estASaisir", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estHistorique", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estHistoriqueEditable", result);
            VariableListe.variableListeClass._Nom_dans_("variables", result);
            VariableListe.variableListeClass._Nom_dans_("variablesVraies", result);
            VariableChaine.variableChaineClass._Nom_dans_("classeElements", result);
            VariableChaine.variableChaineClass._Nom_dans_("description", result);
            VariableListe.variableListeClass._Nom_dans_("enumeration", result);
            VariableChaine.variableChaineClass._Nom_dans_("tiroir", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("masquePourSData", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("ole", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("ephemere", result);
            VariableChaine.variableChaineClass._Nom_dans_("typeObjet", result);
            VariableChaine.variableChaineClass._Nom_dans_("validateur", result);
            VariableChaine.variableChaineClass._Nom_dans_("messageErreurValidation", result);
            VariableChaine.variableChaineClass._Nom_dans_("intervalle", result);
            VariableChaine.variableChaineClass._Nom_dans_("format", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estCacheParDefaut", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estTiroir", result);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("estEnumeree", result);
            result.DevientNonHistorique();
        }

        result = (Tiroir)_this.At_(1);
        return result;
    }

    /// <summary>
    /// Creates a bare Tiroir with no name and no parent, unlike _Nom_dans_.
    /// </summary>
    public override object NewInstance()
    {
        return new Tiroir();
    }
}
