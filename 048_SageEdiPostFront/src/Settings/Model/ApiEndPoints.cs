/*
 * Declares two environment enums with explicit values starting at zero; neither is COM-visible.
 */
namespace Sage.EdiPostFront.Settings.Model
{
    public enum AzEnvironment
    {
        Prod = 0,
        Staging = 1,
        Dev = 2,
        Qa = 3,
        Localhost = 4
    }
    public enum CloudEnvironment
    {
        Preview = 0,
        Shadow = 1,
        Prod = 2
    }
}
