/*
 * Declares one record of a model update: a version string, a Done flag, an int Duration and
 * free-text UpgradeInfos.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using AlteTra.Model.Main;
    using Valdera.Kernel.Meta;

    public partial interface IMiseAJourModeleHistorique : IPaieTransactable
    {
        string Version { get; set; }

        bool Done { get; set; }

        int Duration { get; set; }

        string UpgradeInfos { get; set; }
    }
}
