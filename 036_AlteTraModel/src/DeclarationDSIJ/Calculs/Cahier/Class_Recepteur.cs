/*
 * Declares an abstract, serializable role whose GetEnfants returns a fresh list copied from the
 * base role's children, adding none.
 */
using System.Collections.Generic;

using Valdera.Kernel.Core;



namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	[System.Serializable]
	public abstract class Class_Recepteur : Class_Role
	{
        public Class_Recepteur(Class_Base parent) : base(parent) { }

        protected override List<Class_Base> GetEnfants()
        {
            List<Class_Base> l = new List<Class_Base>(base.GetEnfants());

            return l;
        }

	}

}
