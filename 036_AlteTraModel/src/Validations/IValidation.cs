/*
 * Persisted validation setting for one Traitement: mode, blocking and notification in two parallel
 * sets, with a read-only Libelle, transactable through IPaieTransactable.
 */
using AlteTra.Model.Salaries;
using Sage.Shared.Core;
using Valdera.Kernel.Meta;
using AlteTra.Model.Main;

namespace AlteTra.Model.Validations
{
	public interface IValidation : IPaieTransactable
	{
		Traitement TraitementValide { get; set; }
		bool BlocageSage { get; set; }
		ModeValidation ModeSage { get; set; }
		bool NotificationSage { get; set; }
		bool BlocageExpert { get; set; }
		ModeValidation ModeExpert { get; set; }
		bool NotificationExpert { get; set; }
		
		string Libelle { get; }
	}
}
