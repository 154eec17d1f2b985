/*
 * Serializable snapshot of a period's persisted fields, filled from a RapportCICEPeriode through
 * ChargeSauvegarde and written back by Sauve onto a stored period record.
 */
using System;
using AlteTra.Model.Main;
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationCICE.Rapport
{
    [Serializable]
    public class RapportCICEPeriodeSauvegarde
    {
        private Guid? _idCICESalariePeriode;
        private DateTime? _dateDebut;
        private DateTime? _dateFin;
        private int? _pourcentagePresence;
        private int? _identifiantMemePeriode;
        private bool _exclu;

        /// <summary>
        /// Leaves every field at its default.
        /// </summary>
        private RapportCICEPeriodeSauvegarde()
        {
        }

        internal RapportCICEPeriodeSauvegarde(RapportCICEPeriode periode)
        {
            periode.ChargeSauvegarde(this);
        }

        /// <summary>
        /// Finds the stored record by its identifier, then by employee and identical start and end
        /// dates, and creates one through the manager when neither matches. A matched record is
        /// removed from ciceSalariePeriodes, so no other snapshot can match it again, and the
        /// entries left afterwards are those no snapshot claimed.
        /// </summary>
        internal void Sauve(System.Collections.Generic.List<ICICESalariePeriode> ciceSalariePeriodes,
                            ICICESalarie ciceSalarie, IPaieMainManager mainManager)
        {
            ICICESalariePeriode ciceSalariePeriode = null;
            if (_idCICESalariePeriode.HasValue)
            {
                ciceSalariePeriode = ciceSalariePeriodes.Find(item => item.InstanceId == _idCICESalariePeriode.Value);
            }
            if (ciceSalariePeriode == null)
            {
                ciceSalariePeriode = ciceSalariePeriodes.Find(item => item.IdCICESalarie == ciceSalarie.InstanceId
                                                                      && item.DateDebut ==
                                                                      UbiDate.FromNullableDateTime(_dateDebut)
                                                                      && item.DateFin ==
                                                                      UbiDate.FromNullableDateTime(_dateFin));
            }

            if (ciceSalariePeriode == null)
            {
                // A new record gets the employee's identifier; the remaining fields are written
                // below for new and existing records alike.
                ciceSalariePeriode = mainManager.DeclarationCICEManager.CreateCICESalariePeriode();
                ciceSalariePeriode.IdCICESalarie = ciceSalarie.InstanceId;
            }
            else
            {
                ciceSalariePeriodes.Remove(ciceSalariePeriode);
            }
            
            ciceSalariePeriode.DateDebut = UbiDate.FromNullableDateTime(_dateDebut);
            ciceSalariePeriode.DateFin = UbiDate.FromNullableDateTime(_dateFin);
            ciceSalariePeriode.PourcentagePresence = _pourcentagePresence;
            ciceSalariePeriode.IdentifiantMemePeriode = _identifiantMemePeriode;
            ciceSalariePeriode.Exclu = _exclu;
        }

        /// <summary>
        /// Called by RapportCICEPeriode.ChargeSauvegarde; all six values replace the current ones.
        /// </summary>
        internal void SetProperties(Guid? idCICESalariePeriode, DateTime? dateDebut, DateTime? dateFin,
                                    int? pourcentagePresence, int? identifiantMemePeriode, bool exclu)
        {
            _idCICESalariePeriode = idCICESalariePeriode;
            _dateDebut = dateDebut;
            _dateFin = dateFin;
            _pourcentagePresence = pourcentagePresence;
            _identifiantMemePeriode = identifiantMemePeriode;
            _exclu = exclu;
        }
    }
}
