using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Administration;

namespace AlteTra.Orchestra.Model.Main
{
	/// <summary>
	/// classe des constantes modèle
	/// </summary>
	public class CstAdministration : CstClasse
	{   
      /// <summary>
      ///  référence le manager model
      /// </summary>
      protected static readonly AdministrationManagerModel PaquetFactory=PaieOrchestraModel.Instance.AdministrationModel;  
  }
}
