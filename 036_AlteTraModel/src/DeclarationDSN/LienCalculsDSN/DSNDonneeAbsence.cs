/*
 * Holds one absence as readonly fields set once by the constructor, with the instance id allowed
 * to be null. The constructor stores its arguments as given, so the order of the dates and the
 * unit of the duration depend on the caller.
 */
using System;

namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
    public class DSNDonneeAbsence
    {
        public readonly Guid? InstanceId;
        public readonly Valdera.Kernel.DateTime.UbiDate DateDebut;
        public readonly Valdera.Kernel.DateTime.UbiDate DateFin;
        public readonly Valdera.Kernel.DateTime.UbiDate DateValidite;
        public readonly string Motif;
        public readonly decimal Duree;

        public DSNDonneeAbsence(Guid? instanceId, Valdera.Kernel.DateTime.UbiDate dateDebut, Valdera.Kernel.DateTime.UbiDate dateFin, Valdera.Kernel.DateTime.UbiDate dateValidite, string motif, decimal duree)
        {
            InstanceId = instanceId;
            DateDebut = dateDebut;
            DateFin = dateFin;
            DateValidite = dateValidite;
            Motif = motif;
            Duree = duree;
        }
    }
}
