/*
 * Abstract sender role whose read-only Signature is derived from the sender's usage name and first
 * name; its children are those returned by Class_Role.
 */
using System;
using System.Collections.Generic;
using Valdera.Kernel.Core.Helper;
using System.Text;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	[Serializable]
    public abstract class Class_Emetteur : Class_Role
	{
		
		public Class_Emetteur(Class_Base parent): base(parent)
		{
		}

		public string Signature
		{
			// Works only when the runtime object is a Package_Emetteur: usage name A and first
			// name B give "A B", encoded as ISO-8859-1 bytes and then Base64.
			get { return System.Convert.ToBase64String(UTF8Encoding.GetEncoding("ISO-8859-1").GetBytes(string.Format("{0} {1}", ((Package_Emetteur)this).Pphysique.Nom.Usage, ((Package_Emetteur)this).Pphysique.Nom.Prenom))); }
			set { throw new System.Exception("Cannot set read-only property "); }
		}

		protected override List<Class_Base> GetEnfants()
		{
			List<Class_Base> result = new List<Class_Base>();
			result.AddRange(base.GetEnfants());
			return result;
		}
	}

}
