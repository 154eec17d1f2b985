namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// Marks the factories of the kernel's own tables (information, sequences, storage...).
    /// </summary>
    public interface ISbfSystemFactory
    {
    }
}
