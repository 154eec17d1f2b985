using AlteTra.Model.Main;
using AlteTra.Orchestra.Model.Validations;

namespace AlteTra.Orchestra.Model.Main
{
	/// <summary>
	/// classe des constantes modèle
	/// </summary>
	public class CstValidations : CstClasse
	{   
      /// <summary>
      ///  référence le manager model
      /// </summary>
      protected static readonly ValidationsManagerModel PaquetFactory=PaieOrchestraModel.Instance.ValidationsModel;  
  }
}
