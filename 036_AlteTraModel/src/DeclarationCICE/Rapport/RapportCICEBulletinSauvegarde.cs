/*
 * Serializable snapshot of one report payslip, filled by
 * RapportCICEDetailBulletin.ChargeSauvegarde through SetProperties and later written back by
 * Sauve. Sauve looks for the matching stored payslip row in a list supplied by the caller, first
 * by id and then by employee, dates, number and type. When nothing matches it creates a new row,
 * and in every case it copies each element value into the row.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEBulletinSauvegarde
    {
        private RapportCICEBulletinSauvegarde() { }

        /// <summary>
        /// Fields are filled at once through the bulletin's ChargeSauvegarde.
        /// </summary>
        internal RapportCICEBulletinSauvegarde(RapportCICEDetailBulletin bulletin)
        {
            bulletin.ChargeSauvegarde(this);
        }

        private Nullable<Guid> _idCICESalarieBulletin;
        private Nullable<DateTime> _dateDebutBulletin;
        private Nullable<DateTime> _dateFinBulletin;
        private Nullable<DateTime> _dateValiditeBulletin;
        private Nullable<int> _numeroBulletin;
        private TypeValeurCICE _typeValeur;
        private Nullable<decimal>[] _valeursElements;

        internal void Sauve(List<ICICESalarieBulletin> ciceSalarieBulletins, ICICESalarie ciceSalarie, IPaieMainManager mainManager)
        {
            // First attempt: match on the saved payslip id.
            ICICESalarieBulletin ciceSalarieBulletin = ciceSalarieBulletins.Find(item => item.InstanceId == this._idCICESalarieBulletin);
            if (ciceSalarieBulletin == null)
            {
                // Fallback when the id finds nothing: same employee, identical start, end and
                // validity dates, same number and same value type.
                ciceSalarieBulletin = ciceSalarieBulletins.Find(item => item.IdCICESalarie == ciceSalarie.InstanceId
                    && item.DateDebutBulletin == UbiDate.FromNullableDateTime(this._dateDebutBulletin)
                    && item.DateFinBulletin == UbiDate.FromNullableDateTime(this._dateFinBulletin)
                    && item.DateValiditeBulletin == UbiDate.FromNullableDateTime(this._dateValiditeBulletin)
                    && item.NumeroBulletin == this._numeroBulletin
                    && item.TypeValeur == this._typeValeur);
            }
            if (ciceSalarieBulletin == null)
            {
                ciceSalarieBulletin = mainManager.DeclarationCICEManager.CreateCICESalarieBulletin();
                ciceSalarieBulletin.IdCICESalarie = ciceSalarie.InstanceId;
                ciceSalarieBulletin.DateDebutBulletin = UbiDate.FromNullableDateTime(this._dateDebutBulletin);
                ciceSalarieBulletin.DateFinBulletin = UbiDate.FromNullableDateTime(this._dateFinBulletin);
                ciceSalarieBulletin.DateValiditeBulletin = UbiDate.FromNullableDateTime(this._dateValiditeBulletin);
                ciceSalarieBulletin.NumeroBulletin = this._numeroBulletin;
                ciceSalarieBulletin.TypeValeur = this._typeValeur;
            }
            else
            {
                // Matched rows are removed from the caller's list, so each stored row is claimed
                // only once. Afterwards the list holds only rows that no saved payslip matched.
                ciceSalarieBulletins.Remove(ciceSalarieBulletin);
            }

            // Writes every saved element value, nulls included, by casting each index back to
            // ElementCICE.
            for (int i = 0; i < this._valeursElements.Length; i++)
            {
                RapportCICEHelper.SetValeurLigne(ciceSalarieBulletin, (ElementCICE)i, this._valeursElements[i]);
            }
        }

        internal void SetProperties(
            Nullable<Guid> idCICESalarieBulletin,
            Nullable<DateTime> dateDebutBulletin,
            Nullable<DateTime> dateFinBulletin,
            Nullable<DateTime> dateValiditeBulletin,
            Nullable<int> numeroBulletin,
            TypeValeurCICE typeValeur,
            Nullable<decimal>[] valeursElements)
        {
            this._idCICESalarieBulletin = idCICESalarieBulletin;
            this._dateDebutBulletin = dateDebutBulletin;
            this._dateFinBulletin = dateFinBulletin;
            this._dateValiditeBulletin = dateValiditeBulletin;
            this._numeroBulletin = numeroBulletin;
            this._typeValeur = typeValeur;
            // Keeps the given array reference rather than a copy.
            this._valeursElements = valeursElements;
        }
    }
}
