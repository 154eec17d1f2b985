/*
 * Describes the AuthenticationServiceActivation script class: it reports the class's Coala name
 * and builds new instances of it.
 */
using CalneLia.Kernel.Model.Common;

namespace CalneLia.Kernel.Model.Site
{
	public sealed class AuthenticationServiceActivationClass : ObjetLangageGOOClass
	{
		public override string _NomClasseCoala()
		{
			return "AuthenticationServiceActivation";
		}

		public override object NewInstance()
		{
			return new AuthenticationServiceActivation();
		}
	}
}
