/*
 * Abstract employer role that adds nothing to Class_Role; its child list is a new list that copies
 * the base's children.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Helper;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	[Serializable]
    public abstract class Class_Employeur : Class_Role
	{
		
		public Class_Employeur(Class_Base parent): base(parent)
		{
		}

		protected override List<Class_Base> GetEnfants()
		{
			List<Class_Base> result = new List<Class_Base>();
			result.AddRange(base.GetEnfants());
			return result;
		}
	}

}
