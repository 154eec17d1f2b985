/*
 * Declares a string-only row that links a rubric and its organisme, each with code and label, to
 * population, assiette, special-condition and cotisation qualifier codes.
 */
namespace AlteTra.Model.DeclarationDUCS.Editions
{
	public interface IListeRubriquesDucsRetraite
	{
		string CodeRubrique { get; set; }
		string CodeOrganisme { get; set; }
		string LibelleOrganisme { get; set; }
		string LibelleRubrique { get; set; }
		string CodePopulationNorme { get; set; }
		string CodePopulationInstitution { get; set; }
		string CodeAssiette { get; set; }
		string QualifiantAssiette { get; set; }
		string CodeConditionSpecialeCotisation { get; set; }
		string QualifiantLigneCotisation { get; set; }
		string QualifiantAGFFAPEC { get; set; }
	}
}
