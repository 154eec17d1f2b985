/*
 * Private helper types of DADSUPaie_Old for gathering declaration inputs. _element ties a payroll
 * object to its DADSU source and an optional period, and _listeElements builds such entries
 * through AddElement. SalarieContratPeriodeBulletin pairs an employee contract with the date span
 * covered by its bulletins, widened one bulletin at a time.
 */
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.Bulletins;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU.Donnees;
using AlteTra.Model.DeclarationDADSU.LienCalculsDADSU;
using AlteTra.Model.Declarations;
using AlteTra.Model.LienPaieExterne;
using AlteTra.Model.Main;
using static AlteTra.Model.Main.PaieOutils;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Xml;
using Valdera.Security.Model.Main;
using System;
using System.Collections.Generic;


namespace AlteTra.Model.DeclarationDADSU.LienCalculsDADSU
{
    ///<summary> [Intégration Cahier DADSU] 
    /// Cette classe représente une DADSU de la V1 </summary>
    public partial class DADSUPaie_Old : DADSUBase
    {
        #region Membres Private
        private class _element
        {
            public IPaieTransactable ObjetPaie;
            public SourceDADSU_Cahier Source;
            public DateTime? DebutPeriode;
            public DateTime? FinPeriode;
        }

        private class _listeElements : List<_element>
        {
            public void AddElement(IPaieTransactable objetPaie, DateTime? debutPeriode, DateTime? finPeriode, SourceDADSU_Cahier source)
            {
                _element element = new _element();
                element.ObjetPaie = objetPaie;
                element.DebutPeriode = debutPeriode;
                element.FinPeriode = finPeriode;
                element.Source = source;
                Add(element);
            }
        }

        private struct SalarieContratPeriodeBulletin
        {
            public readonly ISalarieContratExterne salarieContrat;
            public UbiDate dateDebut;
            public UbiDate dateFin;

            /// <summary>
            /// Both dates start null, so the first bulletin passed to UpdateFromBulletin sets the
            /// whole span.
            /// </summary>
            public SalarieContratPeriodeBulletin(ISalarieContratExterne salarieContrat)
            {
                this.salarieContrat = salarieContrat;
                dateDebut = null;
                dateFin = null;
            }

            /// <summary>
            /// Keeps the earliest start and the latest end seen: bulletins from 1 to 31 January,
            /// then from 1 to 28 February, give a span from 1 January to 28 February. Because this
            /// is a struct, a call made on a copy leaves the original unchanged.
            /// </summary>
            public void UpdateFromBulletin(IBulletin bulletin)
            {
                if (dateDebut == null || dateDebut > bulletin.DateDebut)
                { dateDebut = bulletin.DateDebut; }
                if (dateFin == null || dateFin < bulletin.DateFin)
                { dateFin = bulletin.DateFin; }
            }
        }
        #endregion
    }
}
