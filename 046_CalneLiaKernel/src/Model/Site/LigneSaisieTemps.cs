/*
 * Holds a record that ties a duration (temps) on a date to a collaborateur, dossier, mission,
 * millesime, prestation and libelle, and exposes it to scripts. The public setters call Touch
 * after a change. Ecrire_ and Read_ serialize the fields in one fixed order, with version gates
 * for older streams. Scripts read and write values through GetPerformedValue and
 * SetPerformedValue, keyed by the variable names that LigneSaisieTempsClass._VariablesSpecifiques
 * declares, and GetSymbolFor_type_ and SetSymbolFor_type_ return the matching selector names.
 * GetEstValide checks the references against the site's dossiers, and ContexteExecutionAu_ builds
 * a script context with month bounds for a given date.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Model.Site
{
// LigneSaisieTemps

public class LigneSaisieTemps : ObjetLangageGOO
{
    protected string collaborateur;
    protected int date;
    protected string dossier;
    protected string mission;
    protected string millesime;
    /// <summary>
    /// Ecrire_ does not write this field, and both mission setters reset it to null.
    /// </summary>
    protected string libelleMission;
    protected string prestation;
    protected string libelle;
    /// <summary>
    /// Declared to scripts as a VariableDuree named temps.
    /// </summary>
    protected double temps;

    public string _Collaborateur
    {
        get { return collaborateur; }
        set { collaborateur = value; Touch(); }
    }

    public override int Date
    {
        get { return date; }
        // Unlike the other setters, this one runs Touch before it stores the new date.
        set { Touch(); date = value; }
    }

    public override string Libelle
    {
        get { return libelle; }
        set { libelle = value; Touch(); }
    }

    public string Millesime
    {
        get { return millesime; }
        set { millesime = value; Touch(); }
    }
    public string _Mission
    {
        get { return mission; }
        set { mission = value; libelleMission = null; Touch(); }
    }

    public string Prestation
    {
        get { return prestation; }
        set { prestation = value; Touch(); }
    }

    public double Temps
    {
        get { return temps; }
        set { temps = value; Touch(); }
    }

    public override void Initialize()
    {
        base.Initialize();
        // A new line defaults to today's date, zero time and an empty libelle. The string
        // references keep no default, so millesime, dossier and the others stay null until they
        // are set.
        date = CoalaDateTime.Aujourdhui();
        temps = 0;
        libelle = string.Empty;
    }

    public string NomDossier()
    {
        return dossier;
    }
    /// <summary>
    /// Has the same effect as DossierAndTouch_: the value is stored and Touch runs.
    /// </summary>
    public void NomDossier_(string unObjet)
    {
        dossier = unObjet; Touch();
    }

    /// <summary>
    /// Returns true when this line's date is on or before the other line's date, so two equal dates
    /// give true. The cast throws InvalidCastException when the argument is not a LigneSaisieTemps.
    /// </summary>
    public override bool _LesEqu(Coala uneAutre)
    {
        LigneSaisieTemps lst = (LigneSaisieTemps)uneAutre;
        return date <= lst.Date;
    }

    /// <summary>
    /// The write order must match Read_ exactly: collaborateur, date, dossier, mission, millesime,
    /// prestation, libelle, temps. Millesime is always written, but Read_ reads it back only from
    /// version 153.
    /// </summary>
    public override void Ecrire_(ISosSerializer sos)
    {
        base.Ecrire_(sos);
        sos.EcrireChaine_(collaborateur);
        sos.EcrireEntier_(date);
        sos.EcrireChaine_(dossier);
        sos.EcrireChaine_(mission);
        sos.EcrireChaine_(millesime);
        sos.EcrireChaine_(prestation);
        sos.EcrireChaine_(libelle);
        sos.EcrireReel_(temps);
    }

    public override void Link_(ISosSerializer sos)
    {
        // Streams older than version 103 carry no base-class data, and Read_ skips it for them
        // too, so the base link step is skipped in the same way.
        if (sos.NumeroVersionLecture >= 103)
            base.Link_(sos);
    }

    public override void PropagerMarquage_(ISosSerializer sos)
    {
        base.PropagerMarquage_(sos);
    }

    public override void Read_(ISosSerializer sos)
    {
        // Before version 103 the base part was not stored, so the defaults come from Initialize
        // instead of base.Read_.
        if (sos.NumeroVersionLecture < 103)
            Initialize();
        else
            base.Read_(sos);
        collaborateur = sos.LireChaineUnique();
        date = sos.LireEntier();
        dossier = sos.LireChaineUnique();
        mission = sos.LireChaineUnique();
        // Millesime exists only in streams of version 153 and later. For older streams the field
        // keeps its current value. A value that is read and is not null is passed through
        // CoalaString.MillesimeSur4Digits before it is stored.
        if (sos.NumeroVersionLecture >= 153)
        {
            millesime = sos.LireChaineUnique();
            if (millesime != null)
                millesime = CoalaString.MillesimeSur4Digits(millesime);
        }
        prestation = sos.LireChaineUnique();
        // Libelle is read with LireChaine, while the other strings use LireChaineUnique.
        libelle = sos.LireChaine();
        temps = sos.LireReel();
    }

    public override ContexteExecution ContexteExecutionAu_(int uneDate)
    {
        // The environment object lives in a static one-element collection that every
        // LigneSaisieTemps shares. It is created on the first call, and its values are overwritten
        // on each later call, so a context returned earlier sees the new values.
        CoalaCollection col = Litteral_ContexteExecutionAu__1;
        // Initialisation du puits
        if (col.At_(1) == null)
            col.At_put_(1, ObjetLangageGOO.objetLangageGOOClass.NewInstance());
        ContexteExecution ce = ContexteExecution.contexteExecutionClass._NextContext();
        ce.Objet = this;
        ce.DateCourante = uneDate;
        ObjetLangageGOO env =
            (ObjetLangageGOO)col.At_(1);
        // All four entries are stored with type code -30022. For example, for a uneDate in
        // mid-March, debut is the first day of March, fin is the last day of March, and
        // moisCourant is uneDate itself. finSuivant applies DernierJourDuMois_ to fin + 1.
        env.Valeurs.At_put_coalaType_("debut", CoalaDateTime.PremierJourDuMois_(uneDate), -30022);
        env.Valeurs.At_put_coalaType_("fin", CoalaDateTime.DernierJourDuMois_(uneDate), -30022);
        env.Valeurs.At_put_coalaType_("finSuivant", CoalaDateTime.DernierJourDuMois_(CoalaDateTime.DernierJourDuMois_(uneDate) + 1), -30022);
        env.Valeurs.At_put_coalaType_("moisCourant", uneDate, -30022);
        // The line itself and the shared environment are registered in the context under slots
        // 10014 and 10019.
        ce.ObjetsAt_put_(10014, this);
        ce.ObjetsAt_put_(10019, env);
        return ce;
    }
    /// <summary>
    /// Index 1 of this collection holds the environment, which is created on first use.
    /// </summary>
    private static readonly CoalaCollection Litteral_ContexteExecutionAu__1 = new CoalaCollection() { null };

    public void DossierAndTouch_(string unObjet)
    {
        dossier = unObjet;
        Touch();
    }

    public override bool EstAccedeParPerform()
    {
        return true;
    }

    public string GetCollaborateur()
    {
        return _Collaborateur;
    }

    /// <summary>
    /// The currency always comes from the site for the given date, not from the line.
    /// </summary>
    public override string GetDeviseAu_(int uneDate)
    {
        return SiteCoala.siteCoalaClass._LeSite().GetDeviseAu_(uneDate);
    }
    /// <summary>
    /// Checks that dossier, mission and millesime refer to existing site data and stops at the
    /// first failure, which appends a message to ErrorHelper.Erreur and returns false. The checks
    /// run in this order: missing dossier code, unknown dossier, mission unknown in that dossier,
    /// null millesime, and millesime absent from the mission's Millesimes.
    /// </summary>
    public bool GetEstValide()
    {
        CalneLia.Kernel.Model.Dossier.Dossier dossier = SiteCoala.siteCoalaClass._LeSite().DossierDeNom_(this.dossier);
        if (this.dossier == null)
        {
            ErrorHelper.Erreur.NextPutAll_("Dossier Inconnu");
            return false;
        }
        if (dossier == null)
        {
            ErrorHelper.Erreur.NextPutAll_(this.dossier);
            ErrorHelper.Erreur.NextPutAll_(" : Code dossier inconnu");
            return false;
        }
        Mission mission = dossier.GestionDossier.MissionDeNom_(this.mission);
        if (mission == null)
        {
            ErrorHelper.Erreur.NextPutAll_(this.mission);
            ErrorHelper.Erreur.NextPutAll_(" : Code mission inconnu pour ");
            ErrorHelper.Erreur.NextPutAll_(dossier.NomDossier());
            return false;
        }
        // Initialize gives millesime no default, so a line whose millesime was never set fails
        // here.
        if (this.millesime == null)
        {
            ErrorHelper.Erreur.NextPutAll_(" : Millésime non défini pour ");
            ErrorHelper.Erreur.NextPutAll_(dossier.NomDossier());
            ErrorHelper.Erreur.NextPutAll_("/");
            ErrorHelper.Erreur.NextPutAll_(mission.Nom);
            return false;
        }
        if (!(mission.Millesimes().Includes_(this.millesime)))
        {
            ErrorHelper.Erreur.NextPutAll_(this.millesime);
            ErrorHelper.Erreur.NextPutAll_(" : Millésime inconnu pour ");
            ErrorHelper.Erreur.NextPutAll_(dossier.NomDossier());
            ErrorHelper.Erreur.NextPutAll_("/");
            ErrorHelper.Erreur.NextPutAll_(mission.Nom);
            return false;
        }
        return true;
    }
    /// <summary>
    /// Always returns the int 0, although estVerrouillee is declared as a VariableBooleenne.
    /// </summary>
    public int GetEstVerrouillee()
    {
        return 0;
    }

    /// <summary>
    /// Maps each declared script name to a field; for example, activite maps to Prestation and
    /// dossier to NomDossier. Any other name, such as the declared commentaire, goes to the generic
    /// per-date storage. Long types are tested first, then double types, and everything else uses
    /// object storage.
    /// </summary>
    public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date)
    {
        switch (symbol)
        {
            case "collaborateur":
                return GetCollaborateur();

            case "date":
                return Date;

            case "dossier":
                return NomDossier();

            case "mission":
                return _Mission;

            case "millesime":
                return Millesime;

            case "activite":
                return Prestation;

            case "libelle":
                return Libelle;

            case "temps":
                return Temps;
            case "estValide":
                return GetEstValide();
            case "estVerrouillee":
                return GetEstVerrouillee();

            default:
                if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
                    return GetValueLongFor_date_(symbol, date);
                if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
                    return GetValueDoubleFor_date_(symbol, date);
                return GetValueIdFor_date_(symbol, date);
        }
    }

    /// <summary>
    /// Must stay in step with GetPerformedValue: each name handled there returns the selector of
    /// the getter it uses, for example getCollaborateur or nomDossier.
    /// </summary>
    public override string GetSymbolFor_type_(string uneVar, int unType)
    {
        if (uneVar == "collaborateur")
            return "getCollaborateur";
        if (uneVar == "date")
            return "date";
        if (uneVar == "dossier")
            return "nomDossier";
        if (uneVar == "mission")
            return "mission";
        if (uneVar == "millesime")
            return "millesime";
        if (uneVar == "activite")
            return "prestation";
        if (uneVar == "libelle")
            return "libelle";
        if (uneVar == "temps")
            return "temps";
        if (uneVar == "estValide")
            return "getEstValide";
        if (uneVar == "estVerrouillee")
            return "getEstVerrouillee";
        if (SymbolsPoolUtilities.EstTypeDouble(unType))
            return "getValueDoubleFor:date:";
        else if (SymbolsPoolUtilities.EstTypeLong(unType))
            return "getValueLongFor:date:";
        else
            return "getValueIdFor:date:";
    }

    public void MillesimeAndTouch_(string unObjet)
    {
        millesime = unObjet;
        Touch();
    }
    /// <summary>
    /// Has the same effect as the _Mission setter, including the reset of libelleMission.
    /// </summary>
    public void MissionAndTouch_(string unObjet)
    {
        mission = unObjet;
        libelleMission = null;
        Touch();
    }
    public void SetCollaborateur_(string aString)
    {
        this._Collaborateur = aString;
    }

    /// <summary>
    /// Each cast must match the variable's type: a string for the text fields, an int for date and
    /// a double for temps, otherwise InvalidCastException is thrown. estValide and estVerrouillee
    /// have no case here, so an assignment to them goes to generic storage and the computed getters
    /// ignore it.
    /// </summary>
    public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch)
    {
        switch (symbol)
        {
            case "collaborateur":
                SetCollaborateur_((string)value);
                return;

            case "date":
                Date = (int)value;
                return;

            case "dossier":
                DossierAndTouch_((string)value);
                return;

            case "mission":
                MissionAndTouch_((string)value);
                return;

            case "millesime":
                MillesimeAndTouch_((string)value);
                return;

            case "activite":
                Prestation = (string)value;
                return;

            case "libelle":
                Libelle = (string)value;
                return;

            case "temps":
                Temps = (double)value;
                return;

            default:
                {
                    // A long-typed value must be a boxed int and a double-typed value a boxed
                    // double, or the unboxing cast throws.
                    if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
                        SetValueFor_withLong_type_date_noFuture_touch_(symbol, (int)value, typeCoala, date, noFuture, touch);
                    else if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
                        SetValueFor_withDouble_type_date_noFuture_touch_(symbol, (double)value, typeCoala, date, noFuture, touch);
                    else
                        SetValueFor_withId_type_date_noFuture_touch_(symbol, value, typeCoala, date, noFuture, touch);
                }
                break;
        }
    }

    /// <summary>
    /// Returns the selector names for the setter cases above. estValide and estVerrouillee fall
    /// through to the generic setters, as they do in SetPerformedValue.
    /// </summary>
    public override string SetSymbolFor_type_(string uneVar, int unType)
    {
        if (uneVar == "collaborateur")
            return "setCollaborateur:";
        if (uneVar == "date")
            return "date:";
        if (uneVar == "dossier")
            return "dossierAndTouch:";
        if (uneVar == "mission")
            return "missionAndTouch:";
        if (uneVar == "millesime")
            return "millesimeAndTouch:";
        if (uneVar == "activite")
            return "prestation:";
        if (uneVar == "libelle")
            return "libelle:";
        if (uneVar == "temps")
            return "temps:";
        if (SymbolsPoolUtilities.EstTypeDouble(unType))
            return "setValueFor:withDouble:type:date:noFuture:touch:";
        else if (SymbolsPoolUtilities.EstTypeLong(unType))
            return "setValueFor:withLong:type:date:noFuture:touch:";
        else
            return "setValueFor:withId:type:date:noFuture:touch:";
    }

    /// <summary>
    /// One class object is shared by every instance and returned by ThisClass.
    /// </summary>
    public static LigneSaisieTempsClass ligneSaisieTempsClass = new LigneSaisieTempsClass();

    public override CoalaClass ThisClass
    {
        get
        {
            return ligneSaisieTempsClass;
        }
    }
} /* End of class LigneSaisieTemps */

// LigneSaisieTempsClass

public class LigneSaisieTempsClass : ObjetLangageGOOClass
{

    public override string _NomClasseCoala()
    {
        // Scripts see the class under the name LigneDeTemps, not under its C# name.
        return "LigneDeTemps";
    }

    public override string _NomContexte()
    {
        return "ligneDeTemps";
    }

    public override Tiroir _Variables()
    {
        // The specific variables come first, followed by the inherited ones.
        return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
    }

    public override Tiroir _VariablesSpecifiques()
    {
        // Builds a new Tiroir named LigneDeSaisie on every call, whereas MailClass caches its own.
        // DevientNonHistorique is applied only after all eleven variables have been added.
        Tiroir t = Tiroir.tiroirClass._Nom_dans_("LigneDeSaisie", null);
        VariableChaine.variableChaineClass._Nom_dans_("collaborateur", t);
        VariableDate.variableDateClass._Nom_dans_("date", t);
        VariableChaine.variableChaineClass._Nom_dans_("dossier", t);
        VariableChaine.variableChaineClass._Nom_dans_("mission", t);
        VariableChaine.variableChaineClass._Nom_dans_("millesime", t);
        VariableChaine.variableChaineClass._Nom_dans_("activite", t);
        VariableChaine.variableChaineClass._Nom_dans_("libelle", t);
        VariableDuree.variableDureeClass._Nom_dans_("temps", t);
        VariableChaine.variableChaineClass._Nom_dans_("commentaire", t);
        VariableBooleenne.variableBooleenneClass._Nom_dans_("estVerrouillee", t);
        VariableBooleenne.variableBooleenneClass._Nom_dans_("estValide", t);
        t.DevientNonHistorique();
        return t;
    }

    public override object NewInstance()
    {
        // Returns a bare instance, because Initialize is not called here.
        return new LigneSaisieTemps();
    }


} /* End of class LigneSaisieTempsClass */
}
