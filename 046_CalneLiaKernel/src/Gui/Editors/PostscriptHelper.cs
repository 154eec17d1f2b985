/*
 * Decides whether a printer driver is PostScript and keeps the user's classification in print.ini
 * files under the base directory's local and global folders. IsPostscript gets the driver path and
 * reads the merged PS and non-PS lists through _GetPilotesPs_. When Shift is held, it asks the
 * user and writes both lists back to the user file with _SetPilotesPs_with_. Otherwise it answers
 * from the lists, then from the declarative non-PS patterns, then from the driver path itself.
 */
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.InteropServices;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Gui.Editors
{
    internal static class PostscriptHelper
    {
        /// <summary>
        /// Get the file print.ini related to current user
        /// </summary>
        /// <returns>CoalaFilename</returns>
        static CoalaFilename _FichierPrintIni()
        {
            CoalaFilename pilotePsUser = new CoalaFilename(PointEntreeCabinet.pointEntreeCabinetClass._RepertoireDeBase())
                .Construct_("local").Construct_("print.ini");
            return pilotePsUser;
        }

        /// <summary>
        /// Get the file print.ini related to All users
        /// </summary>
        /// <returns>CoalaFilename</returns>
        static CoalaFilename _FichierPrintIniGlobal()
        {
            CoalaFilename pilotePsGlobal = new CoalaFilename(PointEntreeCabinet.pointEntreeCabinetClass._RepertoireDeBase())
                .Construct_("global").Construct_("print.ini");
            return pilotePsGlobal;
        }

        /// <summary>
        /// Returns the drivers listed under the PS key when _bool is true, otherwise under NONPS,
        /// stored as ';'-separated values in the Pilotes section. The user's list comes first.
        /// Global entries are appended only when absent and not listed under the opposite key in
        /// the user's file. Example: user PS "A;B", user NONPS "C" and global PS "B;C;D" give A, B,
        /// D.
        /// </summary>
        static CoalaCollection _GetPilotesPs_(bool _bool)
        {
            CoalaCollection _lst = new CoalaCollection();
            CoalaFilename pilotePsUser = _FichierPrintIni();

            // Ajoute les pilotes PS de l'utilisateur
            string _key = _bool ? "PS" : "NONPS";
            CoalaReadStream _rs = CoalaString.ReadStreamOn(pilotePsUser.ReadKey_section_default_(_key, "Pilotes", ""));
            while (!_rs.AtEnd()) { _lst.Add(_rs.UpTo_(';')); }

            CoalaFilename pilotePsGlobal = _FichierPrintIniGlobal();
            if (pilotePsGlobal.Exists())
            {
                // Ajoute les pilotes PS global
                CoalaCollection _lstAntagoniste = new CoalaCollection();
                _key = !_bool ? "PS" : "NONPS";
                // Reads the user's file, not the global one, so a driver the user has classed the
                // other way is kept out of the merged list.
                _rs = CoalaString.ReadStreamOn(pilotePsUser.ReadKey_section_default_(_key, "Pilotes", ""));
                while (!_rs.AtEnd()) { _lstAntagoniste.Add(_rs.UpTo_(';')); }

                _key = _bool ? "PS" : "NONPS";
                _rs = CoalaString.ReadStreamOn(pilotePsGlobal.ReadKey_section_default_(_key, "Pilotes", ""));
                while (!_rs.AtEnd())
                {
                    var _pilotePS = _rs.UpTo_(';');
                    if (!_lstAntagoniste.Includes_eq_(_pilotePS, "="))
                        _lst.AddIfAbsent_eq_(_pilotePS, "=");
                }
            }

            return _lst;
        }

        /// <summary>
        /// Writes only to the user's file; the list is joined with ';', so [A, B] is stored as
        /// "A;B" under PS or NONPS depending on _bool.
        /// </summary>
        static void _SetPilotesPs_with_(bool _bool, CoalaCollection lst)
        {
            CoalaFilename pilotePsUser = _FichierPrintIni();

            CoalaWriteStream _ws = CoalaString.WriteStreamOn("");
            var _first = true;
            foreach (string _str in lst)
            {
                if (_first) { _first = false; }
                else { _ws.NextPut_(';'); }
                _ws.NextPutAll_(_str);
            }

            string _key = _bool ? "PS" : "NONPS";
            pilotePsUser.WriteKey_section_value_(_key, "Pilotes", _ws.Contents());
        }

        internal static bool IsPostscript(string device)
        {
            string _path = RawPrinterHelper.GetDriverPath(device);

            // The driver path is shown only when the current site's database has DisplayMessages
            // set.
            if (SiteCoala.siteCoalaClass._LeSite() != null
                && SiteCoala.siteCoalaClass._LeSite().Database != null
                && SiteCoala.siteCoalaClass._LeSite().Database.DisplayMessages)
            {
                GlobalContext.Cr();
                EditeurGlobalContext._Show("DRIVER=" + _path);
            }

            string _pilote = CoalaString.BoutDeCheminEnTirant_(_path, 0);
            // Both lists are loaded up front because the answer may come from either, and the
            // Shift branch updates and saves both.
            CoalaCollection _re_lstPS = _GetPilotesPs_(true);
            CoalaCollection _re_lstNON = _GetPilotesPs_(false);

            // Si la touche Majuscule est enfoncée
            if (WManager.Default.ShiftDown())
            {
                // Holding Shift forces a prompt even for a driver that is already classified. The
                // answer moves the driver into one list, removes it from the other and saves both,
                // so later calls without Shift reuse it.
                bool _bool = CoalaCommonDialog.ChoiceYesNo_("Le pilote d'imprimante choisi est-il Postscript (" + _pilote + ") ?", null, true);

                // Ajoute le pilote commme PS
                if (_bool)
                {
                    _re_lstPS.AddIfAbsent_eq_(_pilote, "=");
                    _re_lstNON.RemoveIfPresent_eq_(_pilote, "=");
                }
                // Ajoute le pilote comme NON PS
                else
                {
                    _re_lstNON.AddIfAbsent_eq_(_pilote, "=");
                    _re_lstPS.RemoveIfPresent_eq_(_pilote, "=");
                }

                _SetPilotesPs_with_(true, _re_lstPS);
                _SetPilotesPs_with_(false, _re_lstNON);

                return _bool;
            }
            else
            {
                // Si le pilote fait IS référence dans la liste des pilotes PS
                if (_re_lstPS.Includes_(_pilote)) return true;

                // Si le pilote fait IS référence dans la liste des pilotes NON PS
                if (_re_lstNON.Includes_(_pilote)) return false;

                // Se référer aux Rubriques déclaratives
                foreach (var _str in ConfigurerCoalaClass._NonPS())
                {
                    // A path matching any declarative non-PS entry is reported as not PostScript
                    // before the generic test below is tried.
                    if (CoalaString.Match("*" + _str + "*", _path))
                        return false;
                }

                // Last resort: the driver counts as PostScript when its path matches the "*ps*"
                // pattern.
                return CoalaString.Match("*ps*", _path);
            }
        }
    }
}
