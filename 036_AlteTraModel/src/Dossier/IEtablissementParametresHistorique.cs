/*
 * Declares a history entry for establishment settings, with a hidden back-reference to those
 * settings.
 */
namespace AlteTra.Model.Dossier
{
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementParametresHistorique : IHistorique
    {
        [Browsable(false)]
        IEtablissementParametres EtablissementParametres { get; set; }
    }
}
