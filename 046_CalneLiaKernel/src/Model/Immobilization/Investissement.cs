/*
 * Represents a numbered fixed-asset entry that is attached to a CompteInvestissement and stored in
 * a cluster whose root is an EspaceImmos. Scripts reach it through the symbol switches, which send
 * a few named variables to dedicated members and every other symbol to the typed value store,
 * chosen by Coala type. Its main computation splits the depreciation span into period entries
 * using the EspaceImmos calendar; that span runs from the start date for the number of months held
 * in the DureeAmorEco history. Exos_ caches that list and rebuilds it when the start, the duration
 * or the cached bounds no longer match. ListeExos_ and ContexteExecutionAu_ fill reusable objects
 * kept in static collections, so all instances share them, and serialization handles the number
 * and the account in a fixed order.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;
using CalneLia.Kernel.Model.Site;
using System.Drawing;

namespace CalneLia.Kernel.Model.Immobilization
{

/// <summary>
/// At this level the object has no children: the component members return empty static collections
/// and the depth and terminal hooks add nothing, so ComposantsTerminaux returns a fresh empty
/// collection unless a subclass overrides the hooks.
/// </summary>
public class Investissement : ObjetLangageGOO
{
    protected string numero;
    protected CompteInvestissement compteInvestissement;
    /// <summary>
    /// These hold the start date and month count that the cached exos list was built from; Exos_
    /// compares them with current values to decide whether to rebuild.
    /// </summary>
    protected int dateDebutExos;
    protected int nbMoisAmortissementExos;
    /// <summary>
    /// This is the cached period list. It is the shared collection in slot 1 of
    /// Litteral_ListeExos__1, or a fresh empty one, never a per-instance copy.
    /// </summary>
    protected CoalaCollection exos;

    /// <summary>
    /// These static collections act as lazily filled slots. Slot 1 of the context collection holds
    /// one period object; slot 1 of the exos collection holds the reused list, and slots 2 to 11
    /// hold ten reusable entry objects.
    /// </summary>
    private static readonly CoalaCollection Litteral_Composants_1;
    private static readonly CoalaCollection Litteral_TousComposants_1;
    private static readonly CoalaCollection Litteral_ContexteExecutionAu__1;
    private static readonly CoalaCollection Litteral_ListeExos__1;

    public override CoalaClass ThisClass { get { return investissementClass; } }

    virtual public CoalaCollection Composants
    {
        // Returns the same static, empty collection on every call, and the setter discards its
        // value.
        get => Litteral_Composants_1;
        set { }
    }

    virtual public CompteInvestissement _CompteInvestissement
    {
        get { return compteInvestissement; }
        set { compteInvestissement = value; }
    }

    /// <summary>
    /// The dossier is reached through the cluster root, so the instance must belong to a cluster
    /// whose root is an EspaceImmos.
    /// </summary>
    public override CalneLia.Kernel.Model.Dossier.Dossier _Dossier => _EspaceImmos()._Dossier;

    public string Numero
    {
        get { return numero; }
        set { numero = value; }
    }

    public static InvestissementClass investissementClass = new InvestissementClass();

    // Methods

    virtual public CoalaCollection TousComposants() => Litteral_TousComposants_1;

    virtual public void TousComposantsEnProfondeurDans_(CoalaCollection lst)
    {
    }

    /// <summary>
    /// Collects terminal components through ComposantsTerminauxDans_, which subclasses can
    /// override; at this level that hook adds nothing.
    /// </summary>
    virtual public CoalaCollection ComposantsTerminaux()
    {
        CoalaCollection coalaCollection = new CoalaCollection();

        ComposantsTerminauxDans_(coalaCollection);
        return coalaCollection;
    }

    virtual public void ComposantsTerminauxDans_(CoalaCollection lst)
    {
    }

    /// <summary>
    /// Builds an execution context for script evaluation at uneDate. The shared period object in
    /// slot 1 is created on first use and refilled by GarnirPeriode_au_ on every call, so contexts
    /// built for any investment or date hold the same object with the latest values. The numeric
    /// keys register this object, its account, the EspaceImmos, the period object and the dossier
    /// records.
    /// </summary>
    public override ContexteExecution ContexteExecutionAu_(int uneDate)
    {
        CoalaCollection litt_contexteExecutionAu_ = Litteral_ContexteExecutionAu__1;
        if (litt_contexteExecutionAu_.At_(1) == null)
        {
            litt_contexteExecutionAu_.At_put_(1, objetLangageGOOClass.NewInstance());
        }

        ContexteExecution _NextContext = ContexteExecution.contexteExecutionClass._NextContext();
        _NextContext.Objet = this;
        _NextContext.DateCourante = uneDate;
        ObjetLangageGOO objetLangageGOO = (ObjetLangageGOO)litt_contexteExecutionAu_.At_(1);
        _EspaceImmos().GarnirPeriode_au_(objetLangageGOO, uneDate);
        _NextContext.ObjetsAt_put_(10005, this);
        _NextContext.ObjetsAt_put_(10082, this);
        _NextContext.ObjetsAt_put_(10024, compteInvestissement);
        _NextContext.ObjetsAt_put_(10045, _EspaceImmos());
        _NextContext.ObjetsAt_put_(10019, objetLangageGOO);
        _NextContext.ObjetsAt_put_(10002, _Dossier.DossierPermanent);
        // With exactly one cabinet on the site, that cabinet's DossierPermanent is used. Otherwise
        // the connected collaborator's cabinet supplies it, or the value is null when that
        // collaborator has no cabinet.
        Coala value = ((SiteCoala.siteCoalaClass._LeSite().Cabinets.Count != 1) ? ((SiteCoala.siteCoalaClass._CollaborateurConnecte()._Cabinet != null) ? SiteCoala.siteCoalaClass._CollaborateurConnecte()._Cabinet.DossierPermanent : null) : ((CalneLia.Kernel.Model.Dossier.Dossier)SiteCoala.siteCoalaClass._LeSite().Cabinets.First()).DossierPermanent);
        _NextContext.ObjetsAt_put_(10001, value);
        return _NextContext;
    }

    /// <summary>
    /// Casts the cluster root, so the root must be an EspaceImmos or the cast throws.
    /// </summary>
    virtual public EspaceImmos _EspaceImmos() => (EspaceImmos)(object)cluster.RootObject;

    public override bool EstAccedeParPerform() => true;

    /// <summary>
    /// Returns null when no account is attached; otherwise it defers to the account.
    /// </summary>
    public override ObjetGOO ExerciceOuComptabilite()
    {
        if (compteInvestissement == null)
        {
            return null;
        }

        return compteInvestissement.ExerciceOuComptabilite();
    }

    public Compte GetCompte() => _Compte;

    virtual public CompteInvestissement GetCompteInvestissement() => compteInvestissement;

    /// <summary>
    /// Dates strictly before the configured euro switch date give the franc name; that date itself
    /// and any later date give the euro name.
    /// </summary>
    public override string GetDeviseAu_(int uneDate)
    {
        if (uneDate < ConfigurerCoala.configurerCoalaClass._GetDate2Euro())
        {
            return CoalaCurrency.Franc.Name;
        }

        return CoalaCurrency.Euro.Name;
    }

    public override string GetDeviseStockage() => _EspaceImmos().GetDeviseStockage();

    virtual public EspaceImmos GetEspaceImmos() => _EspaceImmos();

    /// <summary>
    /// Script entry point for the fixerNumeroParDefaut variable. It assigns a default number, marks
    /// the object changed with Touch, and returns 1 as the variable's value.
    /// </summary>
    public int GetFixerNumeroParDefaut()
    {
        FixerNumeroParDefaut();
        Touch();
        return 1;
    }

    /// <summary>
    /// Named variables map to dedicated members. Any other symbol is read from the value store,
    /// with typeCoala choosing the long, double or id getter.
    /// </summary>
    public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date) =>
    symbol switch
    {
        "fixerNumeroParDefaut" => GetFixerNumeroParDefaut(),
        "Numero" => Numero,
        "compte" => GetCompte(),
        "espace" => GetEspaceImmos(),
        _ =>
            SymbolsPoolUtilities.EstTypeLong(typeCoala)
                ? GetValueLongFor_date_(symbol, date)
                : SymbolsPoolUtilities.EstTypeDouble(typeCoala)
                    ? GetValueDoubleFor_date_(symbol, date)
                    : GetValueIdFor_date_(symbol, date),
    };

    /// <summary>
    /// Returns the selector name for each variable handled in GetPerformedValue; unlisted variables
    /// map to the generic typed selectors.
    /// </summary>
    public override string GetSymbolFor_type_(string uneVar, int unType) =>
    uneVar switch
    {
        "fixerNumeroParDefaut" => "getFixerNumeroParDefaut",
        "Numero" => "numero",
        "compte" => "getCompte",
        "espace" => "getEspaceImmos",
        _ =>
            SymbolsPoolUtilities.EstTypeDouble(unType)
                ? "getValueDoubleFor:date:"
                : SymbolsPoolUtilities.EstTypeLong(unType)
                    ? "getValueLongFor:date:"
                    : "getValueIdFor:date:"
    };

    public void SetCompteInvestissement_(CompteInvestissement unCompte)
    {
        compteInvestissement = unCompte;
    }

    /// <summary>
    /// Numero and compte are stored directly. Other symbols go to the typed value store, so value
    /// must be boxed as int for long types and as double for double types, or the cast throws.
    /// </summary>
    public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch)
    {
        if (symbol == "Numero")
        {
            Numero = (string)value;
            return;
        }

        if (symbol == "compte")
        {
            SetCompteInvestissement_((CompteInvestissement)value);
            return;
        }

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
    }

    /// <summary>
    /// Only Numero and compte have dedicated setters; espace and fixerNumeroParDefaut fall through
    /// to the generic typed selectors.
    /// </summary>
    public override string SetSymbolFor_type_(string uneVar, int unType) =>
        uneVar switch
        {
            "Numero" => "numero:",
            "compte" => "setCompteInvestissement:",
            _ =>
                SymbolsPoolUtilities.EstTypeDouble(unType)
                    ? "setValueFor:withDouble:type:date:noFuture:touch:"
                    : SymbolsPoolUtilities.EstTypeLong(unType)
                        ? "setValueFor:withLong:type:date:noFuture:touch:"
                        : "setValueFor:withId:type:date:noFuture:touch:"
        };

    /// <summary>
    /// Writes the base state, then numero, then the account; Read_ must read in exactly this order.
    /// </summary>
    public override void Ecrire_(ISosSerializer sos)
    {
        base.Ecrire_(sos);

        sos.EcrireChaine_(numero);
        sos.EcrireObjet_(compteInvestissement);
    }

    /// <summary>
    /// After reading, the account field holds what ReadObject2 returned; LinkObject_ replaces it
    /// with the resolved object.
    /// </summary>
    public override void Link_(ISosSerializer sos)
    {
        base.Link_(sos);

        compteInvestissement = (CompteInvestissement)sos.LinkObject_(compteInvestissement);
    }

    /// <summary>
    /// Marks the account so that serialization also reaches it from this investment.
    /// </summary>
    public override void PropagerMarquage_(ISosSerializer sos)
    {
        base.PropagerMarquage_(sos);

        sos.Marquer_(compteInvestissement);
    }

    public override void Read_(ISosSerializer sos)
    {
        base.Read_(sos);

        numero = sos.LireChaine();
        compteInvestissement = (CompteInvestissement)sos.ReadObject2();
    }

    /// <summary>
    /// Picks the lowest positive number that no investment of the same account already uses.
    /// Candidates start at 1 and go up by one until Coala.WS.Contents() is not among the existing
    /// numbers; if this investment is already in the account's list, its own current number counts
    /// as taken. Candidate 7 gets three NextPut_(48) calls before its digits, 42 gets two, 999 gets
    /// one and 1000 gets none. The method uses the shared Coala.WS stream and needs
    /// compteInvestissement to be set.
    /// </summary>
    public void FixerNumeroParDefaut()
    {
        Coala.WS.Reset();
        CoalaCollection existants = new CoalaCollection();

        foreach (Investissement item in compteInvestissement.Investissements)
        {
            existants.Add(item.Numero);
        }

        int numeroCandidat = 1;
        bool premier = true;
        do
        {
            if (premier)
            {
                premier = false;
            }
            else
            {
                numeroCandidat++;
            }

            Coala.WS.Reset();
            if (numeroCandidat < 1000)
            {
                Coala.WS.NextPut_(48);
                if (numeroCandidat < 100)
                {
                    Coala.WS.NextPut_(48);

                    if (numeroCandidat < 10)
                    {
                        Coala.WS.NextPut_(48);
                    }
                }
            }

            Coala.WS.NextPutAll_(numeroCandidat.ToString());
        }
        while (existants.Includes_(Coala.WS.Contents()));
        numero = Coala.WS.Contents();
    }

    /// <summary>
    /// Rebuilds the cached list without checking whether it is still valid.
    /// </summary>
    public void ComputeExos_(int uneDate)
    {
        exos = ListeExos_(uneDate);
    }

    /// <summary>
    /// Returns the depreciation start date, falling back to DateEntree when DateDebutAmortissement
    /// is int.MinValue. The result is still int.MinValue when both are unset.
    /// </summary>
    public int DateDebut()
    {
        int debut = valeurs.AtInt_("DateDebutAmortissement");
        if (debut == int.MinValue)
        {
            debut = valeurs.AtInt_("DateEntree");
        }

        return debut;
    }

    /// <summary>
    /// Returns the cached period list, rebuilding it when the start date or month count differs
    /// from what it was built with, or when its first debutReel or last finReel no longer matches
    /// them. The list is shared by all instances, so another instance's rebuild changes it, and the
    /// bound checks compare it against this instance's own start and duration. An empty list is
    /// rebuilt on every call.
    /// </summary>
    public override CoalaCollection Exos_(int uneDate)
    {
        if (DateDebut() != dateDebutExos)
        {
            exos = null;
        }

        if (NbMoisAmortissementAu_(uneDate) != nbMoisAmortissementExos)
        {
            exos = null;
        }

        if (exos != null && !exos.IsEmpty())
        {
            // Example: for start S and 24 months, the last finReel must equal DecalerNbMois(S, 24)
            // - 1.
            if (
                (int)((ObjetGOO)exos.At_(1)).Valeurs.At_("debutReel") != dateDebutExos)
                exos = null;

            else if (
                (int)((ObjetGOO)exos.At_(exos.Count)).Valeurs.At_("finReel")
                    !=
                    CoalaDateTime.DecalerNbMois(
                        dateDebutExos,
                        nbMoisAmortissementExos)
                    -
                    1)
                exos = null;
        }

        if (exos == null || exos.IsEmpty())
        {
            ComputeExos_(uneDate);
        }

        return exos;
    }

    /// <summary>
    /// Splits the depreciation span into period entries. The span ends at the start shifted by the
    /// month count, minus 1; each calendar date from CalendrierDu_au_ closes a period that begins
    /// right after the previous one. The list and its first ten entry objects are reused across
    /// calls and instances, so an eleventh or later period gets a new object. The result is a new
    /// empty collection when no duration history exists, and the shared list left empty when the
    /// start date is unset.
    /// </summary>
    public CoalaCollection ListeExos_(int uneDate)
    {
        CoalaCollection litt_listeExos_ = Litteral_ListeExos__1;
        if (litt_listeExos_.At_(1) == null)
        {
            litt_listeExos_.At_put_(1, new CoalaCollection());

            for (int i = 2; i <= 11; i++)
            {
                litt_listeExos_.At_put_(i,
                    objetLangageGOOClass.NewInstance());
            }
        }

        // The month count is stored before the check, so Exos_ compares against it even when it is
        // unset.
        nbMoisAmortissementExos = NbMoisAmortissementAu_(uneDate);

        if (nbMoisAmortissementExos == int.MinValue)
        {
            return new CoalaCollection();
        }

        int num = dateDebutExos = DateDebut();
        CoalaCollection coalaCollection = (CoalaCollection)litt_listeExos_.At_(1);

        // Clearing empties the shared list, including any list already returned to any instance.
        coalaCollection.Clear();
        int index = 2;

        if (num != int.MinValue)
        {
            int finAmortissement = CoalaDateTime.DecalerNbMois(num, nbMoisAmortissementExos) - 1;
            SortedCollection sortedCollection =
                _EspaceImmos().CalendrierDu_au_(num, finAmortissement);

            // Example: with start S and calendar dates A < B, the entries are S..A and A+1..B, and
            // at this point each has equal nominal and real bounds.
            foreach (int item in sortedCollection)
            {
                ObjetLangageGOO objetLangageGOO;
                if (index <= 11)
                {
                    objetLangageGOO = (ObjetLangageGOO)litt_listeExos_.At_(index);
                    index++;
                }
                else
                {
                    objetLangageGOO = (ObjetLangageGOO)objetLangageGOOClass.NewInstance();
                }

                CoalaDictionary valeurs = objetLangageGOO.Valeurs;
                valeurs.AtPut("debut", num);
                valeurs.AtPut("fin", item);
                valeurs.AtPut("debutReel", num);
                valeurs.AtPut("finReel", item);
                coalaCollection.Add(objetLangageGOO);
                num = item + 1;
            }

            // When no calendar date is returned, a single entry takes its nominal bounds from the
            // period containing the start and runs in real terms from the start to
            // finAmortissement.
            if (coalaCollection.IsEmpty())
            {
                ObjetLangageGOO objetLangageGOO2;
                if (index <= 11)
                {
                    objetLangageGOO2 = (ObjetLangageGOO)litt_listeExos_.At_(index);
                    index++;
                }
                else
                {
                    objetLangageGOO2 = (ObjetLangageGOO)objetLangageGOOClass.NewInstance();
                }

                CoalaDictionary valeurs2 = objetLangageGOO2.Valeurs;
                Point point = _EspaceImmos().DatesExerciceReellesOuSupposeesPour_(num);
                valeurs2.AtPut("debut", point.X);
                valeurs2.AtPut("fin", point.Y);
                valeurs2.AtPut("debutReel", num);
                valeurs2.AtPut("finReel", finAmortissement);
                coalaCollection.Add(objetLangageGOO2);
            }
            else
            {
                // The first entry's nominal debut moves back to the beginning of the period
                // holding the start, while debutReel keeps the actual start, which the check in
                // Exos_ relies on.
                ObjetLangageGOO objetLangageGOO3 =
                    (ObjetLangageGOO)coalaCollection.At_(1);
                num = (int)objetLangageGOO3.Valeurs.At_("debut");
                Point point2 = _EspaceImmos().DatesExerciceReellesOuSupposeesPour_(num);
                objetLangageGOO3.Valeurs.AtPut("debut", point2.X);

                // When the span ends before a year end, a last partial period runs from the day
                // after the previous year end to finAmortissement, with fin set to the end of the year holding
                // finAmortissement.
                if (((ObjetLangageGOO)coalaCollection.Last()).Valeurs.AtInt_("finReel") != finAmortissement)
                {
                    ObjetLangageGOO objetLangageGOO4;
                    if (index <= 11)
                    {
                        objetLangageGOO4 = (ObjetLangageGOO)litt_listeExos_.At_(index);
                        index++;
                    }
                    else
                    {
                        objetLangageGOO4 = (ObjetLangageGOO)objetLangageGOOClass.NewInstance();
                    }

                    CoalaDictionary valeurs3 = objetLangageGOO4.Valeurs;
                    num = (int)((ObjetLangageGOO)coalaCollection.Last()).Valeurs.At_("fin");
                    valeurs3.AtPut("debut", num + 1);
                    valeurs3.AtPut(
                        "fin",
                        _EspaceImmos().DatesExerciceReellesOuSupposeesPour_(finAmortissement).Y);
                    num = (int)((ObjetLangageGOO)coalaCollection.Last()).Valeurs.At_("fin");
                    valeurs3.AtPut("debutReel", num + 1);
                    valeurs3.AtPut("finReel", finAmortissement);
                    coalaCollection.Add(objetLangageGOO4);
                }
            }
        }

        return coalaCollection;
    }

    /// <summary>
    /// Returns the month count at uneDate from the DureeAmorEco history, or int.MinValue when that
    /// history is absent; ListeExos_ then returns an empty list.
    /// </summary>
    public int NbMoisAmortissementAu_(int uneDate)
    {
        Historique historique = (Historique)valeurs.At_("DureeAmorEco");

        if (historique == null)
        {
            return int.MinValue;
        }

        return (int)historique.ValeurDate_(uneDate);
    }

    /// <summary>
    /// Creates the slot collections with null slots: one for the context period object, and eleven
    /// for the exos list plus its ten reusable entries. At_(1) therefore stays null until first
    /// use.
    /// </summary>
    static Investissement()
    {
        Litteral_Composants_1 = new CoalaCollection();
        Litteral_TousComposants_1 = new CoalaCollection();
        Litteral_ContexteExecutionAu__1 = new CoalaCollection();
        Litteral_ContexteExecutionAu__1.Add(null);
        Litteral_ListeExos__1 = new CoalaCollection();
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
        Litteral_ListeExos__1.Add(null);
    }
}
}
