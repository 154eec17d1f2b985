using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.Model.Main;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	/// <summary>
	/// Site contracts are imported exactly as external contracts.
	/// </summary>
	class EtablissementContratImportHelperBis : ContratExterneImportHelperBis
	{
		public EtablissementContratImportHelperBis(ElementsImport elementsParent, IPaieMainManager mainManager,
			DADSUCahierTechnique dadsuCahierTechnique)
			: base(elementsParent, mainManager, dadsuCahierTechnique)
		{
		}
	}
}
