/*
 * Holds the fixed text labels for the nodes of a DUCS declaration tree, one string constant per
 * record kind or group. Because they are const, the text is copied into any code that uses them
 * when that code is compiled.
 */
namespace AlteTra.GenerationCOPLAT.Donnees
{
	#region Classe DucsDonneesCst
	/// <summary>
	/// Classe DucsDonneesCst
	/// </summary>
	public static class DucsDonneesCst 
	{
		#region Constantes publiques
		/// <summary>
		/// Labels for single records begin with the record's three-character code in parentheses.
		/// The DEB and FIN codes are the same tags the loader tests against the first three
		/// characters of each line.
		/// </summary>
		public const string Interface_Declaration="(DEB) Déclaration";
		public const string Interface_Destinataire1="(MR1) Destinataire";
		public const string Interface_Destinataire2="(MR2) Destinataire";
		public const string Interface_Destinataire3="(MR3) Destinataire";
		public const string Interface_Emetteur1="(FR1) Emetteur";
		public const string Interface_Emetteur2="(FR2) Emetteur";
		public const string Interface_Emetteur3="(FR3) Emetteur";
		public const string Interface_Declarant1="(DT1) Déclarant ";
		public const string Interface_Declarant2="(DT2) Déclarant";
		public const string Interface_Declarant3="(DT3) Déclarant";
		public const string Interface_TiersRedacteur1="(AE1) Tiers rédacteur";
		public const string Interface_TiersRedacteur2="(AE2) Tiers rédacteur";
		public const string Interface_TiersRedacteur3="(AE3) Tiers rédacteur";
		public const string Interface_EntiteRegrpt1="(FZ1) Entité de regroupement";
		public const string Interface_EntiteRegrpt2="(FZ2) Entité de regroupement";
		public const string Interface_EntiteRegrpt3="(FZ3) Entité de regroupement";
		public const string Interface_GeneralitesDeclaration="(GEN) Généralités déclaration";
		public const string Interface_FinDeclaration="(FIN) Fin des déclarations";
		/// <summary>
		/// These labels carry no code in parentheses. They match the container nodes, such as
		/// units, cotisations, transports and payments, which hold no record of their own.
		/// </summary>
		public const string Interface_UniteDeclaree="Unité déclarée";
		public const string Interface_Cotisations="Cotisations";
		public const string Interface_Cotisation="Cotisation";
		public const string Interface_Transports="Transports";
		public const string Interface_Transport="Transport";
		public const string Interface_Paiements="Paiements";
		public const string Interface_Paiement="Paiement";
		public const string Interface_TransportsTAT="Transports TAT";
		public const string Interface_TransportTAT="Transport TAT";
		public const string Interface_Unite1="(EN1) Unité";
		public const string Interface_Unite2="(EN2) Entité";
		public const string Interface_Unite3="(EN3) Entité";
		/// <summary>
		/// Interface_Unite41 and Interface_Unite42 hold identical text, so the two cannot be told
		/// apart by label alone.
		/// </summary>
		public const string Interface_Unite41="(EN4) Entité";
		public const string Interface_Unite42="(EN4) Entité";
		/// <summary>
		/// This one also starts with EN4 and differs only in its words.
		/// </summary>
		public const string Interface_EcartUnite="(EN4) Ecart unité";
		#endregion Constantes publiques
	}
	#endregion Classe DucsCst
}
