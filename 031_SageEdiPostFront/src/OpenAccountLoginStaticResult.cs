/*
 * Defines three plain result values, Connect, Register and Nothing, with no other logic.
 */
namespace Sage.EdiPostFront
{
    public enum OpenAccountLoginStaticResult
    {
        
        Connect,
        
        Register,
        
        Nothing
    }
}
