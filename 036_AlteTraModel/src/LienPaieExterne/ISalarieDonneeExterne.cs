/*
 * Declares ISalarieDonneeExterne, which adds only a settable IdSalarie Guid to what IDonneeExterne
 * declares.
 */
namespace AlteTra.Model.LienPaieExterne
{
	using System;
	using Sage.Shared.Core;

	using Valdera.Kernel.Core;
	using Valdera.Kernel.DateTime;
	using Valdera.Kernel.Meta;
	using Valdera.Kernel.Collections;
using AlteTra.Model.Main;

		public interface ISalarieDonneeExterne : AlteTra.Model.LienPaieExterne.IDonneeExterne
		{
			#region Properties Exposed
			System.Guid			IdSalarie			{get ; set ;}
			#endregion Properties
		}
}
