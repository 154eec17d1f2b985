using Seg=AlteTra.Orchestra.Model.Administration;
using Vl =AlteTra.Orchestra.Model.Validations;

using AlteTra.Model.Main;

namespace AlteTra.Orchestra.Model.Main
{
	/// <summary>
	/// Classe générale. Les constantes d'une Orchestra Entite spécifique doivent être définies dans une CstEntiteSpecifique.
	/// </summary>
	public class CstMessage
   {
       /// <summary>
       /// Intitule utilise dans Messagebox
       /// </summary>
       /// <returns></returns>
       public const string IntituleSage = "SAGE";
	}
}
