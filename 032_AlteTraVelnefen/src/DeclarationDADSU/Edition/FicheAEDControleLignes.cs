/*
 * Defines five serializable line types for the AED control sheet: supplementary pension funds,
 * compensation paid, notice periods, bonuses paid and previous salaries. Each type holds only
 * display-ready strings. Every type follows the same pattern. A static FACTORY instance of its
 * nested Factory is handed to the base constructor, the factory builds empty instances through the
 * (parent, mainManager) constructor, and the value constructor chains to that same constructor
 * with a null manager before filling the properties. The properties are get-only auto-properties,
 * so they can be set only in the value constructor. An instance created by a factory keeps every
 * string null.
 */
using System;
using AlteTra.Model.DeclarationDADSU.Edition;
using AlteTra.Model.Main;
using Valdera.Kernel.Meta;

namespace AlteTra.Velnefen.DeclarationDADSU.Edition
{
	/// <summary>
	/// Ligne caisse de retraite complémentaire de la fiche AED de contrôle : valeurs déjà mises en forme pour l'édition.
	/// </summary>
	[Serializable]
	public sealed class FicheAEDControleCaisseRetraiteCompl : PaieSerializableObject, IFicheAEDControleCaisseRetraiteCompl
	{
		/// <summary>
		/// A static field initializer, so it is already set before any instance constructor passes
		/// it to the base class.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		/// <summary>
		/// Used by the factory. No line data is set here, so Code and Libelle stay null.
		/// </summary>
		public FicheAEDControleCaisseRetraiteCompl(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Chaining to this(parent, null) selects the two-argument constructor. The object is
		/// therefore registered with FACTORY and no main manager before the two get-only values are
		/// assigned.
		/// </summary>
		public FicheAEDControleCaisseRetraiteCompl(object parent, string code, string libelle) : this(parent, null)
		{
			Code = code;
			Libelle = libelle;
		}

		public string Code { get; }
		public string Libelle { get; }

		/// <summary>
		/// Describes the type to the model layer. It pairs the interface name with the concrete
		/// type.
		/// </summary>
		public sealed class Factory : FicheAEDControleCaisseRetraiteComplModel
		{
			/// <summary>
			/// The string passed here must match the implemented interface name.
			/// </summary>
			public Factory() : base("IFicheAEDControleCaisseRetraiteCompl", typeof(FicheAEDControleCaisseRetraiteCompl))
			{
			}

			/// <summary>
			/// Creates a line with no manager and no values. The text fields are null until the
			/// value constructor is used instead.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent)
			{
				return new FicheAEDControleCaisseRetraiteCompl(parent, null);
			}

			/// <summary>
			/// Same as the overload above, but passes the manager through to the base class.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new FicheAEDControleCaisseRetraiteCompl(parent, mainManager);
			}
		}
	}

	/// <summary>
	/// Ligne indemnité versée de la fiche AED de contrôle : valeurs déjà mises en forme pour l'édition.
	/// </summary>
	[Serializable]
	public sealed class FicheAEDControleIndemnitesVersees : PaieSerializableObject, IFicheAEDControleIndemnitesVersees
	{
		/// <summary>
		/// Set before any constructor runs, as FACTORY is in the other line types.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		public FicheAEDControleIndemnitesVersees(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Chains to the manager constructor with null, then stores the already formatted type and
		/// amount strings.
		/// </summary>
		public FicheAEDControleIndemnitesVersees(object parent, string typeIndemnite, string montant) : this(parent, null)
		{
			TypeIndemnite = typeIndemnite;
			Montant = montant;
		}

		public string TypeIndemnite { get; }
		public string Montant { get; }

		public sealed class Factory : FicheAEDControleIndemnitesVerseesModel
		{
			public Factory() : base("IFicheAEDControleIndemnitesVersees", typeof(FicheAEDControleIndemnitesVersees))
			{
			}

			public override UbiSerializableObject CreateObject(object parent)
			{
				return new FicheAEDControleIndemnitesVersees(parent, null);
			}

			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new FicheAEDControleIndemnitesVersees(parent, mainManager);
			}
		}
	}

	/// <summary>
	/// Ligne préavis de la fiche AED de contrôle : valeurs déjà mises en forme pour l'édition.
	/// </summary>
	[Serializable]
	public sealed class FicheAEDControlePreavis : PaieSerializableObject, IFicheAEDControlePreavis
	{
		/// <summary>
		/// Static factory instance shared by every notice line. It is passed to the base
		/// constructor.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		public FicheAEDControlePreavis(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// The period bounds are stored as text exactly as passed in. No date parsing or order
		/// check happens here.
		/// </summary>
		public FicheAEDControlePreavis(object parent, string typePreavis, string periodeDebut, string periodeFin) : this(parent, null)
		{
			TypePreavis = typePreavis;
			PeriodeDebut = periodeDebut;
			PeriodeFin = periodeFin;
		}

		public string TypePreavis { get; }
		public string PeriodeDebut { get; }
		public string PeriodeFin { get; }

		public sealed class Factory : FicheAEDControlePreavisModel
		{
			public Factory() : base("IFicheAEDControlePreavis", typeof(FicheAEDControlePreavis))
			{
			}

			public override UbiSerializableObject CreateObject(object parent)
			{
				return new FicheAEDControlePreavis(parent, null);
			}

			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new FicheAEDControlePreavis(parent, mainManager);
			}
		}
	}

	/// <summary>
	/// Ligne prime versée de la fiche AED de contrôle : valeurs déjà mises en forme pour l'édition.
	/// </summary>
	[Serializable]
	public sealed class FicheAEDControlePrimeVersee : PaieSerializableObject, IFicheAEDControlePrimeVersee
	{
		/// <summary>
		/// Static factory instance shared by every bonus line.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		public FicheAEDControlePrimeVersee(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Stores the five formatted values for one bonus: type, amount, attachment period start
		/// and end, and payment date.
		/// </summary>
		public FicheAEDControlePrimeVersee(object parent, string typePrime, string montant, string periodeRattachementDebut, string periodeRattachementFin, string dateVersement) : this(parent, null)
		{
			TypePrime = typePrime;
			Montant = montant;
			PeriodeRattachementDebut = periodeRattachementDebut;
			PeriodeRattachementFin = periodeRattachementFin;
			DateVersement = dateVersement;
		}

		public string TypePrime { get; }
		public string Montant { get; }
		public string PeriodeRattachementDebut { get; }
		public string PeriodeRattachementFin { get; }
		public string DateVersement { get; }

		public sealed class Factory : FicheAEDControlePrimeVerseeModel
		{
			public Factory() : base("IFicheAEDControlePrimeVersee", typeof(FicheAEDControlePrimeVersee))
			{
			}

			public override UbiSerializableObject CreateObject(object parent)
			{
				return new FicheAEDControlePrimeVersee(parent, null);
			}

			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new FicheAEDControlePrimeVersee(parent, mainManager);
			}
		}
	}

	/// <summary>
	/// Ligne salaire précédent de la fiche AED de contrôle : valeurs déjà mises en forme pour l'édition.
	/// </summary>
	[Serializable]
	public sealed class FicheAEDControleSalairesPrecedents : PaieSerializableObject, IFicheAEDControleSalairesPrecedents
	{
		/// <summary>
		/// Static factory instance shared by every previous-salary line.
		/// </summary>
		public static readonly Factory FACTORY = new Factory();

		public FicheAEDControleSalairesPrecedents(object parent, UbiMainManager mainManager) : base(FACTORY, parent, mainManager)
		{
		}

		/// <summary>
		/// Stores six preformatted strings for one salary period. The amounts and durations are
		/// strings as well, so any arithmetic must happen before this object is built.
		/// </summary>
		public FicheAEDControleSalairesPrecedents(object parent, string periodeDebut, string periodeFin, string dateVersement, string tempsTravailPaye, string absenceNonRemuneree, string salaireBrutAssuranceChomage) : this(parent, null)
		{
			PeriodeDebut = periodeDebut;
			PeriodeFin = periodeFin;
			DateVersement = dateVersement;
			TempsTravailPaye = tempsTravailPaye;
			AbsenceNonRemuneree = absenceNonRemuneree;
			SalaireBrutAssuranceChomage = salaireBrutAssuranceChomage;
		}

		public string PeriodeDebut { get; }
		public string PeriodeFin { get; }
		public string DateVersement { get; }
		public string TempsTravailPaye { get; }
		public string AbsenceNonRemuneree { get; }
		public string SalaireBrutAssuranceChomage { get; }

		public sealed class Factory : FicheAEDControleSalairesPrecedentsModel
		{
			public Factory() : base("IFicheAEDControleSalairesPrecedents", typeof(FicheAEDControleSalairesPrecedents))
			{
			}

			/// <summary>
			/// Creates an empty line whose six strings stay null.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent)
			{
				return new FicheAEDControleSalairesPrecedents(parent, null);
			}

			public override UbiSerializableObject CreateObject(object parent, UbiMainManager mainManager)
			{
				return new FicheAEDControleSalairesPrecedents(parent, mainManager);
			}
		}
	}
}
