/*
 * Wizard view for LinkUp activation. It exposes the company, contract, pricing approval and PME
 * administrator inputs, and raises page, navigation and administrator-stage events. It takes
 * company data, collaborator lists, summaries and errors from the caller.
 */
using System;

namespace CalneLia.Kernel.Gui.Forms
{
	public interface ILinkUpWizardView
	{
		string CompanyCode { get; }
		string Company { get; }
		string Siren { get; }
		DateTime ContractStartDate { get; }
		DateTime ContractEndDate { get; }

		bool PricingConditionsApprouval { get; }

		string AdministratorPMELastName { get; }
		string AdministratorPMEMail { get; }
		string AdministratorPMFirstName { get; }
		bool AdministrateurPMEStageComplete { get; }

		event Action<LinkUpWizardPage> LoadPage;
		event Action<string> PricingConditionsLinkClicked;
		event Action AdministratorPMEStageSkipClicked;
		event Action AdministratorPMEStageFillClicked;

		void SetCompanyInformations(LinkUpCompanyInformations companyInformations);
		LinkUpCompanyInformations GetCompanyInformations();


		void SetPricingConditionsLink(string url);

		void SetCollaborators(System.Collections.Generic.List<LinkUpCollaborator> collaborators);
		void OpenPricingConditionsLink(string url);

		void SetSummary(bool successful);

		/// <summary>
		/// Per-step summary with a nullable result, which leaves a state besides success and
		/// failure.
		/// </summary>
		void SetSummary(LinkUpWizardStep step, bool? successful);

		void EndSummary(bool successful);

		void ShowError(LinkUpWizardError error, string errorMessage = null);

		/// <summary>
		/// This overload ties the error to a LinkUpWizardStep; errorMessage defaults to null in
		/// both overloads.
		/// </summary>
		void ShowError(LinkUpWizardError error, LinkUpWizardStep step, string errorMessage = null);

		void ClearErrors();

		LinkUpWizardPage GetSelectedLinkUpWizardPage();

		void SetSelectedLinkUpWizardPage(LinkUpWizardPage page);

		void Close();

		event EventHandler Load;
		/// <summary>
		/// The two Before events carry CancelEventArgs, so handlers can set Cancel.
		/// </summary>
		event System.ComponentModel.CancelEventHandler BeforeCancel;
		event EventHandler Back;
		event EventHandler Next;
		event System.ComponentModel.CancelEventHandler BeforeFinish;
		event EventHandler Finish;

		bool AskUserToConfirmBeforeQuit();
		void DisableAdministratorPMEForms();
		void EnableAdministratorPMEForms();
		void ShowErrorDialog(LinkUpWizardError lwe);
		System.Collections.Generic.List<LinkUpCollaborator> GetCollaborators();
	}
}
