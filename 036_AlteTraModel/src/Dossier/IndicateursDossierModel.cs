/*
 * Defines the metadata for a record of dossier indicators: two payroll-mass amounts, headcount and
 * entry/exit figures, absence and leave rates for the current and previous period, payslip counts
 * by stage, two update markers and fifteen DSN counters. The constructor creates all thirty-four
 * descriptors in declaration order, names the table and runs an empty hook. It declares no index,
 * key or property reference. The NewCollection pair yields UbiList<IIndicateursDossier>. The class
 * only describes these values; nothing in it computes or aggregates them.
 */
using System;
using Valdera.Kernel.Meta;	
using Valdera.Kernel.Core;
using Valdera.Kernel.DateTime;
using AlteTra.Model.Main;

namespace AlteTra.Model.Dossier
{
	[System.Serializable]
	public abstract class IndicateursDossierModel : AlteTra.Model.Main.PaieTransactableModel
	{
		/// <summary>
		/// The two payroll-mass fields share one decimal domain, and the four absence and leave
		/// fields further down share another.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty MasseSalarialeCouranteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty MasseSalarialePrecedenteProperty;
		/// <summary>
		/// Headcount, entry, exit and payslip counts (eleven fields in all) use nullable Int64 with
		/// no Mandatory flag, while the DSN counters use plain Int64Domain with Mandatory. The two
		/// groups therefore differ in whether an empty value is allowed by their domain.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty EffectifPeriodeCouranteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty EffectifPeriodePrecedenteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SalariesSortisProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty SalariesEntresProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty AbsencePeriodeEnCoursProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty AbsencePeriodePrecedenteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CongesPeriodeEnCoursProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty CongesPeriodePrecedenteProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NombreSalariesAbsentsProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NombreSalariesEnCongesProperty;
		/// <summary>
		/// The payslip counts follow the stages ACalculer, Calcules, Edites, Valides and
		/// Disponibles, but Valides and Disponibles are declared after DateMiseAjour, so
		/// declaration order does not follow that sequence.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty NombreBulletinACalculerProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NombreBulletinsCalculesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NombreBulletinsEditesProperty;
		/// <summary>
		/// DateMiseAjour is a 255-character string, not a date domain, so any date kept here is
		/// text and sorts as text. For example, "10/01" sorts before "9/01" because '1' precedes
		/// '9'.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty DateMiseAjourProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NombreBulletinsValidesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty NombreBulletinsDisponiblesProperty;
		/// <summary>
		/// The fifteen DSN counters form a grid of three families (ArretTravail, Mensuelle,
		/// FinContrat) by five states (EnPreparation, EnCours, Rejetees, Acceptees, Anomalies).
		/// They are declared out of grid order: the Anomalies trio comes after FinContratEnCours,
		/// and FinContratAcceptees comes after LastUpdate.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty DsnArretTravailEnPreparationProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnArretTravailEnCoursProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnArretTravailRejeteesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnArretTravailAccepteesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnMensuelleEnPreparationProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnMensuelleEnCoursProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnMensuelleRejeteesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnMensuelleAccepteesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnFinContratEnPreparationProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnFinContratEnCoursProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnArretTravailAnomaliesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnFinContratAnomaliesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnMensuelleAnomaliesProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnFinContratRejeteesProperty;
		/// <summary>
		/// LastUpdate is the second update marker; unlike DateMiseAjour, it uses the timestamp
		/// domain.
		/// </summary>
		public readonly Valdera.Kernel.Meta.UbiProperty LastUpdateProperty;
		public readonly Valdera.Kernel.Meta.UbiProperty DsnFinContratAccepteesProperty;

		protected IndicateursDossierModel(Valdera.Kernel.Meta.UbiBaseWorld world, System.Type type, string name) : base(world, type, name, "IndicateursDossier")
		{
			// Both payroll-mass lines repeat the arguments (20, 5, false, "DecimalMontant")
			// literally, so changing one line without the other gives the current and previous
			// amounts different domains.
			MasseSalarialeCouranteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MasseSalarialeCourante", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			MasseSalarialePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "MasseSalarialePrecedente", Valdera.Kernel.Core.UbiDecimal.Domain.Make(20, 5, false, "DecimalMontant"), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// Each nullable count builds its own domain through MakeNullable on the shared
			// Int64Domain; the DSN counters use Int64Domain directly.
			EffectifPeriodeCouranteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "EffectifPeriodeCourante", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			EffectifPeriodePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "EffectifPeriodePrecedente", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			SalariesSortisProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SalariesSortis", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			SalariesEntresProperty = new Valdera.Kernel.Meta.UbiProperty(this, "SalariesEntres", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			// The four absence and leave properties use Make(5, 2, false, null), with no domain
			// name, unlike the DecimalMontant amounts; all four are Mandatory, while the
			// neighbouring headcounts are not.
			AbsencePeriodeEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AbsencePeriodeEnCours", Valdera.Kernel.Core.UbiDecimal.Domain.Make(5, 2, false, null), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			AbsencePeriodePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "AbsencePeriodePrecedente", Valdera.Kernel.Core.UbiDecimal.Domain.Make(5, 2, false, null), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			CongesPeriodeEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CongesPeriodeEnCours", Valdera.Kernel.Core.UbiDecimal.Domain.Make(5, 2, false, null), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			CongesPeriodePrecedenteProperty = new Valdera.Kernel.Meta.UbiProperty(this, "CongesPeriodePrecedente", Valdera.Kernel.Core.UbiDecimal.Domain.Make(5, 2, false, null), Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			NombreSalariesAbsentsProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreSalariesAbsents", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			NombreSalariesEnCongesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreSalariesEnConges", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			NombreBulletinACalculerProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreBulletinACalculer", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			NombreBulletinsCalculesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreBulletinsCalcules", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			NombreBulletinsEditesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreBulletinsEdites", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			// Uses the same 255-character string domain arguments as the journal and business
			// fields of the integration model.
			DateMiseAjourProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DateMiseAjour", Valdera.Kernel.Core.UbiString.Domain.Make(255, Valdera.Kernel.Core.UbiString.Domain.CmpEnum.IgnoreCase, Valdera.Kernel.Core.UbiString.Domain.CharConstraintEnum.DbCharacterSet, false, true));
			NombreBulletinsValidesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreBulletinsValides", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			NombreBulletinsDisponiblesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "NombreBulletinsDisponibles", Valdera.Kernel.Core.UbiInteger.Int64Domain.MakeNullable());
			// The DSN counters start here; each is Mandatory on Int64Domain, and the grid shape
			// described at the field declarations holds only as long as these lines keep one entry
			// per family and state.
			DsnArretTravailEnPreparationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnArretTravailEnPreparation", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnArretTravailEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnArretTravailEnCours", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnArretTravailRejeteesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnArretTravailRejetees", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnArretTravailAccepteesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnArretTravailAcceptees", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnMensuelleEnPreparationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnMensuelleEnPreparation", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnMensuelleEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnMensuelleEnCours", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnMensuelleRejeteesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnMensuelleRejetees", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnMensuelleAccepteesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnMensuelleAcceptees", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnFinContratEnPreparationProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnFinContratEnPreparation", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnFinContratEnCoursProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnFinContratEnCours", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// This is the only property built with the overload that takes the name twice; the
			// second string sits where the other lines pass the domain. The remaining DSN counters
			// use the shorter form.
			DsnArretTravailAnomaliesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnArretTravailAnomalies", "DsnArretTravailAnomalies", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnFinContratAnomaliesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnFinContratAnomalies", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnMensuelleAnomaliesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnMensuelleAnomalies", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			DsnFinContratRejeteesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnFinContratRejetees", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);
			// LastUpdate is the only timestamp in this model and has no Mandatory flag, so a
			// record can exist without it.
			LastUpdateProperty = new Valdera.Kernel.Meta.UbiProperty(this, "LastUpdate", Valdera.Kernel.DateTime.UbiTimestamp.DefaultDomain);
			DsnFinContratAccepteesProperty = new Valdera.Kernel.Meta.UbiProperty(this, "DsnFinContratAcceptees", Valdera.Kernel.Core.UbiInteger.Int64Domain, Valdera.Kernel.Meta.UbiProperty.Flags.Mandatory);

			// Set after all thirty-four descriptors, followed by the factory-patcher flag and the
			// hook, in the same order as the other models.
			TableName = "IndicateursDossier";
			CanHaveFactoryPatcher = false;
			ConstructorUserCode();
		}

		/// <summary>
		/// Hides the base NewCollection with a typed return; the cast throws InvalidCastException
		/// if the base call yields another collection type.
		/// </summary>
		public new Valdera.Kernel.Collections.UbiList<IIndicateursDossier> NewCollection()
		{
			return (Valdera.Kernel.Collections.UbiList<IIndicateursDossier>) base.NewCollection();
		}

		/// <summary>
		/// Builds the typed list and forwards the contents, sort expressions, sort bits,
		/// restricting values and read-only flag unchanged.
		/// </summary>
		public override Valdera.Kernel.Collections.UbiCollection NewCollection(object[] contents, Valdera.Kernel.Expressions.UbiExpression[] sortExpressions, int sortBits, object[] restrictingValues, bool readOnly)
		{
			return new Valdera.Kernel.Collections.UbiList<IIndicateursDossier>(this, contents, sortExpressions, sortBits, restrictingValues, readOnly);
		}

		/// <summary>
		/// The key repeats the interface's full name as a literal, so renaming IIndicateursDossier
		/// requires editing this string too.
		/// </summary>
		protected override string GetDefaultRegistrationKey()
		{
			return "AlteTra.Model.Dossier.IIndicateursDossier";
		}

		/// <summary>
		/// Shares DossierBaseStrings with the other two models here, so resource names for all
		/// three come from one resource set.
		/// </summary>
		public override System.Resources.ResourceManager GetResourceManager()
		{
			return DossierBaseStrings.ResourceManager;
		}

		/// <summary>
		/// Empty hook, run last in the constructor once every descriptor and the table settings
		/// exist.
		/// </summary>
		private void ConstructorUserCode()
		{
		}
	}
}
