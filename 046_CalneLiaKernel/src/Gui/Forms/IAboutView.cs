/*
 * View for the about screen. The caller sets the title, detail texts and legal file link. The view
 * raises button and link events carrying a file or URL that the matching Open methods accept.
 */
using CalneLia.Kernel.Core.Gui;
using System;

namespace CalneLia.Kernel.Gui.Forms
{
	public interface IAboutView : IView
	{
		void ShowBanner();
		void HideBanner();
		string Title { get; set; }
		string ProductDetail { get; set; }
		string LicenceDetail { get; set; }
		string Copyright { get; set; }
		void SetLegalInformationsFileLink(string file);

		event Action SystemInformationsButtonClicked;
		event Action<string> EndUserLicenceAgreementLinkClicked;
		event Action<string> SupportLinkClicked;

		void OpenSystemInformationsWindow();
		void OpenEndUserLicenceAgreementFile(string file);
		void OpenSupportWebSite(string url);
	}
}
