/*
 * Internal password view for SQL Server that adds the server name and old password.
 */
using CalneLia.Kernel.Core.Gui;

namespace CalneLia.Kernel.Gui.Forms
{
    interface ISqlServerPasswordChangeView : IPasswordChangeView, IView
    {
        string SqlServerName { get; set; }

        string SqlServerOldPswd { get; }
    }
}
