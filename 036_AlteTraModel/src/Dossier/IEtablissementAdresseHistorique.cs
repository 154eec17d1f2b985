/*
 * Declares a history entry for an establishment address, with a hidden back-reference to that
 * address.
 */
namespace AlteTra.Model.Dossier
{
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementAdresseHistorique : IHistorique
    {
        [Browsable(false)]
        IEtablissementAdresse EtablissementAdresse { get; set; }
    }
}
