namespace CalneLia.Kernel.Gui.Forms.CloudConnector
{
    partial class CloudConnectorApplicationForm
    {

    }
}
