/*
 * Exposes the deployment mode as a static property that reads and writes
 * SbfCoreConfigContainer.Environement, so setting it changes that shared configuration value.
 * IsProduction is true only when the mode is Mode.Production.
 */
using System;

namespace Valdera.Kernel.Core
{
    public static class SbfExecutionEnvironement
    {
        public enum Mode
        {
            Development = 0,
            DevelopmentServer = 1,
            ContinueIntegration = 2,
            Staging = 3,
            Production = 4
        }

        public static Boolean IsProduction { get { return SbfExecutionEnvironement.Environement == Mode.Production; } }

        public static Mode Environement
        {
            get
            {
                return SbfCoreConfigContainer.Environement;
            }
            set
            {
                SbfCoreConfigContainer.Environement = value;
            }
        }
    }
}
