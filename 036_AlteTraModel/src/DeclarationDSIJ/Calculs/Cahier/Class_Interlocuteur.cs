/*
 * Contact role for the declaration: all its data comes from Class_Role, and its child list is a
 * new copy of the base class's list.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Interlocuteur de la déclaration (personne à contacter).
    /// </summary>
    [Serializable]
    public abstract class Class_Interlocuteur : Class_Role
    {
        public Class_Interlocuteur(Class_Base parent) : base(parent)
        {
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>(base.GetEnfants());
        }
    }
}
