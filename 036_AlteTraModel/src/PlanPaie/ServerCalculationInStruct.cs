using System;
using System.Xml.Serialization;

namespace AlteTra.Model.PlanPaie
{
	/// <summary>
	/// Paramètres envoyés au serveur pour l'évaluation d'un script quinto
	/// Ce dernier sera en charge de l'exécution des scripts de variables
	/// qui ont des paramètres dynamiques et doivent donc être re-exécutés
	/// à chaque itération de variable.
	/// </summary>
	[Serializable]
	public class ServerCalculationInStruct
	{
		#region Properties, Methods and Initialization
		/// <summary>
		/// Nom de la variable dont on souhaite récupérer la valeur
		/// </summary>
		public String Name;
		/// <summary>
		/// Expression du calcul Quinto.
		/// </summary>
		public String Expression;
		/// <summary>
		/// Nom du script qui doit être exécuté.
		/// </summary>
		public String ScriptName;

		#endregion Properties, Methods and Initialization
	}
}
