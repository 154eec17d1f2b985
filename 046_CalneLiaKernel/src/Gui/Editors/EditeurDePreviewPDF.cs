/*
 * Previews an attached document in an editor window. Local files are rendered one page at a time
 * as a bitmap in a scrollable picture box, at one of a fixed set of DPI levels; web addresses open
 * in an embedded browser instead. InitWidgets starts a background worker that runs Demarrer and
 * UpdatePicture on the window's thread: Demarrer chooses the document and the view, and
 * UpdatePicture redraws the current page and sets the button states. Zoom, paging, drag-scrolling
 * and Ctrl+wheel change dpi or numeroPage and then redraw. AddReference attaches a chosen file to
 * the piece, and Arreter and CloseNotifyFrom_ release everything on close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CalneLia.Core.Model.Common;
using CalneLia.Kernel.Core.Common;
using static CalneLia.Kernel.Core.Common.ErrorHelper;
using CalneLia.Kernel.Core.Gui.Widgets;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Validators;
using CalneLia.Kernel.Gui.Dialog;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Gui.Editors
{
    public class EditeurDePreviewPDF : EditeurDePreview
    {
        /// <summary>
        /// General URL test: an optional http or https scheme, a host with at least one dot, then
        /// at least one URL-safe character. Demarrer uses it to send the address to the embedded
        /// browser.
        /// </summary>
        private const string URL_REG_EXPR = @"^(?:http(s)?:\/\/)?[\w.-]+(?:\.[\w\.-]+)+[\w\-\._~:/?#[\]@!\$&'\(\)\*\+,;=.]+$";
        /// <summary>
        /// Narrower URL pattern for one specific host and path. Demarrer tests it before the
        /// general pattern, because any address matching it would also match URL_REG_EXPR.
        /// </summary>
        private const string URL_REG_SAGE_ACTIVE_EXPR = @"^(http(s)?:\/\/www.(stage)?fr\.active\.sage\.com\/page\/).+$";

        private Panel imagePanel;
        private ToolStrip toolBar;
        private WWebBrowser widgetNavigateur;
        private PictureBox picture;

        /// <summary>
        /// Document currently shown. It is replaced by Demarrer and AddReference, and cleared by
        /// Arreter. When it is null, UpdatePicture leaves the picture empty.
        /// </summary>
        private IDocument pdfDocument;

        private ToolStripButton addReferenceButton;
        private ToolStripButton zoomMoinsButton;
        private ToolStripButton zoomPlusButton;
        private ToolStripButton previousPageButton;
        private ToolStripButton nextPageButton;

        /// <summary>
        /// Mouse location where the current left-button drag started. Point.Empty means no drag is
        /// in progress.
        /// </summary>
        private Point handPosition = Point.Empty;

        private BackgroundWorker Bgw { get; set; }
        private Semaphore semaphore { get; set; }

        private string NoPieceBgw { get; set; }
        /// <summary>
        /// Static, so it is shared by every instance. A new preview reopens at the zoom index last
        /// chosen in any preview; -1 means no zoom has been chosen yet.
        /// </summary>
        private static int lastZoomLevel = -1;

        /// <summary>
        /// Cancellation is enabled so that InitWidgets can interrupt a run that is still going and
        /// have Bgw_RunWorkerCompleted start a fresh one.
        /// </summary>
        private void InitBackgroundWorker()
        {
            Bgw = new BackgroundWorker();
            Bgw.DoWork += Bgw_DoWork;
            Bgw.RunWorkerCompleted += Bgw_RunWorkerCompleted;
            Bgw.WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Zoom levels in ascending order. Zooming steps by one index in this array, so dpi must
        /// always hold one of these values.
        /// </summary>
        private static readonly int[] dpis = { 36, 72, 84, 96, 120, 144, 216, 324 };
        /// <summary>
        /// The default is index 2, which is 84 dpi.
        /// </summary>
        private int dpi = dpis[2];
        /// <summary>
        /// Number of pages in the current document. -1 keeps the next-page button disabled until a
        /// document is loaded.
        /// </summary>
        private int lastPage = -1;

		/// <summary>
		/// Builds the toolbar, the scrollable image panel with its picture box, and the browser. It
		/// also creates the semaphore and the worker, which UpdatePicture and InitWidgets depend
		/// on, so it must run before either of them.
		/// </summary>
		override public void InitSubViews()
        {
            // Restores the zoom shared by all previews. For example, lastZoomLevel 4 starts this
            // preview at 120 dpi instead of 84.
            if (lastZoomLevel != -1)
            {
                dpi = dpis[lastZoomLevel];
            }
            McmCreateView();
            toolBar = new ToolStrip();
            toolBar.Parent = Window;
            toolBar.Dock = DockStyle.Top;
            toolBar.ImageScalingSize = new Size(24, 24);

            addReferenceButton = new ToolStripButton();
            addReferenceButton.Click += new EventHandler(AddReferenceButton_Click);
            addReferenceButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_((string)"aj.bmp");

            zoomMoinsButton = new ToolStripButton();
            zoomMoinsButton.Click += new EventHandler(ZoomMoinsButton_Click);
            zoomMoinsButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_((string)"zoommoins.bmp");

            zoomPlusButton = new ToolStripButton();
            zoomPlusButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_((string)"zoomplus.bmp");
            zoomPlusButton.Click += new EventHandler(ZoomPlusButton_Click);

            previousPageButton = new ToolStripButton();
            previousPageButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_((string)"precedent.bmp");
            previousPageButton.Click += new EventHandler(PreviousPageButton_Click);

            nextPageButton = new ToolStripButton();
            nextPageButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_((string)"suivant.bmp");
            nextPageButton.Click += new EventHandler(NextPageButton_Click);

            toolBar.Items.Add(addReferenceButton);
            toolBar.Items.Add(zoomMoinsButton);
            toolBar.Items.Add(zoomPlusButton);
            toolBar.Items.Add(previousPageButton);
            toolBar.Items.Add(nextPageButton);

            imagePanel = new Panel();
            imagePanel.Parent = Window;
            imagePanel.Dock = DockStyle.Fill;
            // AutoScroll lets the picture, which is sized to the page bitmap, scroll inside the
            // panel. Drag-scrolling works by setting AutoScrollPosition.
            imagePanel.AutoScroll = true;
            imagePanel.Select();
            imagePanel.Focus();

            imagePanel.MouseWheel += new MouseEventHandler(ImagePanel_MouseWheel);

            picture = new PictureBox();
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            picture.Padding = new Padding(0, 32, 0, 0);
            picture.Parent = imagePanel;
            // The handler is attached to the picture rather than the panel, so dragging only works
            // over the rendered page.
            picture.MouseMove += new MouseEventHandler(ImagePanel_MouseMove);


            // The browser fills the same window area as the image panel. Demarrer shows one and
            // hides the other.
            widgetNavigateur = new WWebBrowser(Window);
            widgetNavigateur.Dock = DockStyle.Fill;

            // Binary semaphore that guards swapping the picture's image in UpdatePicture.
            semaphore = new Semaphore(1, 1);
            InitBackgroundWorker();
        }

        /// <summary>
        /// Implements drag-scrolling. The first move with the left button held records the start
        /// point; later moves shift the scroll position by the mouse offset. Any move without the
        /// button resets the drag.
        /// </summary>
        private void ImagePanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (handPosition == Point.Empty)
                {
                    handPosition = e.Location;
                    imagePanel.Cursor = Cursors.Hand;
                }
                else
                {
                    // On récupère la différence de position entre la souris actuelle et la position de départ du "glissement".
                    System.Drawing.Point diff = new System.Drawing.Point(e.Location.X - handPosition.X, e.Location.Y - handPosition.Y);
                    // Puis nous indiquons a l'image d'aller à la même position que la souris dans la picturebox.
                    imagePanel.AutoScrollPosition = new System.Drawing.Point(-imagePanel.AutoScrollPosition.X - diff.X, -imagePanel.AutoScrollPosition.Y - diff.Y);
                }
            }
            else
            {
                handPosition = Point.Empty;
                imagePanel.Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// The wheel zooms only while WManager.Default.CtrlDown() is true; otherwise the panel
        /// handles the wheel itself. A delta of zero does nothing.
        /// </summary>
        private void ImagePanel_MouseWheel(object sender, MouseEventArgs e)
        {
            if (WManager.Default.CtrlDown())
            {
                if (e.Delta > 0)
                {
                    ZoomPlusButton_Click(sender, e);
                }
                else if (e.Delta < 0)
                {
                    ZoomMoinsButton_Click(sender, e);
                }
            }
        }

        /// <summary>
        /// Steps dpi up one level and saves that index for later previews. From 84 dpi (index 2) it
        /// goes to 96 (index 3); at 324, the last level, nothing happens. An index of -1 from a dpi
        /// not in the table is also ignored.
        /// </summary>
        private void ZoomPlusButton_Click(object sender, EventArgs e)
        {
            int currentZoomLevel = Array.IndexOf(dpis, dpi);
            if (currentZoomLevel >= 0 && currentZoomLevel < dpis.Length - 1)
            {
                dpi = dpis[currentZoomLevel + 1];
                lastZoomLevel = currentZoomLevel + 1;
                UpdatePicture();
            }
        }

        /// <summary>
        /// Mirror of zoom-in: from 84 dpi (index 2) it goes to 72 (index 1). At 36 dpi (index 0),
        /// or with a dpi not in the table (-1), nothing happens.
        /// </summary>
        private void ZoomMoinsButton_Click(object sender, EventArgs e)
        {
            int currentZoomLevel = Array.IndexOf(dpis, dpi);
            if (currentZoomLevel > 0)
            {
                dpi = dpis[currentZoomLevel - 1];
                lastZoomLevel = currentZoomLevel - 1;
                UpdatePicture();
            }
        }

        /// <summary>
        /// Pages are numbered from 1. This returns false without redrawing when already on the
        /// first page.
        /// </summary>
        override public bool PagePrecedente()
        {
            if (numeroPage > 1)
            {
                numeroPage--;
                UpdatePicture();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns false on the last page. It also returns false while lastPage is -1, meaning no
        /// document is loaded.
        /// </summary>
        override public bool PageSuivante()
        {
            if (numeroPage < lastPage)
            {
                numeroPage++;
                UpdatePicture();
                return true;
            }
            return false;
        }

        override public bool Zoom()
        {
            ZoomPlusButton_Click(this, new EventArgs());
            return true;
        }

        private void PreviousPageButton_Click(object sender, EventArgs e)
        {
            PagePrecedente();
        }

        private void NextPageButton_Click(object sender, EventArgs e)
        {
            PageSuivante();
        }

        private void AddReferenceButton_Click(object sender, EventArgs e)
        {
            AddReference();
        }

        /// <summary>
        /// Attaches a user-chosen file to the piece. The file is copied into Fichier's directory
        /// under Fichier's base name, keeping the chosen file's extension. For example, with
        /// Fichier "D:\p\123.pdf" and "scan.tif" chosen, the copy is "D:\p\123.tif". It returns
        /// false on any refusal or error, and false without a message when Fichier is empty.
        /// </summary>
        override public bool AddReference()
        {
            if (!string.IsNullOrEmpty(Fichier))
            {
                string dir = Path.GetDirectoryName(Fichier);
                string nomPiece = Path.GetFileNameWithoutExtension(Fichier);
                if (string.IsNullOrEmpty(nomPiece))
                {
                    Erreur.NextPutAll_("Impossible d'ajouter un fichier sur une ligne sans numéro de pièce.");
                    EditeurGOO.editeurGOOClass._CheckError();
                    return false;
                }

                // A null result means the user cancelled the file dialog, so nothing changes and
                // no message is shown.
                CoalaFilename selectedFile = ((CDFileNavigator)CDFileNavigator.cDFileNavigatorClass.NewInstance()).GetOpenFilename();
                if (selectedFile == null)
                {
                    return false;
                }
                if (selectedFile.Exists() && !selectedFile.IsDirectory())
                {
                    string extension = Path.GetExtension(selectedFile.ToString());
                    // The comparison is exact, so only these lowercase extensions are accepted.
                    if (extension == ".jpg" || extension == ".tif" || extension == ".tiff" || extension == ".pdf" || extension == ".bmp")
                    {
                        List<string> oldFiles = new List<string>();
                        if (!Directory.Exists(dir))
                        {
                            Directory.CreateDirectory(dir);
                        }
                        // If the directory is still missing after the create attempt, the else
                        // branch below reports the error.
                        if (Directory.Exists(dir))
                        {
                            foreach (var file in Directory.GetFiles(dir))
                            {
                                // Collects every file in the directory with the piece's base name,
                                // whatever its extension. For example, 123.pdf and 123.jpg would
                                // both be replaced by the new file.
                                if (Path.GetFileNameWithoutExtension(file) == nomPiece)
                                {
                                    oldFiles.Add(file);
                                }
                            }

                            if (oldFiles.Any())
                            {
                                if (!CoalaCommonDialog.ChoiceYesNo_("Il existe déjà un fichier rattaché pour cette pièce, souhaitez-vous le remplacer ?", null, true))
                                {
                                    return false;
                                }
                                // The current document is cleared and swapped for the placeholder
                                // before the old files are deleted, so the preview no longer
                                // refers to a file about to be removed.
                                pdfDocument.ClearDocument();
                                pdfDocument = SiteCoala.siteCoalaClass._LeSite().DocumentsService.GetPreviewNotAvailableDocument();
                                UpdatePicture();
                                try
                                {
                                    oldFiles.ForEach(f => File.Delete(f));
                                }
                                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                                {
                                    // A failed delete stops the operation. By this point the
                                    // preview already shows the placeholder and nothing has been
                                    // copied.
                                    CoalaCommonDialog.MessageInfo_(
                                        "Le fichier n'est pas accessible. Veuillez renouveler votre opération ultérieurement.",
                                        null, null);
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            Erreur.NextPutAll_("Impossible de créer le répertoire pour ajouter la pièce : " + dir);
                            EditeurGOO.editeurGOOClass._CheckError();
                            return false;
                        }

                        string fileDest = Path.Combine(dir, nomPiece + extension);
                        // The new file is copied and then loaded. The view is reset to page 1 with
                        // the new page count; a null document gives -1, which disables next-page.
                        selectedFile.CopyFile_vers_controleEcrasement_(selectedFile.ToString(), fileDest, true);
                        pdfDocument = SiteCoala.siteCoalaClass._LeSite().DocumentsService.GetDocument(fileDest);
                        numeroPage = 1;
                        lastPage = pdfDocument?.PageCount ?? -1;
                        UpdatePicture();

                        if (Objet != null)
                        {
                            // Tells the bound object about the new attachment by running its named
                            // routine with the editor's date.
                            Objet.ExecuterRubriqueDeNom_au_("majIconePieceJournal", Date);
                        }

                        return true;
                    }
                    else
                    {
                        Erreur.NextPutAll_("Extension de fichier non gérée.");
                        EditeurGOO.editeurGOOClass._CheckError();
                        return false;
                    }
                }
                else
                {
                    Erreur.NextPutAll_("Mauvais nom de fichier.");
                    EditeurGOO.editeurGOOClass._CheckError();
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// If the worker is idle, it starts a load. If the worker is busy, it only requests
        /// cancellation, and Bgw_RunWorkerCompleted then restarts it, so the latest NomPiece is
        /// loaded after an earlier run.
        /// </summary>
        override public void InitWidgets()
        {
            if (Bgw.IsBusy != true)
            {
                NoPieceBgw = NomPiece;
                Bgw.RunWorkerAsync();
            }
            else
            {
                Bgw.CancelAsync();
            }
        }

        /// <summary>
        /// Runs the loop at most twice. The first pass runs Demarrer and UpdatePicture on the
        /// window's thread through Invoke, which waits for them to finish. The next pass either
        /// ends or, if cancellation was requested meanwhile, marks the run cancelled.
        /// </summary>
        private void Bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = (BackgroundWorker)sender;

            bool fin = false;
            bool init = false;

            while (!fin)
            {
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    fin = true;
                }
                else if (!init)
                {
                    // Invoke is needed because Demarrer and UpdatePicture touch controls, which
                    // must be changed on the thread that owns the window.
                    Window.Invoke((MethodInvoker)(() =>
                    {
                        Demarrer();
                        UpdatePicture();
                    }));
                    init = true;
                }
                else
                {
                    fin = true;
                }
            }
        }

        /// <summary>
        /// Only a cancelled run is restarted. A normal finish leaves the worker idle for the next
        /// InitWidgets.
        /// </summary>
        private void Bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Cancelled)
            {
                NoPieceBgw = NomPiece;
                Bgw.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Re-renders numeroPage at the current dpi, then sets each button's enabled state. At 84
        /// dpi on page 1 of 3, both zoom buttons and next-page are enabled and previous-page is
        /// disabled.
        /// </summary>
        private void UpdatePicture()
        {
            // Waits up to 500 ms for the semaphore. On timeout the picture is left as it was, but
            // the button states below are still updated.
            if (semaphore.WaitOne(500))
            {
                // The previous bitmap is disposed before it is replaced, so each page change frees
                // the old image.
                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                    picture.Image = null;
                }
                picture.Image = pdfDocument?.GetPageImage(numeroPage, dpi);
                semaphore.Release();
            }

            zoomMoinsButton.Enabled = Array.IndexOf(dpis, dpi) > 0;
            zoomPlusButton.Enabled = Array.IndexOf(dpis, dpi) < dpis.Length - 1;
            previousPageButton.Enabled = numeroPage > 1;
            nextPageButton.Enabled = numeroPage < lastPage;
        }

        override public void Surgir()
        {
        }

        /// <summary>
        /// Sets the window title and resets to page 1, then chooses one of three views. An address
        /// matching the narrow pattern shows the placeholder document with no toolbar. Any other
        /// URL is opened in the browser, with the document and lastPage left unchanged. A local
        /// file is loaded into the image view.
        /// </summary>
        override public void Demarrer()
        {
            string filename;
            // Uses NomPiece when it is set; otherwise it falls back to the file name of fichier.
            if (string.IsNullOrWhiteSpace(NomPiece))
            {
                filename = Path.GetFileName(fichier);
            } else
            {
                filename = NomPiece;
            }
            Window.SetTitle("Aperçu de " + filename);
            numeroPage = 1;

            if (Fichier.IsMatch(URL_REG_SAGE_ACTIVE_EXPR, true))
            {
                widgetNavigateur.Hide();
                imagePanel.Visible = true;
                toolBar.Visible = false;
                pdfDocument = SiteCoala.siteCoalaClass._LeSite().DocumentsService.GetPreviewNotAvailableDocument();
                lastPage = pdfDocument.PageCount;
            }
            else if (Fichier.IsMatch(URL_REG_EXPR, true))
            {
                imagePanel.Visible = false;
                toolBar.Visible = false;
                widgetNavigateur.Show();
                widgetNavigateur.Navigate(Fichier);
            }
            else
            {
                widgetNavigateur.Hide();
                imagePanel.Visible = true;
                toolBar.Visible = true;
                try
                {
                    // The old document is cleared unless it is the same object as IDocumentFile,
                    // which is reused instead of being reloaded.
                    if (pdfDocument != null && pdfDocument != IDocumentFile)
                    {
                        pdfDocument.ClearDocument();
                    }
                    pdfDocument = IDocumentFile ?? SiteCoala.siteCoalaClass._LeSite().DocumentsService.GetDocument(fichier);
                    if (pdfDocument == null)
                    {
                        // A null result is turned into the same exception as an unsupported type,
                        // so both cases fall back to the placeholder.
                        throw new NotSupportedDocumentTypeException("Null document");
                    }
                }
                catch (NotSupportedDocumentTypeException)
                {
                    pdfDocument = SiteCoala.siteCoalaClass._LeSite().DocumentsService.GetPreviewNotAvailableDocument();
                }
                catch (IOException)
                {
                    pdfDocument = SiteCoala.siteCoalaClass._LeSite().DocumentsService.GetPreviewNotAvailableDocument();
                }
                // Safe to read without a null check, because every path above leaves a document
                // assigned.
                lastPage = pdfDocument.PageCount;
            }
        }

        /// <summary>
        /// Releases the bitmap, the picture box, the browser and the document. The disposed-state
        /// checks skip controls already torn down, so calling it again does not dispose them twice.
        /// </summary>
        override public void Arreter()
        {
            if (picture != null && !picture.Disposing && !picture.IsDisposed)
            {
                // Obtenir les mémoires des images mal nettoyées
                if (picture.Image != null)
                {
                    picture.Image.Dispose();
                    picture.Image = null;
                }

                picture.Dispose();
            }
            if (widgetNavigateur != null && !widgetNavigateur.Disposing && !widgetNavigateur.IsDisposed)
            {
                widgetNavigateur.Dispose();
            }
            pdfDocument?.ClearDocument();
            pdfDocument = null;
        }

		override public string IniString()
        {
            return "EditeurDePreviewPDF";
        }

        /// <summary>
        /// Order matters here. Arreter releases the document before the object is notified and
        /// before the file is deleted when SupprimerFichier is set. Only then does the base close
        /// logic run.
        /// </summary>
        override public void CloseNotifyFrom_(object aController)
        {
            Arreter();

            if (Objet != null)
            {
                Objet.ExecuterRubriqueDeNom_au_("FERMETUREPDF", Date);
            }


            if (SupprimerFichier)
            {
                CoalaFilename file = new CoalaFilename(fichier);
                file.Delete();
            }

            base.CloseNotifyFrom_(aController);
        }

		/// <summary>
		/// Returns the shared class object, whose NewInstance creates this editor.
		/// </summary>
		override public CoalaClass ThisClass => editeurDePreviewPDFClass;

	public static EditeurDePreviewPDFClass editeurDePreviewPDFClass = new EditeurDePreviewPDFClass();
}
}
