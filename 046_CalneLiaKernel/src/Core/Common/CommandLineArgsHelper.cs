using System;
using CalneLia.Kernel.Core.CoalaType;

namespace CalneLia.Kernel.Core.Common
{
    /// <summary>
    /// The arguments the program was started with, without its own name.
    /// </summary>
    public static class CommandLineArgsHelper
    {
        public static CoalaCollection Getargs()
        {
            string[] args = Environment.GetCommandLineArgs();
            CoalaCollection result = new CoalaCollection();
            for (int i = 1; i < args.Length; i++)
                result.Add(args[i]);
            return result;
        }
    }
}
