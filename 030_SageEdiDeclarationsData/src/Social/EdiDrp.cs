/*
 * Adds two strings, MotDePasse and Identifiant, a declaration Periode and a Destinataire list to
 * the base Declaration data, with no behavior of its own.
 */
using Newtonsoft.Json;
using Sage.Edi.Declarations.Data.Common;
using System.Collections.Generic;

namespace Sage.Edi.Declarations.Data.Social
{
    public class EdiDrp : Declaration
    {
        public string MotDePasse { get; set; }
        public string Identifiant { get; set; }

        public Periode PeriodeDeclaration { get; set; }

        public IList<Destinataire> Destinataires { get; set; }
    }
}
