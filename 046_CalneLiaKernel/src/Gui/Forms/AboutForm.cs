/*
 * Serves as the About dialog and as the view that an AboutPresenter drives. The constructor builds
 * the presenter, which subscribes to this form's Load and click events, then styles the controls
 * one of two ways depending on the presenter. Link clicks pass through VisitLink, which turns the
 * clicked link into a URL string and raises an event. The presenter hands that event back to the
 * public Open methods here, which start an external process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Core.Gui.Forms;

namespace CalneLia.Kernel.Gui.Forms
{
	public partial class AboutForm
		: CalneLia.Kernel.Core.Gui.Widgets.WWindow, IAboutView
	{
		private readonly AboutPresenter presenter;

		public AboutForm()
			: base()
		{
			// The presenter must exist before InitializeComponent and the rendering choice,
			// because its constructor hooks this form's events and NeedSageRendering is asked of
			// it just below.
			this.presenter = new AboutPresenter(this);

			// Controls must be created before either rendering branch runs, since both branches
			// assign properties on them.
			this.InitializeComponent();

			if (this.presenter.NeedSageRendering())
			{
				this.InitSageRendering();
			}
			else
			{
				this.InitDefaultRendering();
			}
		}

		private void InitSageRendering()
		{
			IWizardRenderer renderer = RendererManager.Renderer as IWizardRenderer;

			this.SetBannerImage(renderer.GetBannerImage());
			this.titleLabel.Font = renderer.GetTitleFont();
			this.titleLabel.ForeColor = renderer.GetTitleForeColor();
			this.welcomeLabel.Font = renderer.GetFont();
			this.welcomeLabel.ForeColor = renderer.GetForeColor();
			this.welcome2Label.Font = renderer.GetFont();
			this.welcome2Label.ForeColor = renderer.GetForeColor();
			this.Font = renderer.GetFont();
			this.richTextBox1.Font = renderer.GetFont();
			this.richTextBox1.BackColor = renderer.GetBackColor();
			this.richTextBox1.ForeColor = renderer.GetForeColor();
			this.richTextBox1.BorderStyle = BorderStyle.None;
		}

		private void InitDefaultRendering()
		{
			this.HideBanner();
		}

		private void SetBannerImage(Image image)
		{
			this.splitContainer1.Panel1.BackgroundImage = image;
		}

		public event System.Action SystemInformationsButtonClicked;
		public event System.Action<string> EndUserLicenceAgreementLinkClicked;
		public event System.Action<string> SupportLinkClicked;

		#region IAboutView Members

		public void HideBanner()
		{
			this.splitContainer1.Panel1Collapsed = true;
		}

		public void ShowBanner()
		{
			this.splitContainer1.Panel1Collapsed = false;
		}

		public string Title
		{
			get { return this.titleLabel.Text; }
			set { this.titleLabel.Text = value; }
		}

		public string ProductDetail
		{
			get { return this.welcomeLabel.Text; }
			set { this.welcomeLabel.Text = value; }
		}

		public string LicenceDetail
		{
			get { return this.welcome2Label.Text; }
			set { this.welcome2Label.Text = value; }
		}

		public string Copyright
		{
			get { return this.richTextBox1.Text; }
			set { this.richTextBox1.Text = value; }
		}

		public void SetLegalInformationsFileLink(string file)
		{
			Uri link = new Uri(file);

			LinkLabel.Link l = new LinkLabel.Link();
			l.Length = this.linkLabel1.Text.Length;
			l.LinkData = link.ToString();

			this.linkLabel1.Links.Add(l);
		}

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			VisitLink((LinkLabel)sender, e.Link, this.EndUserLicenceAgreementLinkClicked);
		}

		#endregion

		private void sysInfosButton_Click(object sender, EventArgs e)
		{
			if (SystemInformationsButtonClicked != null)
			{
				SystemInformationsButtonClicked();
			}
		}

		private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			VisitLink((LinkLabel)sender, e.Link, SupportLinkClicked);
		}

		private static void VisitLink(LinkLabel linkLabel, LinkLabel.Link link, Action<string> action)
		{
			string linkString;

			// Extraction de l'url
			if (link.LinkData != null)
			{
				linkString = link.LinkData.ToString();
			}
			else
			{
				linkString = linkLabel.Text.Substring(link.Start, link.Length);
			}

			// Ajout du protocole si besoin
			if (!linkString.Contains(@"://"))
				linkString = @"http://" + linkString;

			if (action != null)
				action(linkString);

			linkLabel.LinkVisited = true;
		}

		public void OpenSystemInformationsWindow()
		{
			// Any failure to start the system information tool is swallowed, so the dialog stays
			// open without an error.
			try
			{
				Process.Start("MSInfo32.exe");
			}
			catch { }
		}

		public void OpenEndUserLicenceAgreementFile(string file)
		{
			Process.Start(new ProcessStartInfo(file));
		}

		public void OpenSupportWebSite(string url)
		{
			Process.Start(new ProcessStartInfo(url));
		}

		private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each click opens a new modeless window; earlier ones stay open.
			ThirdPartyComponentsForm aboutForm = new ThirdPartyComponentsForm();
			aboutForm.Show();
		}
	}
}
