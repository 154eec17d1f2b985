/*
 * Models the return to work after a work stoppage as a type code and a date, attached to a parent
 * Package_ArretDeTravail. The type code is the single stored state: three UI booleans (not
 * resumed, medical part-time, personal part-time) are read back from it. Setting any of those
 * booleans rebuilds the code through SetTypeReprise, which also uses whether the salary
 * attestation is the initial one. Each real change of Type pushes whether subrogation is allowed
 * to the attestation's subrogation package and raises notifications for the three UI flags.
 * Verifie checks, in order, the type, the date and whether the type is compatible with a
 * subrogation request.
 */
using System;
using System.Xml.Serialization;

namespace AlteTra.Model.DeclarationDSIJ.Calculs.Cahier
{
	/// <summary>
	/// Reprise d'activité.
	/// </summary>
	[Serializable()]
    public class Class_ReprisedActivite : Class_Base
	{
		/// <summary>
		/// Parent.
		/// </summary>
		private Package_ArretDeTravail _arret;
        private Base_2380Date _date;

		/// <summary>
		/// Constructeur par défaut requis par la sérialisation.
		/// </summary>
		private Class_ReprisedActivite() : this(null)
		{
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent"></param>
		public Class_ReprisedActivite(Class_Base parent) : base(parent)
		{
			// _arret is null when the parent is not a Package_ArretDeTravail, as with the
			// serialization constructor that passes null. The Type setter, the UI setters,
			// EstDansFlux and Verifie all dereference it, so they need such a parent.
			_arret = parent as Package_ArretDeTravail;
		}

		//------------------------------------

		static public bool NonRepris(string typeReprise, TypeFormulaireDSIJ typeFormulaire)
		{
			// NRP means not resumed, except on the InterruptionSup6Mois form, where this returns
			// false even for NRP.
			return (typeReprise == RepriseActivite_Type_NRP) && (typeFormulaire != TypeFormulaireDSIJ.InterruptionSup6Mois);
		}
        internal static bool NonRepris(Class_ReprisedActivite reprise)
        {
            return NonRepris(reprise.Type, reprise._arret.UI_TypeFormulaire);
        }

        //------------------------------------

        static public bool RepriseTempsPartiel(string typeReprise)
		{
			// Two medical codes (MME, MMI) and two personal codes (TPE, TPI) make up the part-time
			// cases.
			return (typeReprise == RepriseActivite_Type_MME) || (typeReprise == RepriseActivite_Type_MMI) || (typeReprise == RepriseActivite_Type_TPE) || (typeReprise == RepriseActivite_Type_TPI);
		}

		//------------------------------------

		public bool DemandeSubrogationAutorisee()
		{
			// Only RPE and TPE refuse subrogation; every other code, NRP included, allows it.
			return	(Type != RepriseActivite_Type_RPE) &&
					(Type != RepriseActivite_Type_TPE);
		}

		//------------------------------------

		/// <summary>
		/// Type de reprise.
		/// </summary>
		private Simple_CodeTypeRepriseActivite _type = (Simple_CodeTypeRepriseActivite)"NRP";

		/// <summary>
		/// Type de reprise.
		/// </summary>
		public string Type
		{
			get
			{
				return _type;
			}
			set
			{
				// The side effects run only when SetValue returns true, so assigning the current
				// code again neither re-pushes the subrogation flag nor raises notifications.
				if (SetValue(ref _type, (Simple_CodeTypeRepriseActivite)value, "Type"))
				{
					_arret.Salarie.AttestationSalaire.SubrogationDuSalaire.UI_DemandeSubrogationAutorisee = DemandeSubrogationAutorisee();
					// The three UI flags have no fields of their own and are computed from Type,
					// so bindings learn of their change only through these notifications.
					NotifyProperty("UI_NonRepris");
					NotifyProperty("UI_TempsPartielMedical");
					NotifyProperty("UI_TempsPartielPersonnel");
				}
			}
		}

		//------------------------------------

        /// <summary>
        /// Date de reprise.
        /// </summary>
        [XmlElement(DataType = "date")]
        public DateTime? Date
        {
            get
            {
                return _date;
            }
            set
            {
                SetValue(ref _date, value, "Date");
            }
        }

        //------------------------------------

		static public void SetTypeReprise(ref string type, ref DateTime? date, bool nonRepris, bool tpsPartielMedical, bool tpsPartielPersonnel, bool attestationInitiale)
		{
			// The flags are tried by priority: not resumed wins, then medical part-time, then
			// personal part-time, else a full return. Each branch picks the "I" code when the
			// attestation is initial and the "E" code otherwise. Only the not-resumed branch
			// clears the date; the others leave it as it was. Example: nonRepris false, medical
			// true, personal true, initial false gives MME.
			if (nonRepris)
			{
				type = RepriseActivite_Type_NRP;
				date = null;
			}
			else
			if (tpsPartielMedical)
			{
				if (attestationInitiale)
				{
					type = RepriseActivite_Type_MMI;
				}
				else
				{
					type = RepriseActivite_Type_MME;
				}
			}
			else
			if (tpsPartielPersonnel)
			{
				if (attestationInitiale)
				{
					type = RepriseActivite_Type_TPI;
				}
				else
				{
					type = RepriseActivite_Type_TPE;
				}
			}
			else
			{
				if (attestationInitiale)
				{
					type = RepriseActivite_Type_RPI;
				}
				else
				{
					type = RepriseActivite_Type_RPE;
				}
			}
		}

		//------------------------------------

		static public bool Get_UI_NonRepris(string type)
		{
			return type == RepriseActivite_Type_NRP;
		}

		static public void Set_UI_NonRepris(bool value, ref string type, ref DateTime? date, bool tpsPartielMedical, bool tpsPartielPersonnel, bool attestationInitiale)
		{
			SetTypeReprise(ref type, ref date, value, tpsPartielMedical, tpsPartielPersonnel, attestationInitiale);
		}

        [XmlIgnore]
		public bool UI_NonRepris
		{
			get
			{
				return Get_UI_NonRepris(Type);
			}
			set
			{
				// Properties cannot be passed by ref, so Type and Date are copied into locals,
				// recomputed, then written back. Type is written first, which runs its subrogation
				// and notification side effects.
				string t = Type;
				DateTime? d = Date;
                // Example: with Type TPE and a non-initial attestation, setting false keeps
                // medical false and personal true, so Type stays TPE. Setting true gives NRP and
                // clears Date.
                Set_UI_NonRepris(value, ref t, ref d, UI_TempsPartielMedical, UI_TempsPartielPersonnel, _arret.Salarie.AttestationSalaire.Initiale);
				Type = t;
				Date = d;
			}
		}

		//------------------------------------

		static public bool Get_UI_TempsPartielMedical(string type)
		{
			return (type == RepriseActivite_Type_MME) || (type == RepriseActivite_Type_MMI);
		}

		static public void Set_UI_TempsPartielMedical(bool value, ref string type, ref DateTime? date, bool nonRepris, bool tpsPartielPersonnel, bool attestationInitiale)
		{
			// Turning medical on forces the personal flag off. The current not-resumed flag is
			// passed unchanged, so while Type is NRP, setting this to true still yields NRP,
			// because not resumed has priority in SetTypeReprise.
			SetTypeReprise(ref type, ref date, nonRepris, value, value ? false : tpsPartielPersonnel, attestationInitiale);
		}

        [XmlIgnore]
		public bool UI_TempsPartielMedical
		{
			get
			{
				return Get_UI_TempsPartielMedical(Type);
			}
			set
			{
				string t = Type;
				DateTime? d = Date;
                Set_UI_TempsPartielMedical(value, ref t, ref d, UI_NonRepris, (UI_TempsPartielPersonnel && value) ? false : UI_TempsPartielPersonnel, _arret.Salarie.AttestationSalaire.Initiale);
				Type = t;
				Date = d;
			}
		}

		//------------------------------------

		static public bool Get_UI_TempsPartielPersonnel(string type)
		{
			return (type == RepriseActivite_Type_TPE) || (type == RepriseActivite_Type_TPI);
		}

		static public void Set_UI_TempsPartielPersonnel(bool value, ref string type, ref DateTime? date, bool nonRepris, bool tpsPartielMedical, bool attestationInitiale)
		{
			// Turning personal part-time on clears the medical flag; turning it off keeps the
			// medical flag, so the result falls back to a medical code or to a full return.
			SetTypeReprise(ref type, ref date, nonRepris, value ? false : tpsPartielMedical, value, attestationInitiale);
		}

        [XmlIgnore]
		public bool UI_TempsPartielPersonnel
		{
			get
			{
				return Get_UI_TempsPartielPersonnel(Type);
			}
			set
			{
				string t = Type;
				DateTime? d = Date;
				Set_UI_TempsPartielPersonnel(value, ref t, ref d, UI_NonRepris, UI_TempsPartielMedical, _arret.Salarie.AttestationSalaire.Initiale);
				Type = t;
				Date = d;
			}
		}

		//------------------------------------ Class_Base

		protected override System.Collections.Generic.List<Class_Base> GetEnfants()
		{
			return new System.Collections.Generic.List<Class_Base>();
		}
		public override bool EstDansFlux()
		{
			// Left out of the output stream on the InterruptionSup6Mois form.
			return _arret.UI_TypeFormulaire != TypeFormulaireDSIJ.InterruptionSup6Mois;
		}

		//------------------------------------

		public string LibelleType(string code)
		{
			return AttestationDeSalaire.ListeTables.FindLibelle(Table.RepriseActivite, code);
		}

		protected override string Verifie()
		{
			// UI_NonRepris is false for a null or empty Type, so this check fires exactly when no
			// code is set.
			if (!UI_NonRepris && string.IsNullOrEmpty(Type))
			{
				return " - Le type de reprise est obligatoire.";
			}
			// Any set code other than NRP requires a return date.
			if ((Type != RepriseActivite_Type_NRP) && !string.IsNullOrEmpty(Type) && (Date == null))
			{
				return " - La date de reprise est obligatoire.";
			}
			// A subrogation request together with RPE or TPE is rejected, and the message names
			// both codes through their table labels.
			if (_arret.Salarie.AttestationSalaire.SubrogationDuSalaire.UI_DemandeSubrogation && !DemandeSubrogationAutorisee())
			{
				return " - La subrogation ne peut pas être demandée en cas de \"" + LibelleType(RepriseActivite_Type_RPE) + "\" ou de \"" + LibelleType(RepriseActivite_Type_TPE) + "\".";
			}
			// The first failing check returns its message; the base checks run only after all
			// three pass.
			return base.Verifie();
		}
	}
}
