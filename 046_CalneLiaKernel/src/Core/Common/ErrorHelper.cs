/*
 * Appends diagnostic records to log files: server errors, serious errors and exceptions are each
 * stamped with a date, a time and context taken from GlobalContext and EnvironementHelper. Serious
 * errors and exceptions are written first to a log in the temp directory and then, when a site
 * directory is configured, to a second log in the site directory. A per-machine file of
 * misconfigured clients is rewritten instead of appended, so that each machine keeps a single
 * line. The append paths open the stream with mode 3 and call SetToEnd before writing.
 */
using System;
using System.Windows.Forms;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.IO;

namespace CalneLia.Kernel.Core.Common;

public static class ErrorHelper
{
    /// <summary>
    /// Le stream d'erreur
    /// </summary>
    public static CoalaWriteStream Erreur = new CoalaWriteStream();

    /// <summary>
    /// Signale une erreur serveur si il y en a une
    /// </summary>
    /// <param name="aString">Le message d'erreur</param>
    public static void SignalerErreurServeur(string aString)
    {
        // A null or empty message writes nothing and opens no file.
        if (string.IsNullOrEmpty(aString))
            return;
        // Goes to serveur.log in the site directory; SetToEnd places the new entry after any
        // existing content, so earlier entries are kept.
        var fic = new CoalaExternalStream(
	        ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "/serveur.log", 3);
        fic.SetToEnd();
        // Header layout: date, the time in brackets, the optional collaborator name, then "
        // version du " and the OpkDate text; the message follows on its own tab-indented line.
        CoalaDateTime.PrintJourMoisAn(DateHelper.Aujourdhui(), fic);
        fic.NextPutAll_(" [");
        CoalaDateTime.PrintHeureMinuteSeconde(DateHelper.SecondesDuJour(), fic);
        fic.NextPutAll_("] ");
        // Without a collaborator name nothing is written between "] " and " version du ".
        if (GlobalContext.CollaboreurName != null)
            fic.NextPutAll_(GlobalContext.CollaboreurName);
        fic.NextPutAll_(" version du ");
        fic.NextPutAll_(EnvironementHelper.OpkDate());
        fic.Cr();
        fic.Tab();
        fic.NextPutAll_(aString);
        fic.Cr();
        fic.Close();
    }

    /// <summary>
    /// Signale une erreur grave si il y en a une
    /// </summary>
    /// <param name="aString">Le message d'erreur</param>
    public static void SignalerErreurGrave(string aString)
    {
        // The whole body sits in a try with an empty catch, so a failure while building paths or
        // writing is swallowed and the caller never sees it.
        try {
            if (null == aString || string.Empty.CompareTo(aString) == 0 )
                return;

            var fileName = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._GetTemp() + "\\erreurs.log");
            fileName.MakeFathers();
            // The temp record is one tab-separated line: date, time, optional collaborator, user
            // name, machine name, OS name, OpkDate, message. If the stream is not writable this
            // copy is skipped, but the site copy is still attempted.
            using (var fic = new CoalaExternalStream(fileName.AsString(), 3))
                if (fic.IsWritable())
                {
                    fic.SetToEnd();
                    CoalaDateTime.PrintJourMoisAn(DateHelper.Aujourdhui(), fic);
                    fic.Tab();
                    CoalaDateTime.PrintHeureMinuteSeconde(DateHelper.SecondesDuJour(), fic);
                    fic.Tab();
                    if (GlobalContext.CollaboreurName != null)
                    {
                        fic.NextPutAll_(GlobalContext.CollaboreurName);
                        fic.Tab();
                    }
                    fic.NextPutAll_(Environment.UserName);
                    fic.Tab();
                    fic.NextPutAll_(Environment.MachineName);
                    fic.Tab();
                    fic.NextPutAll_(EnvironementHelper.GetOsName());
                    fic.Tab();
                    fic.NextPutAll_(EnvironementHelper.OpkDate());
                    fic.Tab();
                    fic.NextPutAll_(aString);
                    fic.Cr();
                    fic.Close();
                }

            // The site copy is skipped when no site directory is configured, and also when the
            // message itself ends with "erreurs.log".
            if (ConfigurerCoala.configurerCoalaClass._RepertoireSite() == null || aString.EndsWith("erreurs.log") )
                return;
            {
                // Same field layout as the temp copy; an unwritable stream ends the method here.
                using (var fic = new CoalaExternalStream(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "/erreurs.log", 3))
                {
                    if (!fic.IsWritable())
                        return;

                    fic.SetToEnd();
                    CoalaDateTime.PrintJourMoisAn(DateHelper.Aujourdhui(), fic);
                    fic.Tab();
                    CoalaDateTime.PrintHeureMinuteSeconde(DateHelper.SecondesDuJour(), fic);
                    fic.Tab();
                    if (GlobalContext.CollaboreurName != null)
                    {
                        fic.NextPutAll_(GlobalContext.CollaboreurName);
                        fic.Tab();
                    }
                    fic.NextPutAll_(Environment.UserName);
                    fic.Tab();
                    fic.NextPutAll_(Environment.MachineName);
                    fic.Tab();
                    fic.NextPutAll_(EnvironementHelper.GetOsName());
                    fic.Tab();
                    fic.NextPutAll_(EnvironementHelper.OpkDate());
                    fic.Tab();
                    fic.NextPutAll_(aString);
                    fic.Cr();
                    fic.Close();
                }
            }
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Signale une erreur client pour les configurations
    /// </summary>
    /// <param name="aString"></param>
    public static void SignalerClientMalConfigure(string aString)
    {
        // Errors are swallowed here as well, so a failed read or write loses the entry silently.
        try {
            if (null == aString || string.Empty.CompareTo(aString) == 0 )
                return;

            // configClients.log sits under the site directory's local folder and holds lines of
            // the form machine name, tab, message.
            var fileName = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "\\local\\configClients.log");
            fileName.MakeFathers();
            var newContent = string.Empty;
            // Existing lines are read up to each Cr, and any line containing this machine's name
            // is dropped. Example: on machine PC1 with lines "PC1 old" and "PC2 x", only "PC2 x"
            // is kept and "PC1 <new message>" is then appended, so the file holds one entry per
            // machine.
            using (var readFile = new CoalaReadStream(fileName.ContentsOfEntireFile()))
                while (!readFile.AtEnd())
                {
                    var machine = readFile.UpTo_(CoalaCharacter.Cr);
                    if (!machine.Contains(Environment.MachineName))
                        newContent = newContent + machine + Environment.NewLine;
                }

            // This stream is opened with mode 2 and Reset is called before writing, so the
            // filtered content plus the new line rewrite the file from its start.
            using (var fic = new CoalaExternalStream(fileName.AsString(), 2))
                if (fic.IsWritable())
                {
                    fic.Reset();
                    fic.NextPutAll_(newContent);
                    fic.NextPutAll_(Environment.MachineName);
                    fic.Tab();
                    fic.NextPutAll_(aString);
                    fic.Cr();
                }
        }
        catch (Exception) {
        }
    }

    /// <summary>
    /// Logs only the innermost exception: if A wraps B and B wraps C, the method recurses twice and
    /// records C's message and stack trace, while A and B are not written.
    /// </summary>
    public static void SignalerException(Exception ex, bool catched)
    {
        if (null == ex)
            return;
        if (ex.InnerException != null)
        {
            SignalerException(ex.InnerException, catched);
            return;
        }

        // Temp record: "[date - time]", then tab-separated fields (two fixed literals, the caught
        // flag, collaborator, current section name, current editor title), followed by the message
        // and the stack trace on lines of their own.
        var filename = new CoalaFilename(ConfigurerCoala.configurerCoalaClass._GetTemp() + "\\exceptions.log");
        filename.MakeFathers();
        var fic = new CoalaExternalStream(filename.AsString(), 3);
        if (fic != null)
        {
            fic.SetToEnd();
            fic.NextPutAll_("[");
            CoalaDateTime.PrintJourMoisAn(DateHelper.Aujourdhui(), fic);
            fic.NextPutAll_(" - ");
            CoalaDateTime.PrintHeureMinuteSeconde(DateHelper.SecondesDuJour(), fic);
            fic.NextPutAll_("]");
            fic.Tab();
            // These two fields are fixed string literals, written the same way in every record.
            fic.NextPutAll_("5416");
            fic.Tab();
            fic.NextPutAll_("2009-09-07 15:43:03");
            fic.Tab();
            // The catched flag is written as "1" when true and "0" when false.
            fic.NextPutAll_(catched ? "1" : "0");
            fic.Tab();
            // A missing context value still gets its tab, so the columns stay aligned across
            // records.
            if (GlobalContext.CollaboreurName != null)
                fic.NextPutAll_(GlobalContext.CollaboreurName);
            fic.Tab();
            if (GlobalContext.NomRubriqueCourante != null)
                fic.NextPutAll_(GlobalContext.NomRubriqueCourante);
            fic.Tab();
            if (GlobalContext.TitreEditeurCourant != null)
                fic.NextPutAll_(GlobalContext.TitreEditeurCourant);
            fic.Cr();
            if (ex.Message != null)
                fic.NextPutAll_(ex.Message);
            fic.Cr();
            if (ex.StackTrace != null)
                fic.NextPutAll_(ex.StackTrace);
            fic.Cr();
            fic.Close();
        }

        // The site copy is written only when a site directory is configured.
        if (ConfigurerCoala.configurerCoalaClass._RepertoireSite() == null)
            return;

        // The site copy adds LastFunctionCalled between the section name and the editor title, so
        // it has one more tab-separated column than the temp copy.
        fic = new CoalaExternalStream(ConfigurerCoala.configurerCoalaClass._RepertoireSite() + "/exceptions.log", 3);
        fic.SetToEnd();
        fic.NextPutAll_("[");
        CoalaDateTime.PrintJourMoisAn(DateHelper.Aujourdhui(), fic);
        fic.NextPutAll_(" - ");
        CoalaDateTime.PrintHeureMinuteSeconde(DateHelper.SecondesDuJour(), fic);
        fic.NextPutAll_("]");
        fic.Tab();
        fic.NextPutAll_("5416");
        fic.Tab();
        fic.NextPutAll_("2009-09-07 15:43:03");
        fic.Tab();
        fic.NextPutAll_(catched ? "1" : "0");
        fic.Tab();
        if (GlobalContext.CollaboreurName != null)
            fic.NextPutAll_(GlobalContext.CollaboreurName);
        fic.Tab();
        if (GlobalContext.NomRubriqueCourante != null)
            fic.NextPutAll_(GlobalContext.NomRubriqueCourante);
        fic.Tab();
        if (GlobalContext.LastFunctionCalled != null)
            fic.NextPutAll_(GlobalContext.LastFunctionCalled);
        fic.Tab();
        if (GlobalContext.TitreEditeurCourant != null)
            fic.NextPutAll_(GlobalContext.TitreEditeurCourant);
        fic.Cr();
        if (ex.Message != null)
            fic.NextPutAll_(ex.Message);
        fic.Cr();
        if (ex.StackTrace != null)
            fic.NextPutAll_(ex.StackTrace);
        fic.Cr();
        fic.Close();
    }

    private static void Log(string message, string method, LogEntryType type)
    {
    }

    public static void LogInformation(string message, string method)
    {
        Log(message, method, LogEntryType.Information);
    }

    public static void LogWarning(string message, string method)
    {
        Log(message, method, LogEntryType.Warning);
    }

    public static void LogError(string message, string method)
    {
        Log(message, method, LogEntryType.Error);
    }
}
