namespace CalneLia.Kernel.Core.CoalaType
{
    /// <summary>
    /// Type codes of the values, the symbols of SymbolsPool.
    /// </summary>
    public static class ObjectConstantes
    {
        public const int SINTEGER = -30005;
        public const int SFLOAT = -30006;
        public const int STEXT = -30007;
        public const int SMONEY = -30021;
        public const int SDATETIME = -30022;
        public const int SDURATION = -30032;
        public const int SOBJECT = -30027;
        public const int SFICHIERINDEX = -30033;
        public const int SUNIVERSALUUID = -30034;
    }
}
