/*
 * Shows a document preview that the server renders, one page bitmap at a time, with two zoom
 * levels and page navigation. Demarrer takes the server root from the fichier URL and reads the
 * document id and page count. UpdatePicture then downloads the current page and swaps it into a
 * picture box inside a scrolling panel. Toolbar buttons, Ctrl+wheel and the overridden
 * PagePrecedente, PageSuivante and Zoom all lead to UpdatePicture, and left-button dragging pans
 * the panel.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.IO;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using CalneLia.Kernel.Core.Gui.Widgets;

namespace CalneLia.Kernel.Gui.Editors;

public class EditeurDePreviewBitmap : EditeurDePreview
{
	private Panel imagePanel;

	private ToolStrip toolBar;

	private PictureBox picture;

	private ToolStripButton zoomMoinsButton;

	private ToolStripButton zoomPlusButton;

	private ToolStripButton previousPageButton;

	private ToolStripButton nextPageButton;

	private string rootUrl;

	private string idDocument;

	public bool zoomed;

	private Point handPosition;

	/// <summary>
	/// Stays -1 until Demarrer sets it, so PageSuivante refuses to advance before the page count is
	/// known.
	/// </summary>
	private int lastPage = -1;

	/// <summary>
	/// One descriptor shared by all instances; ThisClass returns it, and its NewInstance creates
	/// this editor.
	/// </summary>
	public static EditeurDePreviewBitmapClass editeurDePreviewBitmapClass = new EditeurDePreviewBitmapClass();

	public override void InitSubViews()
	{
		McmCreateView();
		toolBar = new ToolStrip()
		{
			Parent = Window,
			Dock = DockStyle.Top,
			ImageScalingSize = new Size(24, 24)
		};
		zoomMoinsButton = new ToolStripButton();
		zoomMoinsButton.Click += ZoomMoinsButton_Click;
		zoomMoinsButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_("zoommoins.bmp");
		zoomPlusButton = new ToolStripButton();
		zoomPlusButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_("zoomplus.bmp");
		zoomPlusButton.Click += ZoomPlusButton_Click;
		previousPageButton = new ToolStripButton();
		previousPageButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_("precedent.bmp");
		previousPageButton.Click += PreviousPageButton_Click;
		nextPageButton = new ToolStripButton();
		nextPageButton.Image = EditeurGOO.editeurGOOClass._ImageDeNom_("suivant.bmp");
		nextPageButton.Click += NextPageButton_Click;
		toolBar.Items.Add(zoomMoinsButton);
		toolBar.Items.Add(zoomPlusButton);
		toolBar.Items.Add(previousPageButton);
		toolBar.Items.Add(nextPageButton);
		imagePanel = new Panel();
		imagePanel.Parent = Window;
		imagePanel.Dock = DockStyle.Fill;
		imagePanel.AutoScroll = true;
		imagePanel.Select();
		imagePanel.Focus();
		imagePanel.MouseWheel += ImagePanel_MouseWheel;
		picture = new PictureBox();
		picture.SizeMode = PictureBoxSizeMode.AutoSize;
		picture.Padding = new Padding(0, 32, 0, 0);
		picture.Parent = imagePanel;
		picture.MouseMove += ImagePanel_MouseMove;
	}

	private void ImagePanel_MouseMove(object sender, MouseEventArgs e)
	{
		if (e.Button == MouseButtons.Left)
		{
			// Point.Empty means no drag is in progress, so the first move with the button down
			// records the grab point; a grab at exactly (0,0) is taken again on the next move.
			if (handPosition == Point.Empty)
			{
				handPosition = e.Location;
				imagePanel.Cursor = Cursors.Hand;
			}
			else
			{
				// The anchor is kept for the whole drag because e.Location is relative to the
				// picture, which moves with the scroll, so this offset is the cursor's distance
				// from the grabbed pixel.
				Point point = new Point(e.Location.X - handPosition.X, e.Location.Y - handPosition.Y);
				// AutoScrollPosition reads back negative but is set with positive values, hence
				// the negations; scrolled at (-200,0) with delta (-10,0) gives (210,0), so
				// dragging left scrolls right.
				imagePanel.AutoScrollPosition = new Point(0 - imagePanel.AutoScrollPosition.X - point.X, 0 - imagePanel.AutoScrollPosition.Y - point.Y);
			}
		}
		else
		{
			handPosition = Point.Empty;
			imagePanel.Cursor = Cursors.Default;
		}
	}

	private void ImagePanel_MouseWheel(object sender, MouseEventArgs e)
	{
		// Without Ctrl this handler does nothing and the panel's own wheel scrolling applies; a
		// zero Delta is ignored as well.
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

	private void ZoomPlusButton_Click(object sender, EventArgs e)
	{
		if (!zoomed)
		{
			zoomed = true;
			UpdatePicture();
		}
	}

	private void ZoomMoinsButton_Click(object sender, EventArgs e)
	{
		if (zoomed)
		{
			zoomed = false;
			UpdatePicture();
		}
	}

	public override bool PagePrecedente()
	{
		if (numeroPage > 1)
		{
			numeroPage--;
			UpdatePicture();
			return true;
		}
		return false;
	}

	public override bool PageSuivante()
	{
		if (numeroPage < lastPage)
		{
			numeroPage++;
			UpdatePicture();
			return true;
		}
		return false;
	}

	public override bool Zoom()
	{
		if (zoomed)
		{
			ZoomMoinsButton_Click(this, new EventArgs());
		}
		else
		{
			ZoomPlusButton_Click(this, new EventArgs());
		}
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

	public override void InitWidgets()
	{
		// Demarrer must run first, because UpdatePicture builds its URL from rootUrl and
		// idDocument, which only Demarrer sets.
		Demarrer();
		UpdatePicture();
	}

	private void UpdatePicture()
	{
		using WebClient webClient = new WebClient();
		// Example: id 42 and page 3 give root + "/api/Image/42/Image/3", or ".../Zoom/3" when
		// zoomed.
		string address = ((!zoomed) ? (rootUrl + "/api/Image/" + idDocument + "/Image/" + numeroPage) : (rootUrl + "/api/Image/" + idDocument + "/Zoom/" + numeroPage));
		byte[] data = webClient.DownloadData(address);
		// If DownloadData threw, the old image would still be shown; otherwise it is disposed
		// before replacement to release its GDI+ resources.
		if (picture.Image != null)
		{
			picture.Image.Dispose();
			picture.Image = null;
		}
		// The stream stays open for the lifetime of the image, as GDI+ requires.
		picture.Image = Image.FromStream(new MemoryStream(data));
		previousPageButton.Enabled = numeroPage > 1;
		nextPageButton.Enabled = numeroPage < lastPage;
	}

	public override void Surgir()
	{
	}

	public override void Demarrer()
	{
		Window.SetTitle("Aperçu");
		numeroPage = 1;
		// Finds the first slash after the scheme separator: for an http scheme "://" sits at index
		// 4, the search starts at 7 and stops at the slash ending host and port, which rootUrl
		// keeps. With no such slash IndexOf returns -1 and Substring throws.
		int positionChemin = fichier.IndexOf('/', fichier.IndexOf("://", StringComparison.Ordinal) + "://".Length);
		rootUrl = fichier.Substring(0, positionChemin);
		// When fichier carries this marker, no metadata request is made: the marker digits become
		// the id and exactly one page is assumed.
		if (fichier.Contains("(00000000000000000000000000000000)"))
		{
			idDocument = "00000000000000000000000000000000";
			lastPage = 1;
			return;
		}
		WebClient webClient = new WebClient();
		JObject jObject = JsonConvert.DeserializeObject<JObject>(webClient.DownloadString(fichier));
		idDocument = jObject.GetValue("Id").Value<string>();
		lastPage = jObject.GetValue("NombrePages").Value<int>();
	}

	public override void Arreter()
	{
		if (!picture.Disposing)
		{
			picture.Image?.Dispose();
			picture.Image = null;
			picture.Dispose();
		}
	}

	public override void CloseNotifyFrom_(object aController)
	{
		// The picture is released first, then the named action runs on Objet, then the file may be
		// deleted, and the base close runs last.
		Arreter();
		if (Objet != null)
		{
			Objet.ExecuterRubriqueDeNom_au_("FERMETUREPDF", Date);
		}
		if (SupprimerFichier)
		{
			new CoalaFilename(fichier).Delete();
		}
		base.CloseNotifyFrom_(aController);
	}

	public override CoalaClass ThisClass => editeurDePreviewBitmapClass;
}
