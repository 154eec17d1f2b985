namespace Valdera.Kernel.Meta.AppFabric
{
    /// <summary>
    /// What may be stored in the distributed cache.
    /// </summary>
    public interface ISbfAppFabricSerializationInfo
    {
    }
}
