using System;
using System.Xml.Serialization;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Résultat de l'exécution d'un script quinto sur le serveur
	/// </summary>
	[Serializable]
	public class ServerCalculationOutStruct
	{
		#region Properties, Methods and Initialization
		/// <summary>
		/// Nom de la variable dont on souhaitait récupérer la valeur
		/// </summary>
		public String Name;
		/// <summary>
		/// Valeur obtenue.
		/// </summary>
		public object Value;
		#endregion Properties, Methods and Initialization
	}



}
