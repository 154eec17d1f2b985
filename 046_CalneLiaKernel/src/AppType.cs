/*
 * Application kinds, numbered explicitly from 0 to 4.
 */
namespace CalneLia.Kernel
{
    public enum AppType
    {
        Coala = 0,
        EspaceExpert = 1,
        MireVan = 2,
        Revision = 3,
        CoalaHttpServer = 4,
    }
}
