namespace CalneLia.Core.Log
{
    /// <summary>
    /// A logger whose category is the type argument.
    /// </summary>
    public interface ILogger<TCategory> : ILogger
    {
    }
}
