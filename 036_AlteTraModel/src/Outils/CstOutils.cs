using AlteTra.Model.Main;

namespace AlteTra.Model.Outils
{
	public class CstOutils : CstClasse
	{
		/// <summary>
		/// Retourne le model Outils du CstClasse
		/// </summary>
		protected new static OutilsManagerModel PaquetModel
		{
			get
			{
				// Any exception from reading PaieModel.Instance is swallowed and turned into null.
				try
				{
					return PaieModel.Instance.OutilsModel;
				}
				catch
				{
					return null;
				}
			}
		}
	}
}
