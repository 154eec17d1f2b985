/*
 * Describes one entry of an external migration report as four independent, settable string
 * properties.
 */
using System;

namespace AlteTra.Model.Dossier.Editions
{
    public interface IRapportMigrationExterne
    {
        String Nom { get; set; }
        String QuoiFaire { get; set; }
        String Valeur { get; set; }
        String OuAller { get; set; }
    }
}
