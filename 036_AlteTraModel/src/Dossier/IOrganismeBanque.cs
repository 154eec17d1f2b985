/*
 * Declares a bank record owned by an organism: the IBanque members plus the owner's Guid key and
 * hidden object.
 */
namespace AlteTra.Model.Dossier
{
    using AlteTra.Model.Outils;
    using Valdera.Kernel.Meta;
    using System;
    using System.ComponentModel;

    public partial interface IOrganismeBanque : IBanque
    {
        Guid IdOrganisme { get; set; }

        [Browsable(false)]
        IOrganisme Organisme { get; set; }
    }
}
