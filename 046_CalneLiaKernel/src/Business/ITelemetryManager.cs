/*
 * Telemetry contract: lists connected collaborators, generates, reads or deletes the config, and
 * updates services for all of them, one named service or a module list.
 */
using System;
using System.Collections.Generic;
using CalneLia.Kernel.Gui.Forms.Telemetrie;

namespace CalneLia.Kernel.Business
{
    public interface ITelemetryManager
    {
        string GetConnectedCollaborators();
        bool GenerateTelemetricConfig(List<Tuple<TelemetryWizardModule, bool>> lstApplications);
        bool UpdateServices();
        bool UpdateServices(string serviceName);
        /// <summary>
        /// Takes the same (TelemetryWizardModule, bool) tuple list as GenerateTelemetricConfig.
        /// </summary>
        bool UpdateServices(List<Tuple<TelemetryWizardModule, bool>> lstApplications);
        bool AppInsightAccountExist();
        bool DeleteTelemetryConfig();
        TelemetryConfigFileDescriptor ReadTelemetricConfig();
    }
}
