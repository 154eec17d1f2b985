/*
 * Declares a history entry of an establishment, holding a hidden back-reference to that
 * establishment.
 */
namespace AlteTra.Model.Dossier
{
    using System.ComponentModel;
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;

    public partial interface IEtablissementHistorique : IHistorique
    {
        [Browsable(false)]
        IEtablissement Etablissement { get; set; }
    }
}
