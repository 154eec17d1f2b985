/*
 * Abstract professional role that adds nothing to Class_Role and returns a new list copying the
 * base's children.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Helper;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	[Serializable]
    public abstract class Class_Professionnel : Class_Role
	{
		
		public Class_Professionnel(Class_Base parent): base(parent)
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
