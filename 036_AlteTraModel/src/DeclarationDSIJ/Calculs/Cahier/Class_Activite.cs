/*
 * Holds the employee's activity status as a coded wrapper, exposed as a string and stored through
 * SetValue under the name "Statut"; the class declares no child elements.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
    /// <summary>
    /// Activité du salarié (statut), transmise pour le formulaire maladie.
    /// </summary>
    [Serializable]
    public abstract class Class_Activite : Class_Base
    {
        private Simple_CodeStatutActivite _statut;

        public Class_Activite(Class_Base parent) : base(parent)
        {
        }

        public string Statut
        {
            get { return _statut; }
            set { SetValue(ref _statut, value, "Statut"); }
        }

        protected override List<Class_Base> GetEnfants()
        {
            return new List<Class_Base>();
        }
    }
}
