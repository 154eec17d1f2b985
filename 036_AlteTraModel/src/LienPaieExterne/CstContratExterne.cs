/*
 * Gives the property names of the external contract model, so callers can build scripts and
 * queries without writing column names by hand. Each getter reads the model again through the
 * shared package accessor, so nothing is cached, and a null package yields null for every name.
 * Members inherited from CstDonneeExterne, such as Code and ScriptEgalCode, can also be reached
 * through this class.
 */
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

namespace AlteTra.Model.LienPaieExterne
{

	public class CstContratExterne : CstDonneeExterne
	{



		/// <summary>
		/// Private, so each subclass keeps its own model lookup under the same name without
		/// clashing.
		/// </summary>
		private static ContratExterneModel EntiteModel
		{
			get
			{
				return CstLienPaieExterne.PaquetModel?.ContratExterneModel;
			}
		}



		public static string CodeDelegataireGestion
		{
			get
			{
				return EntiteModel?.CodeDelegataireGestionProperty.Name;
			}
		}


		public static string CodeCaisseMSA
		{
			get
			{
				return EntiteModel?.CodeCaisseMSAProperty.Name;
			}
		}


		public static string CodeCaisseCIBTP
		{
			get
			{
				return EntiteModel?.CodeCaisseCIBTPProperty.Name;
			}
		}


		public static string CodeDestinataire
		{
			get
			{
				return EntiteModel?.CodeDestinataireProperty.Name;
			}
		}


		public static string NumeroRattachement
		{
			get
			{
				return EntiteModel?.NumeroRattachementProperty.Name;
			}
		}


		public static string Intitule
		{
			get
			{
				return EntiteModel?.IntituleProperty.Name;
			}
		}


		public static string IdCaisseExterne
		{
			get
			{
				return EntiteModel?.IdCaisseExterneProperty.Name;
			}
		}


		public static string NePasDeclarerDADSU
		{
			get
			{
				return EntiteModel?.NePasDeclarerDADSUProperty.Name;
			}
		}


		public static string NePasDeclarerDSN
		{
			get
			{
				return EntiteModel?.NePasDeclarerDSNProperty.Name;
			}
		}


		public static string DecalagePaie
		{
			get
			{
				return EntiteModel?.DecalagePaieProperty.Name;
			}
		}




	}
}
