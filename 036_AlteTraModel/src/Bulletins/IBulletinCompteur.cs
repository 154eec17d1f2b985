/*
 * Declares a counter line on a bulletin. It links a bulletin and a counter both by id and by
 * object, and holds acquired, extra acquired and taken values, with the taken value split into
 * days, hours and amounts. Each per-period decimal[] for days, hours and amounts has a Stockee
 * string counterpart, and the interface does not say how the two stay in step. Calcule takes an
 * ICompteurReelDto.
 */
using System.ComponentModel;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using System;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.Common;
#region using Valdera
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
#endregion
using AlteTra.Model.Salaries;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Main;
using Valdera.Script;
using AlteTra.Model.Plannings;
using AlteTra.Model.Bulletins;

namespace AlteTra.Model.Bulletins
{
    public interface IBulletinCompteur : IPaieTransactable
    {
        BulletinCompteurHelperObject Helper { get; }
        string CodeCompteur{get;}
        decimal ValeurAcquiseSupplementaire { get; set; }
        decimal ValeurAcquise { get; set; }
        decimal ValeurPrise { get; set; }
        Guid IdBulletin { get; set; }
        Guid IdCompteur { get; set; }
        string ValeurPriseJoursPeriodeStockee { get; set; }
        decimal[] ValeurPriseJoursPeriode { get; set; }
        decimal ValeurPriseJours { get; set; }
        decimal ValeurPriseHeures { get; set; }
        decimal ValeurPriseMontant { get; set; }
        string ValeurPriseHeuresPeriodeStockee { get; set; }
        string ValeurPriseMontantPeriodeStockee { get; set; }
        decimal[] ValeurPriseHeuresPeriode { get; set; }
        decimal[] ValeurPriseMontantPeriode { get; set; }
        /// <summary>
        /// ValeurPrisePeriode has no Stockee string counterpart, unlike the day, hour and amount
        /// arrays above.
        /// </summary>
        decimal[] ValeurPrisePeriode { get; set; }
        [Browsable(false)]
        ICompteur Compteur { get; set; }
        [Browsable(false)]
        IBulletin Bulletin { get; set; }

        #region Méthodes
        void Calcule(ICompteurReelDto compteurReel);


        #endregion
    }
}
