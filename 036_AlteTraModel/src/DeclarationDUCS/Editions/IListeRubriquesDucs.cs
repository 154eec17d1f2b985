/*
 * Declares one row that links a payroll rubric, by code and label, to its DUCS code, label, EDI
 * code and format, its organisme, and a set of nullable flags.
 */
namespace AlteTra.Model.DeclarationDUCS.Editions
{
	public interface IListeRubriquesDucs
	{
		string CodeRubrique { get; set; }
		string LibelleRubrique { get; set; }
		string CodeDucs { get; set; }
		string LibelleCodeDucs { get; set; }
		string CodeDucsEDI { get; set; }
		/// <summary>
		/// These flags are three-state: null differs from false, so a test like == true treats null
		/// and false the same.
		/// </summary>
		bool? TauxAT { get; set; }
		bool? Base { get; set; }
		bool? BaseDeplafonnee { get; set; }
		bool? BasePlafonnee { get; set; }
		bool? MontantSalarial { get; set; }
		bool? MontantPatronal { get; set; }
		bool? MontantPatEtSalDeplaf { get; set; }
		bool? MontantPatEtSalPlaf { get; set; }
		string CodeSub { get; set; }
		string QualifiantSubMontant { get; set; }
		string QualifiantSubMontant2 { get; set; }
		string FormatCodeDucs { get; set; }
		string CodeOrganisme { get; set; }
		string LibelleOrganisme { get; set; }
	}
}
