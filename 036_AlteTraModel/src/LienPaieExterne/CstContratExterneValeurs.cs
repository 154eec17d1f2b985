/*
 * Exposes the property names of the external contract values model. These are option, population
 * and contract reference codes, each paired with a DSN counterpart, plus an affiliation date and
 * several beneficiary counts. Each name is read from the model at call time and is null while the
 * external-pay package is unavailable.
 */
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstContratExterneValeurs : CstDonneeExterne
	{



		/// <summary>
		/// Looked up through the shared package on every call rather than stored, so the names
		/// always come from whichever model instance is current.
		/// </summary>
		private static ContratExterneValeursModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.ContratExterneValeursModel;
			}
		}



		public static string CodeOption
		{
			get
			{
				return EntiteModel?.CodeOptionProperty.Name;
			}
		}


		public static string CodeOptionDSN
		{
			get
			{
				return EntiteModel?.CodeOptionDSNProperty.Name;
			}
		}


		public static string CodePopulation
		{
			get
			{
				return EntiteModel?.CodePopulationProperty.Name;
			}
		}


		public static string CodePopulationDSN
		{
			get
			{
				return EntiteModel?.CodePopulationDSNProperty.Name;
			}
		}


		public static string DateAffiliation
		{
			get
			{
				return EntiteModel?.DateAffiliationProperty.Name;
			}
		}


		public static string NbAdultesAyantsDroit
		{
			get
			{
				return EntiteModel?.NbAdultesAyantsDroitProperty.Name;
			}
		}


		public static string NbAutresAyantsDroit
		{
			get
			{
				return EntiteModel?.NbAutresAyantsDroitProperty.Name;
			}
		}


		/// <summary>
		/// NbAyantsDroit and NbAyantsDroitPaie are separate model properties; this class only
		/// returns their names and does not relate their values.
		/// </summary>
		public static string NbAyantsDroit
		{
			get
			{
				return EntiteModel?.NbAyantsDroitProperty.Name;
			}
		}


		public static string NbAyantsDroitPaie
		{
			get
			{
				return EntiteModel?.NbAyantsDroitPaieProperty.Name;
			}
		}


		public static string NbEnfantsAyantsDroit
		{
			get
			{
				return EntiteModel?.NbEnfantsAyantsDroitProperty.Name;
			}
		}


		public static string ReferenceContrat
		{
			get
			{
				return EntiteModel?.ReferenceContratProperty.Name;
			}
		}


		public static string ReferenceContratDSN
		{
			get
			{
				return EntiteModel?.ReferenceContratDSNProperty.Name;
			}
		}




	}
}
