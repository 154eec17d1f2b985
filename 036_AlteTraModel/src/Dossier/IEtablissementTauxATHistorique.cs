/*
 * Declares a history entry for an AT rate line, with a hidden back-reference to that line.
 */
namespace AlteTra.Model.Dossier
{
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementTauxATHistorique : IHistorique
    {
        [Browsable(false)]
        IEtablissementTauxAT EtablissementTauxAT { get; set; }
    }
}
