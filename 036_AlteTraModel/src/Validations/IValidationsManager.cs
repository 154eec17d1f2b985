/*
 * Declares the validation manager: it reads and writes the validation grid as ISaisieValidation
 * rows, reduces two status flags to one answer for bulletin editions, and offers lookup, query,
 * delete and create methods for IValidation.
 */
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

using AlteTra.Model.Parametres;
using AlteTra.Model.Bulletins;
using AlteTra.Model.Main;
using AlteTra.Model.Salaries;

using System;

using Sage.Shared.Core;

namespace AlteTra.Model.Validations
{
	/// <summary>
	/// Interface de déclaration du manager pour le service métier Validations.
    /// </summary>
	public interface IValidationsManager : UbiManager
	{
		IPaieMainManager MainManager { get; }
		/// <summary>
		/// Both arguments are bools, so swapping them compiles without warning; keep statutSage
		/// first and statutExpert second.
		/// </summary>
		bool EditionBulletinValide(bool statutSage, bool statutExpert);
		/// <summary>
		/// The grid travels as a whole UbiList: read it here, edit the rows, then pass the list
		/// back to EcritSaisieValidation.
		/// </summary>
		UbiList<ISaisieValidation> LitSaisieValidation();
		void EcritSaisieValidation(UbiList<ISaisieValidation> listeSaisieValidation);
	#region ========== Méthodes liées à l'objet Validation ==========
		IValidation GetValidationByPK(Guid instanceId);
		/// <summary>
		/// The secondary key is the Traitement value itself, with no Guid involved.
		/// </summary>
		IValidation GetValidationBySK(Traitement traitementValide);

		UbiList<IValidation> GetAllValidations();
		UbiList<IValidation> GetAllValidations(SbfQueryContext queryContext);
		UbiList<IValidation> GetValidations(string suchThat, string distinctOn, string sortedBy);
		UbiList<IValidation> GetValidations(SbfQueryContext queryContext, string suchThat, string distinctOn, string sortedBy);
		bool DeleteValidation(IValidation validation, UbiErrorContainer errorContainer);
		#region ========== Méthodes de création des objets liés à ce service ==========
		IValidation CreateValidation();
		#endregion
	#endregion
		
	}
}
