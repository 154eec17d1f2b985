/*
 * Holds one mail message (sujet, corps, emetteur, recepteurs, fichiers, date, heure, session,
 * identifiant) and exposes it to scripts. Script reads and writes go through GetPerformedValue and
 * SetPerformedValue, keyed by the variables that MailClass declares once and caches.
 * GetSymbolFor_type_ and SetSymbolFor_type_ give the matching selector names. Reading the variable
 * envoyer calls Envoyer, which passes the first recipient, the subject, the body and the first
 * file to MapiMailMessage. Unlike LigneSaisieTemps, the setters here do not call Touch.
 */
using System;
using System.Windows.Forms;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using CalneLia.Kernel.Model.Dossier;
using System.Net.Mail;
using System.IO;

namespace CalneLia.Kernel.Model.Site
{
// Mail

public sealed class Mail : ObjetLangageGOO
{
    //instance variable names
    private int date;
    private int session;

    // instanceVariables
    public bool AEteSupprimeDuServeur { get; set; }
    public string Corps { get; set; }
    public override int Date
    {
        get { return date; }
        set { date = value; }
    }
    public string Emetteur { get; set; }
    public CoalaCollection Fichiers { get; private set; }
    public string Heure { get; set; }
    public string Identifiant { get; set; }
    public CoalaCollection Recepteurs
    {
        get; private set;
    }

    public int Session
    {
        get { return session; }
        set { session = value; }
    }

    public string Sujet { get; set; }
    /// <summary>
    /// Always returns 1, whether or not the send succeeded. Any exception is shown in a MessageBox
    /// with its stack trace instead of being rethrown.
    /// </summary>
    public object Envoyer()
    {
        using (SmtpClient SmtpServer = new SmtpClient())
        {
            try
            {

                SiteCoala.siteCoalaClass._CollaborateurConnecte();
                // Only element 0 of Recepteurs and element 0 of Fichiers are used, and the file
                // path is wrapped in a FileInfo.
                MapiMailMessage.SendMailWithMapiMailMessage((string)Recepteurs[0], Sujet, Corps, new FileInfo((String)Fichiers[0]));
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message + " - " + ex.StackTrace);
            }
        }

        return 1;
    }
    public override bool EstAccedeParPerform()
    {
        return true;
    }

    public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date)
    {
        switch (symbol)
        {
            case "sujet":
                return Sujet;

            case "corps":
                return Corps;

            case "recepteurs":
                return Recepteurs;

            case "fichiers":
                return Fichiers;

            case "envoyer":
                // Reading envoyer has a side effect: it sends the mail and yields 1.
                return Envoyer();

            case "emetteur":
                return Emetteur;

            case "date":
                return Date;

            case "heure":
                return Heure;

            case "aEteSupprimeDuServeur":
                return AEteSupprimeDuServeur;

            default:
                {
                    // Unmatched names use explicit type code lists rather than
                    // SymbolsPoolUtilities. Five codes route to long storage, five others to
                    // double storage, and any other code to object storage.
                    if (typeCoala == -30005 || typeCoala == -30008 || typeCoala == -30022 || typeCoala == -30032 || typeCoala == -30033)
                        return GetValueLongFor_date_(symbol, date);
                    if (typeCoala == -30021 || typeCoala == -30006 || typeCoala == -30023 || typeCoala == -30024 || typeCoala == -30025)
                        return GetValueDoubleFor_date_(symbol, date);
                    return GetValueIdFor_date_(symbol, date);
                }
        }
    }

    public override string GetSymbolFor_type_(string uneVar, int unType)
    {

        if (uneVar == "sujet")
            return "sujet";
        if (uneVar == "corps")
            return "corps";
        if (uneVar == "recepteurs")
            return "recepteurs";
        if (uneVar == "fichiers")
            return "fichiers";
        if (uneVar == "envoyer")
            return "envoyer";
        if (uneVar == "emetteur")
            return "emetteur";
        if (uneVar == "date")
            return "date";
        if (uneVar == "heure")
            return "heure";
        if (uneVar == "aEteSupprimeDuServeur")
            return "aEteSupprimeDuServeur";
        String a = null;
        // The fallback tests double types before long types.
        if (SymbolsPoolUtilities.EstTypeDouble(unType))
            a = "getValueDoubleFor:date:";
        else if (SymbolsPoolUtilities.EstTypeLong(unType))
            a = "getValueLongFor:date:";
        else
            a = "getValueIdFor:date:";
        return a;
    }

    public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch)
    {
        // recepteurs, fichiers, envoyer and identifiant have no case here. An assignment to them
        // reaches the generic storage and changes neither the properties nor the send.
        switch (symbol)
        {
            case "sujet":
                Sujet = (string)value;
                return;

            case "corps":
                Corps = (string)value;
                return;

            case "emetteur":
                Emetteur = (string)value;
                return;

            case "date":
                Date = (int)value;
                return;

            case "heure":
                Heure = (string)value;
                return;

            case "aEteSupprimeDuServeur":
                // The script supplies an int: only 1 gives true, and any other value gives false.
                AEteSupprimeDuServeur = (int)value == 1;
                return;
        }
        // These code lists repeat the ones in GetPerformedValue, so a change to one set must be
        // made to the other.
        if (typeCoala == -30005 || typeCoala == -30008 || typeCoala == -30022 || typeCoala == -30032 || typeCoala == -30033)
            SetValueFor_withLong_type_date_noFuture_touch_(symbol, (int)value, typeCoala, date, noFuture, touch);
        else if (typeCoala == -30021 || typeCoala == -30006 || typeCoala == -30023 || typeCoala == -30024 || typeCoala == -30025)
            SetValueFor_withDouble_type_date_noFuture_touch_(symbol, (double)value, typeCoala, date, noFuture, touch);
        else
            SetValueFor_withId_type_date_noFuture_touch_(symbol, value, typeCoala, date, noFuture, touch);
    }

    public override string SetSymbolFor_type_(string uneVar, int unType)
    {
        if (uneVar == "sujet")
            return "sujet:";
        if (uneVar == "corps")
            return "corps:";
        // yourself returns the receiver, so an assignment to recepteurs, fichiers or envoyer
        // stores nothing. aEteSupprimeDuServeur and identifiant fall through to the generic
        // setters.
        if (uneVar == "recepteurs")
            return "yourself";
        if (uneVar == "fichiers")
            return "yourself";
        if (uneVar == "envoyer")
            return "yourself";
        if (uneVar == "emetteur")
            return "emetteur:";
        if (uneVar == "date")
            return "date:";
        if (uneVar == "heure")
            return "heure:";
        String a = null;
        if (SymbolsPoolUtilities.EstTypeDouble(unType))
            a = "setValueFor:withDouble:type:date:noFuture:touch:";
        else if (SymbolsPoolUtilities.EstTypeLong(unType))
            a = "setValueFor:withLong:type:date:noFuture:touch:";
        else
            a = "setValueFor:withId:type:date:noFuture:touch:";
        return a;
    }

    /// <summary>
    /// One class object is shared by every Mail and returned by ThisClass.
    /// </summary>
    public static MailClass mailClass = new MailClass();

    /// <summary>
    /// Takes the time part of a string made of a date, a space and a time. A string shorter than 16
    /// characters leaves Heure unchanged; otherwise the first 11 characters are skipped and the
    /// rest is kept. For example, "aaaa/mm/jj 00:00" has 16 characters, its first 11 are
    /// "aaaa/mm/jj " and Heure becomes "00:00".
    /// </summary>
    public void HeureChaine_(string uneChaine)
    {
        CoalaReadStream rs = CoalaString.ReadStreamOn(uneChaine);
        if (rs.Size() < 16)
            return;
        for (int i = 1; i <= 11; i++)
            rs.Next();
        Heure = rs.UpToEnd();
    }

    public override void Initialize()
    {
        base.Initialize();
        Sujet = "";
        Corps = "";
        Emetteur = "";
        // The collections are created only here, so a Mail from MailClass.NewInstance has null
        // Recepteurs and Fichiers until Initialize runs.
        Recepteurs = new CoalaCollection();
        Fichiers = new CoalaCollection();
        date = CoalaDateTime.Aujourdhui();
        // The placeholder date part only fills the first 11 characters, so Heure starts as 00:00.
        HeureChaine_("aaaa/mm/jj 00:00");
        session = 0;
        AEteSupprimeDuServeur = false;
        Identifiant = "";
    }

    public override CoalaClass ThisClass
    {
        get
        {
            return mailClass;
        }
    }
} /* End of class Mail */

// MailClass

public sealed class MailClass : ObjetLangageGOOClass
{

    public override string _NomClasseCoala()
    {
        return "Mail";
    }

    public override Tiroir _Variables()
    {
        // The specific variables come first, followed by the inherited ones.
        return _VariablesSpecifiques().ConcatenerAvec_(base._Variables());
    }

    /// <summary>
    /// Index 1 of this collection holds the Tiroir once it has been built.
    /// </summary>
    private static readonly CoalaCollection Litteral__VariablesSpecifiques_1 = new CoalaCollection() { null };
    /// <summary>
    /// The Tiroir named mail is created and filled on the first call only. Each later call returns
    /// that same object, so a change made to it is seen by every caller.
    /// </summary>
    public override Tiroir _VariablesSpecifiques()
    {
        CoalaCollection col = Litteral__VariablesSpecifiques_1;
        Tiroir t;
        if (col.At_(1) == null)
        {
            col.At_put_(1, t = Tiroir.tiroirClass._Nom_dans_("mail", null));
            VariableChaine.variableChaineClass._Nom_dans_("sujet", t);
            VariableChaine.variableChaineClass._Nom_dans_("corps", t);
            VariableListe.variableListeClass._Nom_dans_("recepteurs", t);
            VariableListe.variableListeClass._Nom_dans_("fichiers", t);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("envoyer", t);
            VariableChaine.variableChaineClass._Nom_dans_("emetteur", t);
            VariableDate.variableDateClass._Nom_dans_("date", t);
            VariableChaine.variableChaineClass._Nom_dans_("heure", t);
            VariableBooleenne.variableBooleenneClass._Nom_dans_("aEteSupprimeDuServeur", t);
            VariableChaine.variableChaineClass._Nom_dans_("identifiant", t);
            t.DevientNonHistorique();
        }
        t = (Tiroir)col.At_(1);
        return t;
    }

    public override object NewInstance()
    {
        // Returns a bare Mail, because Initialize is not called here.
        return new Mail();
    }
} /* End of class MailClass */
}
