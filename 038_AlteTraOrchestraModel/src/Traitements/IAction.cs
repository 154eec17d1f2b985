/*
 * Declares an action with a code and a label, attached to an ITraitement through a nullable
 * IdTraitement and a hidden navigation property. CodeTraitement is read-only.
 */
using System;
using System.ComponentModel;
using AlteTra.Orchestra.Model.Main;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Orchestra.Model.Traitements
{
    public interface IAction : IPaieOrchestraTransactable
    {
        string Code { get; set; }
        string Libelle { get; set; }

        string CodeTraitement { get; }
        Guid? IdTraitement { get; set; }

        [Browsable(false)]
        ITraitement Traitement { get; set; }

    }
}
