using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using CalneLia.BusinessCloud.Erm.Responses;
using CalneLia.SfaConnector.Models;
using FluentValidation.Results;

namespace CalneLia.SfaConnector.Forms
{
    /// <summary>Gives the window that dialogs of the connector are shown over.</summary>
    public interface ISageControlOwnerResolver
    {
        IWin32Window ResolveOwner();
    }

    public interface IDialogService
    {
        void Info(string message, string title = null);

        void Exclamation(string message, string title = null);

        void Warning(string message, string title = null);

        void Stop(string message, string title = null);

        bool ChoiceYesNo(string message, string title = null);
    }

    /// <summary>Base of the presenters: the view they drive.</summary>
    public abstract class AbstractPresenter<TView, TPresenter>
        where TPresenter : AbstractPresenter<TView, TPresenter>
    {
        public TView View { get; protected set; }
    }

    public interface ISfaParametersView
    {
        event EventHandler Load;

        event Kernel.Core.Gui.Events.CancelEventHandler<CancelEventArgs> ValidateForm;

        void SetProfilesList(List<string> profiles);

        void SetFolderGroupsList(List<string> folderGroups);

        void SetModel(SfaParameters model);

        SfaParameters GetModel();

        void SetValidationResult(ValidationResult validationResult);

        DialogResult ShowDialog(IWin32Window owner);
    }

    public interface ISfaParametersPresenter
    {
        /// <summary>Shows the parameters and stores them when accepted; null when cancelled.</summary>
        SfaParameters OpenSfaParameters();
    }

    public interface ISfaClientCreationView
    {
        event EventHandler Load;

        void SetModel(ClientCreation model);

        ClientCreation GetModel();

        void SetFolderGroups(List<FolderGroupInfo> folderGroups);

        void SetFiscalList(List<string> fiscalStatus, List<string> fiscalSystems, List<string> tvaSystems, List<string> tvaPeriodicities);

        DialogResult ShowDialog(IWin32Window owner);
    }

    public interface ISfaClientCreationPresenter
    {
        void SetContext(GetClientByIdResponse client);

        /// <summary>Asks the user what a new folder needs beyond the cloud client; null when cancelled.</summary>
        ClientCreation AskForAdditionalData();
    }
}

namespace CalneLia.Kernel.Core.Gui.Events
{
    public delegate void CancelEventHandler<in TEventArgs>(object sender, TEventArgs e) where TEventArgs : CancelEventArgs;
}
