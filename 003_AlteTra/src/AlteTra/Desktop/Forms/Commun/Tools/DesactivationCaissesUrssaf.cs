namespace AlteTra.Desktop.Forms.Commun.Tools
{
    partial class DesactivationCaissesUrssaf
    {

    }
}
