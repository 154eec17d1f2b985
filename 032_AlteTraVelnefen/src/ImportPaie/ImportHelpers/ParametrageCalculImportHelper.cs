/*
 * Import helpers for calculation parametrages and their rubrique and variable lines. The parent
 * helper creates the parametrage import object, then walks the child rows through AjouteSousObjet.
 * Each child row gets its own helper, built with the parent's Code so that the child record points
 * back to the parametrage being imported. The ordre counter is passed by reference through every
 * helper, so numbering carries on across the whole tree.
 */
using System.Data;

using AlteTra.Model.ImportPaie;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{
	class ParametrageCalculImportHelper : DonneeImportHelper
	{
		IParametrageCalculImport _parametrageCalculImport;

		internal ParametrageCalculImportHelper(IImport import)
			: base(import)
		{
		}

		protected override DonneeImportObject CreeDonnee()
		{
			_parametrageCalculImport = MainManager.ImportPaieManager.CreateParametrageCalculImport();
			return (DonneeImportObject)_parametrageCalculImport;
		}

		protected override void AjouteSousObjet(DataRow row, ref int ordre)
		{
			// The child's table name picks the helper. Any table name not listed here is skipped
			// without error.
			switch (row.Table.TableName)
			{
				case "Rubrique":
					{
						// _parametrageCalculImport.Code is read here, so CreeDonnee must already
						// have run for this helper.
						new ParametrageCalculRubriqueImportHelper(Donnee.Import, _parametrageCalculImport.Code).Importe(row, ref ordre);
						break;
					}
				case "Variable":
					{
						new ParametrageCalculVariableImportHelper(Donnee.Import, _parametrageCalculImport.Code).Importe(row, ref ordre);
						break;
					}
				// Rubriques and Variables only group child rows. Recursing through
				// RemplitSousObjets brings their Rubrique or Variable rows back into this switch.
				case "Rubriques":
				case "Variables":
					{
						RemplitSousObjets(row, ref ordre);
						break;
					}
			}
		}
	}

	class ParametrageCalculRubriqueImportHelper : DonneeImportHelper
	{
		IParametrageCalculRubriqueImport _parametrageCalculRubriqueImport;

		internal ParametrageCalculRubriqueImportHelper(IImport import, string codeParametrageCalculImport)
			: base(import)
		{
			// Stamps the parent parametrage code on the rubrique import object that CreeDonnee
			// returns.
			_parametrageCalculRubriqueImport.CodeParametrage = codeParametrageCalculImport;
		}

		protected override DonneeImportObject CreeDonnee()
		{
			_parametrageCalculRubriqueImport = MainManager.ImportPaieManager.CreateParametrageCalculRubriqueImport();
			return (DonneeImportObject)_parametrageCalculRubriqueImport;
		}
	}

	class ParametrageCalculVariableImportHelper : DonneeImportHelper
	{
		IParametrageCalculVariableImport _parametrageCalculVariableImport;

		internal ParametrageCalculVariableImportHelper(IImport import, string codeParametrageCalculImport)
			: base(import)
		{
			// Stamps the parent parametrage code on the variable import object that CreeDonnee
			// returns.
			_parametrageCalculVariableImport.CodeParametrage = codeParametrageCalculImport;
		}

		protected override DonneeImportObject CreeDonnee()
		{
			_parametrageCalculVariableImport = MainManager.ImportPaieManager.CreateParametrageCalculVariableImport();
			return (DonneeImportObject)_parametrageCalculVariableImport;
		}
	}
}
