using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Revenus du salarié (salaires, rappels, interruptions, minimum salarial).
    /// </summary>
    [Serializable]
    public abstract class Class_Revenu : Class_Base
    {
        public Class_Revenu(Class_Base parent) : base(parent)
        {
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>();
        }
    }
}
