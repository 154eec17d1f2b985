/*
 * Occupational physician role: all its data comes from Class_Role, and it returns a new copy of
 * the base class's child list.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Médecin du travail de l'établissement (formulaire AT).
    /// </summary>
    [Serializable]
    public abstract class Class_MedecinDuTravail : Class_Role
    {
        public Class_MedecinDuTravail(Class_Base parent) : base(parent)
        {
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>(base.GetEnfants());
        }
    }
}
