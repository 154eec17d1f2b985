namespace AlteTra.Model.DeclarationDSN.LienCalculsDSN
{
	/// <summary>
	/// Constantes utilisées par l'import (via Ubipatch) des éléments d'une DSN variables par année civile
	/// </summary>
	public class DsnPaieImportConstantes
	{
		/// <summary>
		/// The constructor does nothing; every member is static, so callers read the values without
		/// an instance.
		/// </summary>
		public DsnPaieImportConstantes()
		{

		}

		/// <summary>
		/// This is the value "10" that is compared with rubric S21.G00.40.011. It is kept as a
		/// string because rubric values are handled as text.
		/// </summary>
		public static string ValeurS21_G00_40_011Egale10 = "10";

		/// <summary>
		/// Constante pour la variable TSSCOTISATIONS du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableTSSCOTISATIONS = "TSSCOTISATIONS";

		/// <summary>
		/// Constante pour la variable TAUXABATTEMENTPROFESSIONNEL du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableTAUXABATTEMENTPROFESSIONNEL = "TAUXABATTEMENTPROFESSIONNEL";

		/// <summary>
		/// Constante pour la variable HoraireSalarie du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableHoraireSalarie = "HoraireSalarie";

		/// <summary>
		/// Constante pour la variable MULTIEMPLOYEUR du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableMULTIEMPLOYEUR = "MULTIEMPLOYEUR";

		/// <summary>
		/// Constante pour la variable CATEGORIE_SOCIOPRO du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableDadsuCATEGORIE_SOCIOPRO = "CATEGORIE_SOCIOPRO";

		/// <summary>
		/// Constante pour la variable COMPLEMENT_SOCIOPRO du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableDadsuCodeComplementPCS_ESE_DS = "COMPLEMENT_SOCIOPRO";

		/// <summary>
		/// Constante pour la variable Metier_BTP du fichier DADSUAnnuel.Variables.dll
		/// </summary>
		public static string VariableDadsuMETIER_BTP = "METIER_BTP";

	}
}
