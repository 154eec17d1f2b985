/*
 * View operations for the connector: show a message, show and later close a waiting dialog, and
 * ask a yes/no question with a default answer.
 */
namespace CalneLia.Core.Model.CloudConnector
{
    public interface IConnectorApplicationView
    {
        void ShowMessage(string message, string title);

        void ShowWaitingDialog(string message);

        void CloseWaitingDialog();

        bool ChoiceYesNo(string message, string title, bool defaultChoice);
    }
}
