/*
 * Display labels for the parts of a DUCS declaration shown in the interface; record-level labels
 * are prefixed with their record code in parentheses, such as DEB, FR1 or EN4, while grouping
 * labels like Cotisations or Paiements carry plain names.
 */
namespace AlteTra.GenerationCOPLAT.Donnees
{
    public class DUCSDonneesCst
    {
		#region Libellés de l'interface
		/// <summary>
		/// Participant labels come in numbered triples, 1 to 3 per role, for the MR, FR, DT, AE and
		/// FZ codes.
		/// </summary>
		public static string Interface_Declaration = "(DEB) Déclaration";
		public static string Interface_Destinataire1 = "(MR1) Destinataire";
		public static string Interface_Destinataire2 = "(MR2) Destinataire";
		public static string Interface_Destinataire3 = "(MR3) Destinataire";
		public static string Interface_Emetteur1 = "(FR1) Emetteur";
		public static string Interface_Emetteur2 = "(FR2) Emetteur";
		public static string Interface_Emetteur3 = "(FR3) Emetteur";
		public static string Interface_Declarant1 = "(DT1) Déclarant ";
		public static string Interface_Declarant2 = "(DT2) Déclarant";
		public static string Interface_Declarant3 = "(DT3) Déclarant";
		public static string Interface_TiersRedacteur1 = "(AE1) Tiers rédacteur";
		public static string Interface_TiersRedacteur2 = "(AE2) Tiers rédacteur";
		public static string Interface_TiersRedacteur3 = "(AE3) Tiers rédacteur";
		public static string Interface_EntiteRegrpt1 = "(FZ1) Entité de regroupement";
		public static string Interface_EntiteRegrpt2 = "(FZ2) Entité de regroupement";
		public static string Interface_EntiteRegrpt3 = "(FZ3) Entité de regroupement";

		public static string Interface_GeneralitesDeclaration = "(GEN) Généralités déclaration";
		public static string Interface_FinDeclaration = "(FIN) Fin des déclarations";


		/// <summary>
		/// Plural and singular pairs such as Cotisations/Cotisation, Transports/Transport and
		/// Paiements/Paiement are declared side by side.
		/// </summary>
		public static string Interface_UniteDeclaree = "Unité déclarée";
		public static string Interface_Cotisations = "Cotisations";
		public static string Interface_Cotisation = "Cotisation";
		public static string Interface_Transports = "Transports";
		public static string Interface_Transport = "Transport";
		public static string Interface_Paiements = "Paiements";
		public static string Interface_Paiement = "Paiement";
		public static string Interface_TransportsTAT = "Transports TAT";
		public static string Interface_TransportTAT = "Transport TAT";
		public static string Interface_Unite1 = "(EN1) Unité";
		public static string Interface_Unite2 = "(EN2) Entité";
		public static string Interface_Unite3 = "(EN3) Entité";
		/// <summary>
		/// Interface_Unite41 and Interface_Unite42 share the same text, and Interface_EcartUnite
		/// also carries the EN4 code, so the label alone cannot tell these entries apart.
		/// </summary>
		public static string Interface_Unite41 = "(EN4) Entité";
		public static string Interface_Unite42 = "(EN4) Entité";
		public static string Interface_EcartUnite = "(EN4) Ecart unité";

		#endregion
	}
} 
