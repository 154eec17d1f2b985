/*
 * Plain data holder pairing an instance Guid with a reference and a contract identifier.
 */
using System;

namespace AlteTra.Desktop.Forms.DSN.Pages
{
    public class EtablissementContratValeur
    {
        public Guid InstanceId { get; set; }
        public string Reference { get; set; }
        public string IDContrat { get; set; }
    }
}
