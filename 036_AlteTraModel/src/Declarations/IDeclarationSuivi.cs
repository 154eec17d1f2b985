using System;
using Valdera.Kernel;
using Valdera.Kernel.DateTime;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using AlteTra.Model.Dossier;
using AlteTra.Model.Salaries;
using Valdera.Security;
using AlteTra.Model.Main;

namespace AlteTra.Model.Declarations
{
	/// <summary> Interface commune aux objets suivis.</summary>
	public interface IDeclarationSuivi
	{
		/// <summary> Dit si l'envoi est autorisé.</summary>
		bool EnvoiAutorise {	get;	}

		/// <summary> Dit si la suppression est autorisée.</summary>
		bool SuppressionAutorisee {	get;	}

		/// <summary> Dit si la modification est autorisée.</summary>
		bool ModificationAutorisee {	get;	}

		/// <summary> Dit si l'objet est nouveau.</summary>
		bool EstNouvelle {	get;	}

		/// <summary> Dit si l'objet est envoyé.</summary>
		bool EstEnvoyee {	get;	}

		/// <summary> Dit si l'objet est terminée.</summary>
		bool EstTerminee {	get;	}

		/// <summary> Modifie le statut de la suivi.</summary>
		void SetNouvelle( bool nouvelle );
		/// <summary> Modifie le statut de la suivi.</summary>
		void SetEnvoyee( bool envoyee );
		/// <summary> Modifie le statut de la suivi.</summary>
		void SetTerminee( bool terminee );

		/// <summary> Retourne le label de l'objet</summary>
		string Label { get;	}

		/// <summary> Retourne la description de l'objet</summary>
		string Resume { get;	}

		/// <summary> Id de la suivi</summary>
		Guid IdDeclarationSuivi { get; }
	}
}
