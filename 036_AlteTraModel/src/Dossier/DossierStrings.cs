/*
 * A sealed strings class that adds nothing to DossierBaseStrings; the models below take their
 * ResourceManager from DossierBaseStrings directly.
 */
using System.Resources;
using Valdera.Kernel;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Collections;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Dossier;
namespace AlteTra.Model.Dossier
{
	public sealed class DossierStrings: DossierBaseStrings
    {
		public DossierStrings() {  }
    }
}
