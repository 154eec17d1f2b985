/*
 * View for editing the HTTP configuration model. ConfirmSaveTask carries CancelEventArgs, so a
 * handler can cancel. The view asks the user to confirm HTTPS changes and shows a wait dialog
 * while the service restarts.
 */
using CalneLia.Kernel.Core.Gui;
using CalneLia.Kernel.Model;
using System;
using System.ComponentModel;

namespace CalneLia.Kernel.Gui.Forms
{
	public interface ICoalaHttpConfigurationView : IView
	{
		void InitializeConfiguration(CoalaHttpConfigurationModel configuration);
		CoalaHttpConfigurationModel GetConfiguration();
		void UpdateConfiguration();

		event EventHandler<CancelEventArgs> ConfirmSaveTask;
		event EventHandler<EventArgs> SaveTask;

		bool AskUserToConfirmEnableHttpsAction();
		bool AskUserToConfirmDisableHttpsAction();

		void ShowWaitDialogWhileServiceRestarts();
		void CloseWaitDialog();

		void NotifyUserServiceRestarts();
		void NotifyUserToCheckService();
	}
}
