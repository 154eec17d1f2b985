/*
 * Analytic line that wraps an accounting line and a section. It takes its date, labels, account,
 * journal, piece, currency and direction from the wrapped line, while its amount comes from the
 * separately stored Montant. Debit and Credit split that amount by the wrapped line's direction,
 * converting it to the context currency when one is set. The symbol switches expose these values
 * to scripts: only monnaie and estRepartie accept writes, the other listed names map to "nil"
 * setters, and unknown names have no selector.
 */
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Model.Accounting;
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Immobilization
{

public sealed class LigneAnalytique : ObjetGOO
{
    /// <summary>
    /// Most members dereference the wrapped line, so it must be set with Ligne_ before they are
    /// read.
    /// </summary>
    private ObjetGOO ligneComptable;
    public bool EstRepartie { get; set; }
    public Section _Section { get; set; }
    public string SectionStr { get; set; }

    public static LigneAnalytiqueClass ligneAnalytiqueClass = new LigneAnalytiqueClass();

    override public CoalaClass ThisClass { get { return ligneAnalytiqueClass; } }

    /// <summary>
    /// Memorise le montant du tracage si la ligne a ete repartie par exemple
    /// </summary>
    public double Montant { get; set; }

    public override ObjetGOO _LigneComptable => ligneComptable;

    public override int Date => ligneComptable.Date;

    public override string Libelle => ligneComptable.Libelle;

    public override string Commentaire => ligneComptable.Commentaire;

    public override string NumeroCompte => ligneComptable.NumeroCompte;

    public override Compte _Compte {
        get =>
            ligneComptable._Compte;

        set { } }

    public override string NumeroDePiece => ligneComptable.NumeroDePiece;

    public override string NumeroJournal => ligneComptable.NumeroJournal;

    public override string Devise => _LigneComptable.Devise;

    /// <summary>
    /// Montant egal a ce qui a ete reparti de la ligne comptable
    /// </summary>
    public override double Mouvement => Montant;

    /// <summary>
    /// Sens egal au sens de la ligne comptable
    /// </summary>
    public override bool Sens => ligneComptable.Sens;

    /// <summary>
    /// Unlike CodeSection and NumeroDeCompte, this needs a section to be set.
    /// </summary>
    public string ChaineSection() => _Section.Code;

    override public void Initialize()
    {
        base.Initialize();
        EstRepartie = false;
    }

    /// <summary>
    /// Retourne la ligne comptable de la ligne analytique
    /// </summary>
    public ObjetGOO _Ligne() => ligneComptable;

    /// <summary>
    /// Initialise la ligne comptable de la ligne analytique
    /// </summary>
    public void Ligne_(ObjetGOO uneLigne)
    {
        ligneComptable = uneLigne;
    }

    /// <summary>
    /// Returns an empty string when no section is set, where NumeroDeCompte returns "?" in the same
    /// case.
    /// </summary>
    public string CodeSection()
    {
        if (_Section == null)
        {
            return string.Empty;
        }

        return _Section.Code;
    }

    /// <summary>
    /// An amount is on the credit side when the wrapped line's Sens is true: a Montant of 50 then
    /// gives Credit 50 and Debit 0, and the reverse when Sens is false.
    /// </summary>
    public double Credit()
    {
        if (ligneComptable.Sens)
        {
            return GetMontantDevise();
        }
        else
        {
            return 0.0;
        }
    }

    public double Debit()
    {
        if (ligneComptable.Sens)
        {
            return 0.0;
        }
        return GetMontantDevise();
    }


    public override bool EstAccedeParPerform() => true;

    /// <summary>
    /// Returns 1 only when the wrapped object is a LigneComptable; any other ObjetGOO, or null,
    /// gives 0.
    /// </summary>
    public int GetEstDirecte()
    {
        if (ligneComptable is LigneComptable)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public int GetEstRepartie()
    {
        if (EstRepartie)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// Any currency other than the euro name, including null, yields the franc symbol.
    /// </summary>
    public string GetMonnaie()
    {
        if (Devise == CoalaCurrency.Euro.Name)
        {
            return CoalaCurrency.Euro.Symbol;
        }
        return CoalaCurrency.Franc.Symbol;
    }

    /// <summary>
    /// Returns Montant unchanged when the context currency is the string "nil"; otherwise it
    /// converts Montant from the line's currency to the context currency.
    /// </summary>
    public double GetMontantDevise()
    {
        if (ContextDevise == "nil")
        {
            return Montant;
        }
        else
        {
            return CoalaDouble.Convertir(Montant, Devise, ContextDevise);
        }
    }


    /// <summary>
    /// Returns null when the wrapped object is absent or is not a LigneComptable.
    /// </summary>
    public LigneComptable GetObjetLigne()
    {
        if ((ligneComptable != null) && (ligneComptable is LigneComptable))
        {
            return (LigneComptable)ligneComptable;
        }
        return null;
    }

    /// <summary>
    /// Named variables map to the line's members; other symbols fall back to the typed value store
    /// chosen by typeCoala.
    /// </summary>
    override public object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date) =>
        symbol switch
        {
            "monnaie" => GetMonnaie(),
            "date" => Date,
            "journal" => NumeroJournal,
            "section" => CodeSection(),
            "compte" => NumeroCompte,
            "libelle" => Libelle,
            "montant" => Montant,
            "montantTotal" => MontantTotal(),
            "estRepartie" => GetEstRepartie(),
            "estDirecte" => GetEstDirecte(),
            "debit" => Debit(),
            "credit" => Credit(),
            "piece" => NumeroDePiece,
            "objetLigne" => GetObjetLigne(),
            _ =>
            SymbolsPoolUtilities.EstTypeLong(typeCoala)
                ? GetValueLongFor_date_(symbol, date)
                : SymbolsPoolUtilities.EstTypeDouble(typeCoala)
                    ? GetValueDoubleFor_date_(symbol, date)
                    : GetValueIdFor_date_(symbol, date)
        };

    /// <summary>
    /// Unknown names return null, whereas Investissement falls back to the generic selectors.
    /// </summary>
    public override string GetSymbolFor_type_(string uneVar, int unType) =>
        uneVar switch
        {
            "monnaie" => "getMonnaie",
            "date" => "date",
            "journal" => "numeroJournal",
            "section" => "codeSection",
            "compte" => "numeroCompte",
            "libelle" => "libelle",
            "montant" => "montant",
            "montantTotal" => "montantTotal",
            "estRepartie" => "getEstRepartie",
            "estDirecte" => "getEstDirecte",
            "debit" => "debit",
            "credit" => "credit",
            "piece" => "numeroDePiece",
            "objetLigne" => "getObjetLigne",
            _ => null
        };

    /// <summary>
    /// Uses the full movement of the wrapped line rather than the distributed Montant, signed by
    /// direction: a movement of 100 gives 100 when Sens is true and -100 when it is false.
    /// </summary>
    public double MontantTotal()
    {
        if (ligneComptable.Sens)
        {
            return ligneComptable.Mouvement;
        }
        else
        {
            return -(ligneComptable.Mouvement);
        }
    }

    /// <summary>
    /// Only 1 sets the flag; 0 or any other value clears it.
    /// </summary>
    public void SetEstRepartie_(int unEntier)
    {
        EstRepartie = unEntier == 1;
    }

    public void SetMonnaie_(string uneChaine)
    {
    }

    /// <summary>
    /// Only monnaie and estRepartie are handled here, and estRepartie needs an int value; other
    /// symbols go to the typed store.
    /// </summary>
    override public void SetPerformedValue(
        string symbol,
        int typeCoala,
        object value,
        int dateInitiale,
        int date,
        bool noFuture,
        bool touch)
    {
        switch (symbol)
        {
            case "monnaie":
                SetMonnaie_((string)value);
                return;

            case "estRepartie":
                SetEstRepartie_((int)value);
                return;
        }

        if (SymbolsPoolUtilities.EstTypeLong(typeCoala))
        {
            SetValueFor_withLong_type_date_noFuture_touch_(
                symbol, (int)value, typeCoala, date, noFuture, touch);
        }
        else if (SymbolsPoolUtilities.EstTypeDouble(typeCoala))
        {
            SetValueFor_withDouble_type_date_noFuture_touch_(
                symbol, (double)value, typeCoala, date, noFuture, touch);
        }
        else
        {
            SetValueFor_withId_type_date_noFuture_touch_(
                symbol, value, typeCoala, date, noFuture, touch);
        }
    }

    /// <summary>
    /// Read-only names return "nil", and names not listed return null.
    /// </summary>
    override public string SetSymbolFor_type_(string uneVar, int unType) =>
        uneVar switch
        {
            "monnaie" => "setMonnaie:",
            "journal" or "libelle" or "montant" or "date" or "compte" or "montantTotal" or "piece" => "nil",
            "estRepartie" => "setEstRepartie:",
            _ => null
        };

    public bool EstOk() => true;

    /// <summary>
    /// Converts Montant from the line's currency to uneDevise, whatever the context currency is.
    /// </summary>
    public double MouvementDevise_(string uneDevise) =>
        CoalaDouble.Convertir(Montant, Devise, uneDevise);

    public bool NeContientQueLaDate() => false;

    /// <summary>
    /// Returns "?" when no section is set, and the section code otherwise.
    /// </summary>
    public string NumeroDeCompte()
    {
        if (_Section == null)
        {
            return "?";
        }
        else
        {
            return _Section.Code;
        }
    }

    public bool _LesEqu(Coala uneAutre)
    {
        LigneAnalytique other = (LigneAnalytique)uneAutre;

        return true;
    }
}
}
