using System;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Collections;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;

namespace AlteTra.Model.Salaries
{
	/// <summary> IAssociationSalariePosteOrganisme</summary>
	public interface IAssociationSalariePosteOrganisme : IPaieTransactable
	{
		#region SalariePoste
		/// <summary> SalariePoste property </summary>
		[System.ComponentModel.Browsable(false)]
		ISalariePoste SalariePoste { get; }
		#endregion
		#region IdSalariePoste
		/// <summary> IdSalariePoste property </summary>
		Guid IdSalariePoste { get; set; }
		#endregion
		#region Organisme
		/// <summary> Organisme property </summary>
		[System.ComponentModel.Browsable(false)]
		IOrganisme Organisme { get; }
		#endregion
		#region IdOrganisme
		/// <summary> IdOrganisme property </summary>
		Guid IdOrganisme { get; set; }
		#endregion
		#region Exclus
		/// <summary> Exclus property </summary>
		bool Exclus { get; set; }
		#endregion
		#region CodePopulationNormeDUCS
		/// <summary> CodePopulationNormeDUCS property </summary>		
		string CodePopulationNormeDUCS { get; set; }
		#endregion

	}
}
