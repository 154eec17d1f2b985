/*
 * Describes one child record of an employee: first and last name, birth date, sex, a Numero, the
 * ACharge flag, the owner's IdSalarie and a hidden Salarie reference.
 */
using System;
using System.ComponentModel;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using Valdera.Kernel.Collections;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Salaries
{
	public interface ISalarieEnfant : IPaieTransactable
	{
		string Prenom { get; set; }
		
		string Nom { get; set; }
		
		UbiDate DateNaissance { get; set; }
		
		SexeEnum Sexe { get; set; }
		
		int Numero { get; set; }
		
		bool ACharge { get; set; }
		
		Guid IdSalarie { get; set; }

		[Browsable(false)]
		ISalarie Salarie { get; set; }
	}
}
