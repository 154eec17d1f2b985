using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Fiches;

namespace AlteTra.Report.ReportHelpers.DeclarationDADSU
{
	/// <summary>
	/// Rubrique comparée entre la paie et la DADSU
	/// L'objet SxxBase peut ne pas être fourni mais ses données doivent être fournies : Numero, Nom
	/// </summary>
	internal class ComparateurDadsuRubrique
	{
		public SxxBase		Rubrique			{ get; }								// Rubrique associée (peut être null)
		public string		Numero				{ get; }								// Numéro de la rubrique
		public string		Libelle				{ get; }								// Libellé de la rubrique
		/// <summary>
		/// This can be changed after construction. The cell reads it when it is built, so a change
		/// must be made before the group is created.
		/// </summary>
		public int?			NbDecimales			{ get; set; }							// Nombre de décimales à imprimer. Si null alors valeur par défaut = 2
		public ParentProcheEnum ParentProche		{ get; }								// ParentProche de la rubrique

		// Evaluation du montant à afficher de la rubrique
		public SxxBase.ExpressionMontantEnum ExpressionMontant { get; set; } = SxxBase.ExpressionMontantEnum.Sans;

		/// <summary>
		/// Parent le plus proche de la rubrique
		/// </summary>
		internal enum ParentProcheEnum
		{
			Salarie,
			PeriodeActivite,
			DONNEE_CODIFICATION
		}


		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="rubrique">Rubrique référencée</param>
		/// <param name="imprimerNumero">Imprimer le numéro de la rubrique à la place du libellé</param>
		/// <param name="parentProche">Parent le plut proche de cette rubrique : Salarié ou Périodeactivité</param>
		internal ComparateurDadsuRubrique(SxxBase rubrique, bool imprimerNumero, ParentProcheEnum parentProche) : this(rubrique, rubrique.Numero, rubrique.Nom, imprimerNumero, parentProche)
		{
		}

		/// <summary>
		/// Constructeur
		/// </summary>
		/// <param name="rubrique">Rubrique référencée</param>
		/// <param name="numero">Numéro de la rubrique</param>
		/// <param name="libelle">Libellé de la rubrique</param>
		/// <param name="imprimerNumero">Imprimer le numéro de la rubrique à la place du libellé</param>
		/// <param name="parentProche">Parent le plut proche de cette rubrique : Salarié ou Périodeactivité</param>
		internal ComparateurDadsuRubrique(SxxBase rubrique, string numero, string libelle, bool imprimerNumero, ParentProcheEnum parentProche)
		{
			Rubrique = rubrique;
			Numero = numero;
			// When imprimerNumero is set, the number replaces the label, so the column headers and
			// titles show the number.
			Libelle = imprimerNumero ? Numero : libelle;
			ParentProche = parentProche;
			NbDecimales = null;
		}
	}
}
