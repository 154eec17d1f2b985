/*
 * Validation-grid row: for one Traitement, a label and identification plus paired Expert and
 * non-Expert mode, blocking, notification, status and state text, all read-write, unlike
 * IValidation's Libelle.
 */
using AlteTra.Model.Main;

namespace AlteTra.Model.Validations
{
	public interface ISaisieValidation
	{
		#region Properties
		Traitement TraitementValide { get; set; }
		string Libelle { get; set; }
		string Identification { get; set; }
		ModeValidation ModeExpert { get; set; }
		ModeValidation ModeSage { get; set; }
		bool BlocageExpert { get; set; }
		bool BlocageSage { get; set; }
		bool NotificationExpert { get; set; }
		bool NotificationSage { get; set; }
		bool StatutExpert { get; set; }
		bool StatutSage { get; set; }
		string EtatSage { get; set; }
		string EtatExpert { get; set; }
		#endregion
	}	
}
