/*
 * Edits a scanned document through the WTwainPanel widget. A document is either a single image
 * named after it plus ".jpg", or a ".feu" directory whose pages are numbered ".jpg" files.
 * ChargerPiece_ fixes the document, the first page and whether it is multi-page; NomPiece turns
 * that state into the current image path used by painting, saving and printing. Page changes set
 * PieceLue back to false and invalidate the panel, so the next paint reads the new page once.
 * Acquiring marks the panel changed, and each page change first offers to save, stopping when
 * refused.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Gui.Dialog;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Gui.Editors
{
    public sealed class ScannerEditeur : EditeurGOO
    {
        /// <summary>
        /// Fixed menu data built once in the static constructor: labels, selector names and help
        /// texts handed to the menu builders below. The GetMenu_1 and MenuFichier_1 number lists
        /// are passed through unchanged.
        /// </summary>
        readonly static CoalaCollection Litteral_GetMenu_1;

        readonly static CoalaCollection Litteral_GetMenu_2;

        readonly static CoalaCollection Litteral_McMenu_1;

        readonly static CoalaCollection Litteral_McMenu_2;

        readonly static CoalaCollection Litteral_McMenu_3;

        readonly static CoalaCollection Litteral_McMenu_4;

        readonly static CoalaCollection Litteral_MenuFichier_1;

        readonly static CoalaCollection Litteral_MenuFichier_2;

        readonly static CoalaCollection Litteral_MenuFichier_3;

        #region Variables
        public static ScannerEditeurClass scannerEditeurClass = new ScannerEditeurClass();
        #endregion

        #region Propriétés
        /// <summary>
        /// Mode d'utilisation du scanner (pieceLue ou pieceAttendue)
        /// </summary>
        public string Mode { get; set; }

        /// <summary>
        /// True when the document's ".feu" path is a directory. It is set only by ChargerPiece_ and
        /// chooses the page path, the title suffix and which page menus are offered.
        /// </summary>
        public bool Multi { get; private set; }

        /// <summary>
        /// Document path without extension; image and page-directory paths are built by appending
        /// ".jpg" or ".feu" to it.
        /// </summary>
        public string _Piece { get; set; }

        /// <summary>
        /// pieceLue
        /// </summary>
        public bool PieceLue { get; set; }

        /// <summary>
        /// Current page number, starting at 1; in multi-page mode it names the file "&lt;n&gt;.jpg"
        /// inside the ".feu" directory.
        /// </summary>
        int pageCourante;

        WTwainPanel widget;
        #endregion

        static ScannerEditeur()
        {
            Litteral_GetMenu_1 = new CoalaCollection();
            Litteral_GetMenu_1.Add(1);
            Litteral_GetMenu_1.Add(3);
            Litteral_GetMenu_2 = new CoalaCollection();
            Litteral_GetMenu_2.Add("selectSource");
            Litteral_GetMenu_2.Add("acquerir");
            Litteral_GetMenu_2.Add("sauvegarder");
            Litteral_GetMenu_2.Add("pageSuivante");
            Litteral_GetMenu_2.Add("pagePrecedente");
            Litteral_McMenu_1 = new CoalaCollection();
            Litteral_McMenu_1.Add("Fichier");
            Litteral_McMenu_1.Add("Pages");
            Litteral_McMenu_1.Add("Aide");
            Litteral_McMenu_2 = new CoalaCollection();
            Litteral_McMenu_2.Add("menuFichier");
            Litteral_McMenu_2.Add("menuPages");
            Litteral_McMenu_2.Add("menuHelp");
            Litteral_McMenu_3 = new CoalaCollection();
            Litteral_McMenu_3.Add("Fichier");
            Litteral_McMenu_3.Add("Aide");
            Litteral_McMenu_4 = new CoalaCollection();
            Litteral_McMenu_4.Add("menuFichier");
            Litteral_McMenu_4.Add("menuHelp");
            Litteral_MenuFichier_1 = new CoalaCollection();
            Litteral_MenuFichier_1.Add(2);
            Litteral_MenuFichier_1.Add(4);
            Litteral_MenuFichier_2 = new CoalaCollection();
            Litteral_MenuFichier_2.Add("selectSource");
            Litteral_MenuFichier_2.Add("acquerir");
            Litteral_MenuFichier_2.Add("sauvegarder");
            Litteral_MenuFichier_2.Add("imprimer");
            Litteral_MenuFichier_2.Add("menuFileQuit");
            Litteral_MenuFichier_2.Add("quitterSansSauver");
            Litteral_MenuFichier_3 = new CoalaCollection();
            Litteral_MenuFichier_3.Add("Sélectionner source");
            Litteral_MenuFichier_3.Add("Acquérir");
            Litteral_MenuFichier_3.Add("Enregistre le document numérisé");
            Litteral_MenuFichier_3.Add("Imprime le contenu de la fenêtre");
            Litteral_MenuFichier_3.Add("Ferme la fenêtre et effectue une sauvegarde");
            Litteral_MenuFichier_3.Add("Quitte l'application en ignorant les dernières modifications");
        }

        public override CoalaClass ThisClass
        {
            get
            {
                return scannerEditeurClass;
            }
        }

        /// <summary>
        /// Context menu of the panel. Item indices count from 1, so 4 and 5 are the two page items,
        /// disabled for a single-page document.
        /// </summary>
        public override WContextMenu GetMenu()
        {
            string _str = "Sélectionner source...\\Acquérir...\\Sauvegarder...\\Page suivante\\Page précédente".WithCRs();
            CoalaCollection _litL = Litteral_GetMenu_1;
            CoalaCollection _litT = Litteral_GetMenu_2;

            CoalaCollection _lb = CoalaCollection.NewWithAll(5, true);
            WContextMenu _cm = WContextMenu.CreateContextMenu(_str, _litL, _litT);
            _cm.DisableMenuItem(4 /*Page suivante*/ , !Multi);
            _cm.DisableMenuItem(5 /*Page précédente*/ , !Multi);

            return _cm;
        }

        /// <summary>
        /// The Pages menu is offered only for a multi-page document; otherwise just Fichier and
        /// Aide appear.
        /// </summary>
        public override CoalaAssociation McMenu()
        {
            CoalaCollection _litL, _litT;
            if (Multi)
            {
                _litL = Litteral_McMenu_1;
                _litT = Litteral_McMenu_2;
            }
            else
            {
                _litL = Litteral_McMenu_3;
                _litT = Litteral_McMenu_4;
            }
            return MakeAssociation_value_(_litL, _litT);
        }

        /// <summary>
        /// Six labels, six selector names and six help texts are passed together to build the File
        /// menu.
        /// </summary>
        public override WMenuBarItem MenuFichier()
        {
            string _str = "Sélectionner source...\\Acquérir...\\Enregistrer\\Imprimer...\\Fermer\\Fermer sans sauver".WithCRs();
            CoalaCollection _litL = Litteral_MenuFichier_1;
            CoalaCollection _litT = Litteral_MenuFichier_2;
            CoalaCollection _hl = Litteral_MenuFichier_3;

            return WMenuBarItem.CreateMenuItem(_str, _litL, _litT, _hl);
        }

        /// <summary>
        /// Builds one menu item per entry of the ".feu" directory, sorted by name, all tagged with
        /// the "page:" selector. The item at position pageCourante is checked when that position
        /// exists.
        /// </summary>
        public WMenuBarItem MenuPages()
        {
            var _ws = CoalaString.WriteStreamOn("");
            var _bootFirst = true;
            var _lb = new CoalaCollection();

            var fichier = new CoalaFilename(_Piece + ".feu");

            foreach (var _str in fichier.DirectoryContents().OrderBy(s => s))
            {
                if (_bootFirst)
                {
                    _bootFirst = false;
                }
                else
                {
                    _ws.Cr();
                }

                _ws.NextPutAll_(_str);
                _lb.Add("page:");
            }

            var _wm = WMenuBarItem.CreateMenuItem(_ws.Contents(), _lb);

            if (pageCourante <= _lb.Count)
            {
                _wm.CheckMenuItem(pageCourante, true);
            }

            return _wm;
        }

        /// <summary>
        /// Only records state; nothing is read from disk until the panel paints. Example: "X" with
        /// a directory "X.feu" becomes multi-page at page 1.
        /// </summary>
        public void ChargerPiece_(string unePiece)
        {
            Mode = "consultation";
            _Piece = unePiece;
            pageCourante = 1;
            var fichier = new CoalaFilename(_Piece + ".feu");
            Multi = fichier.IsDirectory();
        }

        public override void InitSubViews()
        {
            base.InitSubViews();

            // Cleared so the first paint of the new panel loads the current page.
            PieceLue = false;

            widget = new WTwainPanel(Window)
            {
                Dock = DockStyle.Fill,
            };

            widget.Select();
            widget.Focus();
            // ComputeMenu is evaluated once here, so the panel's context menu reflects Multi as it
            // stands at this point.
            widget.ContextMenuStrip = ComputeMenu();
            // Each paint calls OnPaintWidget, which reads the image only while PieceLue is false.
            widget.Paint += (a, b) => { OnPaintWidget(); };
        }

        /// <summary>
        /// Example: page 2 of a multi-page document gives "Document scannérisé :  ", then the
        /// path's tail, then "  Page #2".
        /// </summary>
        public override void NomFenetreSur_(CoalaWriteStream ws)
        {
            ws.NextPutAll_("Document scannérisé :  ");
            ws.NextPutAll_(new CoalaFilename(_Piece).Tail());

            if (Multi)
            {
                ws.NextPutAll_("  Page #" + pageCourante);
            }
        }

        public override object ObjetEdite()
        {
            // Le mode du ToolBar est lié au nom de l'objet ObjetEdite.
            return "ScannerView";
        }

        /// <summary>
        /// PieceLue is set even when no name is obtained, so each page is read at most once until a
        /// page change clears the flag.
        /// </summary>
        public void OnPaintWidget()
        {
            if (!PieceLue)
            {
                var nomPiece = NomPiece();
                if (nomPiece != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    widget.ReadFile(nomPiece);
                    Cursor.Current = Cursors.Default;
                }
                PieceLue = true;
            }
        }

        public override Point TopViewSize()
        {
            return new Point(300, 400);
        }

        /// <summary>
        /// Prints the current page's image scaled into the page margins with its aspect ratio kept,
        /// after the user confirms the print dialog. Nothing happens when no file matches.
        /// </summary>
        public override void Imprimer()
        {
            var document = new PrintDocument();
            var piece = NomPiece();
            // Assumes the path contains a backslash; the directory part is searched for the file
            // of the current page.
            var separateur = piece.LastIndexOf("\\");
            var repertoire = piece.Substring(0, separateur);
            var nom = piece.Substring(separateur + 1);
            // The file name is used as a search pattern, and the first match is the one printed.
            FileInfo[] fichiers = new DirectoryInfo(repertoire).GetFiles(nom);

            if (fichiers != null && fichiers.Length != 0)
            {
                FileInfo theFile = fichiers[0];
                document.PrintPage += (o, args) =>
                {
                    // The image is loaded inside the handler and disposed after drawing, each time
                    // a page is printed.
                    using (Image image = Image.FromFile(theFile.FullName))
                    {
                        Rectangle zone = args.MarginBounds;
                        // A wider image keeps the margin width and shrinks in height; otherwise it
                        // keeps the height. Example: a 2000x1000 image in 600x800 margins is drawn
                        // 600x300, and a 1000x2000 image is drawn 400x800.
                        if ((double)image.Width / image.Height > (double)zone.Width / zone.Height)
                        {
                            zone.Height = (int)((double)image.Height / image.Width * zone.Width);
                        }
                        else
                        {
                            zone.Width = (int)((double)image.Width / image.Height * zone.Height);
                        }

                        args.Graphics.DrawImage(image, zone);
                    }
                };

                var dialogue = new PrintDialog { Document = document };
                if (dialogue.ShowDialog() == DialogResult.OK)
                {
                    document.Print();
                }
            }
        }

        public void Acquerir()
        {
            widget.Acquire();
            // Marking the panel changed makes the next page change offer to save.
            widget.Change = true;
        }

        public void Sauvegarder()
        {
            var p = NomPiece();
            var fp = new CoalaFilename(p);
            fp.MakeFathers();
            widget.WriteFile(p);
            // Clearing Change after the write stops page changes from prompting again.
            widget.Change = false;
        }

        public void SelectSource()
        {
            widget.SelectSource();
        }

        /// <summary>
        /// Example: _Piece "X" gives "X.jpg" for a single page, and page 3 of a multi-page document
        /// gives "3.jpg" inside "X.feu".
        /// </summary>
        public string NomPiece()
        {
            if (Multi)
            {
                var fichier = new CoalaFilename(_Piece + ".feu");
                return fichier.Construct_(pageCourante + ".jpg").AsString();
            }

            return _Piece + ".jpg";
        }

        /// <summary>
        /// Refusing to save cancels the jump and keeps the current page with its unsaved changes.
        /// Otherwise the title is rebuilt and the panel reloads on its next paint.
        /// </summary>
        public void Page_(int unIndice)
        {
            if (widget.Change)
            {
                if (CoalaCommonDialog.ChoiceYesNo_("La pièce a été modifiée.\\Voulez-vous la sauvegarder ?".WithCRs(), null, true))
                {
                    Sauvegarder();
                }
                else
                {
                    return;
                }
            }

            pageCourante = unIndice;
            var ws = CoalaString.WriteStreamOn("");
            TopViewLabelOn_(ws);
            Window.SetTitle(ws.Contents());
            PieceLue = false;
            widget.Invalidate();
        }

        public void PagePrecedente()
        {
            // Page 1 is the lower bound; the call does nothing there, not even the save prompt.
            if (pageCourante == 1)
            {
                return;
            }

            if (widget.Change)
            {
                if (CoalaCommonDialog.ChoiceYesNo_("La pièce a été modifiée.\\Voulez-vous la sauvegarder ?".WithCRs(), null, true))
                {
                    Sauvegarder();
                }
                else
                {
                    return;
                }
            }

            pageCourante--;
            var ws = CoalaString.WriteStreamOn("");
            TopViewLabelOn_(ws);
            Window.SetTitle(ws.Contents());
            PieceLue = false;
            widget.Invalidate();
        }

        /// <summary>
        /// Same save-then-move sequence as Page_, one page forward.
        /// </summary>
        public void PageSuivante()
        {
            if (widget.Change)
            {
                if (CoalaCommonDialog.ChoiceYesNo_("La pièce a été modifiée.\\Voulez-vous la sauvegarder ?".WithCRs(), null, true))
                {
                    Sauvegarder();
                }
                else
                {
                    return;
                }
            }

            pageCourante++;
            var ws = CoalaString.WriteStreamOn("");
            TopViewLabelOn_(ws);
            Window.SetTitle(ws.Contents());
            PieceLue = false;
            widget.Invalidate();
        }
    }
}
