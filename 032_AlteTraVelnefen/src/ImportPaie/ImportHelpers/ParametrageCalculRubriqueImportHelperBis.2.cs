using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;
using System;
using AlteTra.Model.Declarations;
using AlteTra.Model.PlanPaie;

namespace AlteTra.Velnefen.ImportPaie.ImportHelpers
{

	/// <summary>
	/// Variant of the rubrique import that keeps associations in the parent calculation helper
	/// instead of reading them from the calculation object.
	/// </summary>
	internal partial class ParametrageCalculRubriqueImportHelperBis : DonneeImportHelperBis
    {
        private ParametrageCalculImportHelperBis _calculImport;
    }
}
