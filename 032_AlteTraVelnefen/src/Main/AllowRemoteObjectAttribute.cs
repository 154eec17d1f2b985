using System;

namespace AlteTra.Velnefen.Main
{
	/// <summary>
	/// Marque un paramètre d'une méthode de l'agent distant qui peut recevoir une valeur d'objet
	/// distant (code du contrat, code de la rubrique).
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter)]
	public sealed class AllowRemoteObjectAttribute : Attribute
	{
		public AllowRemoteObjectAttribute()
		{
		}

		/// <summary>
		/// Pour la méthode nommée seulement.
		/// </summary>
		public AllowRemoteObjectAttribute(string methodName)
		{
			MethodName = methodName;
		}

		public string MethodName { get; private set; }
	}
}
