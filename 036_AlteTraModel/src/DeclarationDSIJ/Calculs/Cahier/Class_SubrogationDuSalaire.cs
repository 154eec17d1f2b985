/*
 * Holds the salary subrogation request of a salary attestation: an on/off choice, a start and end
 * date, and whether the salary is kept in full or in part. Turning the request on fills in any
 * missing dates from the work stoppage and picks full maintenance. Turning it off clears all three
 * values. The Debut and Fin getters return null while no request is made, so XML output and
 * Verifie see no dates then. EstDansFlux is true only when the request is both allowed and made.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	[Serializable]
	public abstract class Class_SubrogationDuSalaire : Class_Base
	{
		/// <summary>
		/// L'attestation de salaire à laquelle ce package appartient.
		/// </summary>
		private AttestationDeSalaire _attestationSalaire;
		/// <summary>
		/// Indique si on veut effectuer une demande de subrogatioin,
		/// en remplissant les dates.
		/// </summary>
		private bool _UI_DemandeSubrogation;
		/// <summary>
		/// Début de la période de subrogation.
		/// </summary>
		private Base_2380Date _debut;
		/// <summary>
		/// Fin de la période de subrogation.
		/// </summary>
		private Base_2380Date _fin;

		/// <summary>
		/// Maintien du salaire.
		/// </summary>
		private Simple_CodeMaintienSalaire _maintienSalaire;
		/// <summary>
		/// Maintien intégral du salaire.
		/// </summary>
		private bool _maintienIntegral;
		/// <summary>
		/// Maintien partiel du salaire.
		/// </summary>
		private bool _maintienPartiel;

		private bool _UI_DemandeSubrogationAutorisee = true;
		public Class_SubrogationDuSalaire(Class_Base parent)
			: base(parent)
		{
			// The work stoppage and form type read later come through this parent; a parent of any
			// other type leaves the field null.
			_attestationSalaire = parent as AttestationDeSalaire;
		}
		[XmlIgnore]
		public bool UI_DemandeSubrogationAutorisee
		{
			get { return _UI_DemandeSubrogationAutorisee; }
			set
			{
				// Withdrawing the permission also cancels a pending request, which clears its
				// dates and code. Granting it again restores nothing.
				if (SetValue(ref _UI_DemandeSubrogationAutorisee, value, "UI_DemandeSubrogationAutorisee") && !value)
					UI_DemandeSubrogation = false;
			}
		}
		[XmlIgnore]
		public bool UI_DemandeSubrogation
		{
			get { return _UI_DemandeSubrogation; }
			set
			{
				// The defaults and the clearing below run only when SetValue reports a change, so
				// setting the same value twice does nothing.
				if (SetValue(ref _UI_DemandeSubrogation, value, "UI_DemandeSubrogation"))
				{
					if (value)
					{
						if (!Debut.HasValue)
							Debut = _attestationSalaire.ContexteSalarie.ArretDeTravail.Debut;
						// Debut is set first because Fin is derived from it. If the stoppage
						// starts on day D, Fin becomes D+89, a 90-day span counted inclusively.
						if (!Fin.HasValue && Debut.HasValue)
							Fin = Debut.Value.AddDays(89);
						MaintienSalaire = "INT";
					}
					else
					{
						// The stored values are cleared rather than hidden, so a later request
						// takes fresh defaults instead of the old dates.
						Debut = null;
						Fin = null;
						MaintienSalaire = null;
					}
				}
			}
		}
		[XmlElement(DataType = "date")]
		public Nullable<System.DateTime> Debut
		{
			get { return UI_DemandeSubrogation ? _debut : null; }
			set
			{
				SetValue(ref _debut, value, "Debut");
			}
		}
		[XmlElement(DataType = "date")]
		public Nullable<System.DateTime> Fin
		{
			get { return UI_DemandeSubrogation ? _fin : null; }
			set
			{
				SetValue(ref _fin, value, "Fin");
			}
		}
		public string MaintienSalaire
		{
			get
			{
				// The getter rebuilds the code from the two flags on every read, and only for AT
				// forms with a request. When both flags are true, the result is "INT", because the
				// full flag is tested first.
				if (_attestationSalaire.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT && UI_DemandeSubrogation)
				{
					_maintienSalaire = UI_MaintienIntegral ? "INT" : (UI_MaintienPartiel ? "PAR" : null);
				}
				else _maintienSalaire = null;
				return _maintienSalaire;
			}
			set
			{
				if (SetValue(ref _maintienSalaire, value, "MaintienSalaire"))
				{
					// Keeps the two flags consistent with the code; null or any other value clears
					// both.
					SetValue(ref _maintienIntegral, (string)_maintienSalaire == "INT", "UI_MaintienIntegral");
					SetValue(ref _maintienPartiel, (string)_maintienSalaire == "PAR", "UI_MaintienPartiel");
				}
			}
		}
		[XmlIgnore]
		public bool UI_MaintienIntegral
		{
			get { return _maintienIntegral; }
			// These setters raise no change notice and leave _maintienSalaire alone. The
			// MaintienSalaire getter picks them up on its next read.
			set { _maintienIntegral = value; }
		}
		[XmlIgnore]
		public bool UI_MaintienPartiel
		{
			get { return _maintienPartiel; }
			set { _maintienPartiel = value; }
		}

		protected override List<Class_Base> GetEnfants()
		{
			return new List<Class_Base>();
		}

		public override bool EstDansFlux()
		{
			return UI_DemandeSubrogationAutorisee && UI_DemandeSubrogation;
		}

		public override string MessageChampObligatoire(string propertyName)
		{
			if (propertyName == "Debut")
				return " - Demande de subrogation : la date de début est obligatoire.";
			else if (propertyName == "Fin")
				return " - Demande de subrogation : la date de fin est obligatoire.";
			else if (propertyName == "MaintienSalaire")
				return " - Demande de subrogation : vous devez indiquer s'il s'agit d'un maintien de salaire intégral ou partiel.";
			return base.MessageChampObligatoire(propertyName);
		}
		protected override string Verifie()
		{
			// Checks run in order (start, end, then the maintenance code for AT forms only), and
			// the first missing field's message is returned.
			if (!Debut.HasValue)
			{
				return MessageChampObligatoire("Debut");
			}
			if (!Fin.HasValue)
			{
				return MessageChampObligatoire("Fin");
			}
			if (_attestationSalaire.ContexteSalarie.ArretDeTravail.UI_TypeFormulaire == TypeFormulaireDSIJ.AT && string.IsNullOrEmpty(MaintienSalaire))
			{
				return MessageChampObligatoire("MaintienSalaire");
			}
			return base.Verifie();
		}

	}
}
