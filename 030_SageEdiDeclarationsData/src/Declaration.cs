/*
 * Gathers one received declaration with its sending software, declared company, emitter and user,
 * and implements IEntite and IFlux.
 */
using Sage.Edi.Declarations.Data.Interface;
using System;

namespace Sage.Edi.Declarations.Data
{
    public class Declaration : IEntite, IFlux
    {
        public long Id { set; get; }
        public String DeclarationLocation { set; get; }
        public Logiciel Logiciel { set; get; }
        public EntrepriseDeclare EntrepriseDeclare { set; get; }
        /// <summary>
        /// Uses the Emetteur type from the Common namespace, not the Emetteur class declared beside
        /// Societe.
        /// </summary>
        public Common.Emetteur DeclarationEmetteur { set; get; }
        public String IdEnvoi { set; get; }
        public DateTime DateReception { set; get; }
        public Sage.Edi.Declarations.Data.Common.User User { set; get; }
    }
}
