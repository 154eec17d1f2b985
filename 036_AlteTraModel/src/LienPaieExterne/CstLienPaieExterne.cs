using AlteTra.Model.Main;
using Valdera.Kernel.Collections;

namespace AlteTra.Model.LienPaieExterne
{
	/// <summary>
	/// Root of the external-link constants classes; it gives every subclass access to the shared
	/// model package.
	/// </summary>
	public class CstLienPaieExterne : CstClasse
	{



		/// <summary>
		/// Returns null instead of propagating an exception, so the static accessors are safe to
		/// call before the models are loaded.
		/// </summary>
		protected static LienPaieExterneManagerModel PaquetModel
		{
			get
			{
				try
				{
					return PaieModel.Instance.LienPaieExterneModel;
				}
				catch
				{
					// Si une exception est levée peut être parce que les modèles ne sont pas encore chargés.
					return null;
				}
			}
		}



	}
}
