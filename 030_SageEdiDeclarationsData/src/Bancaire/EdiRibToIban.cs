/*
 * Plain data record that joins the company fields inherited from Societe with a Periode and the
 * submission metadata required by IFlux and IEntite.
 */
using Sage.Edi.Declarations.Data.Common;
using Sage.Edi.Declarations.Data.Interface;
using System;

namespace Sage.Edi.Declarations.Data.Bancaire
{
    public class EdiRibToIban : Societe, IFlux, IEntite
    {
        public Periode Periode { get; set; }

        #region IFlux Members
        public long Id { get; set; }

        public string DeclarationLocation { get; set; }

        public Common.Emetteur DeclarationEmetteur { get; set; }

        public string IdEnvoi { get; set; }

        public DateTime DateReception { get; set; }

        public OpCoCode OpCoCode { get; set; }

        public User User { get; set; }

        #endregion
    }
}
