/*
 * Carries the period, selected establishment ids, grouping mode and periodicity of a DUCS amount
 * detail report; the id list starts empty, not null.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.DateTime;

namespace AlteTra.Model.DeclarationDSN.Edition
{
    public class ParametresDetailMontantsDUCS
    {
        public UbiDate DateDebut { get; set; }

        public UbiDate DateFin { get; set; }

        public List<Guid> IdEtablissements { get; set; } = new List<Guid>();

        public string CurrentModeRegroupement { get; set; }

        public string CurrentPeriodicite { get; set; }
    }
}
