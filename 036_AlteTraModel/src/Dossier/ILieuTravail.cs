/*
 * Declares a work place as an ITiers and ISiretProvider, plus a nullable APE key, a read-only APE
 * code and a hidden APE object.
 */
namespace AlteTra.Model.Dossier
{
    using System;
    using System.ComponentModel;
    using AlteTra.Model.InfosGlobales;
    using AlteTra.Model.Main;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface ILieuTravail : ITiers, ISiretProvider
    {
        Guid? IdAPE { get; set; }

        string CodeAPE { get; }

        [Browsable(false)]
        IApe Ape { get; set; }
    }
}
