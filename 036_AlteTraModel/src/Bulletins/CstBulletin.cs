/*
 * Gives payroll queries the stored names of the bulletin entity's columns, builds condition
 * strings over them, and filters lists of IBulletin in memory. Every name getter reads
 * EntiteModel, which comes from the inherited PaquetModel, and returns null while that model is
 * unavailable; scripts built at that time carry null member names. The string builders pass those
 * names and the given dates to the shared CstClasse helpers and join the pieces with the inherited
 * Et and Ou. ScriptDansPeriode picks between the payment-date (Cumul) reading and the end-date
 * (work period) reading, both as a string and over a list.
 */
using System;
using UBK = Valdera.Kernel;

using UBC = Valdera.Kernel.Core;
using UBE = Valdera.Kernel.Expressions;
using UBM = Valdera.Kernel.Meta;

using US = Valdera.Security.Model;

using SPM = AlteTra.Model;
using SPMP = AlteTra.Model.PlanPaie;

namespace AlteTra.Model.Bulletins
{
	public sealed class CstBulletin : CstBulletins
	{

		/// <summary>
		/// Null when PaquetModel is null, and every getter below checks this before reading a
		/// property name.
		/// </summary>
		public static BulletinModel EntiteModel
		{
			get { return PaquetModel != null ? PaquetModel.BulletinModel : null; }
		}

		public static string InstanceName
		{
			get { return EntiteModel != null ? EntiteModel.Name : null; }
		}

		public static string TableName
		{
			get { return EntiteModel != null ? EntiteModel.TableName : null; }
		}

		/// <summary>
		/// Returns the model itself, so it is null whenever EntiteModel is.
		/// </summary>
		public static UBM.UbiBaseObject.Factory Factory
		{
			get { return EntiteModel; }
		}

		public static string IdSalariePoste
		{
			get{return EntiteModel != null ? EntiteModel.IdSalariePosteProperty.Name : null;}
		}

		public static string DateFin
		{
			get{return EntiteModel != null ? EntiteModel.DateFinProperty.Name : null;}
		}

		public static string DateDebut
		{
			get{return EntiteModel != null ? EntiteModel.DateDebutProperty.Name : null;}
		}

		public static string Numero
		{
			get{return EntiteModel != null ? EntiteModel.NumeroProperty.Name : null;}
		}

		public static string DatePaiement
		{
			get{return EntiteModel != null ? EntiteModel.DatePaiementProperty.Name : null;}
		}

		internal static string CalculDecalageDesactivePourFiltre
		{
			get{return EntiteModel != null ? EntiteModel.CalculDecalageDesactivePourFiltreProperty.Name : null;}
		}

		internal static string TypeBulletin
		{
			get{return EntiteModel != null ? EntiteModel.TypeProperty.Name : null;}
		}

		internal static string StatutInterne
		{
			get{return EntiteModel != null ? EntiteModel.StatutInterneProperty.Name : null;}
		}

		internal static string DS_DateValidite
		{
			get{return EntiteModel != null ? EntiteModel.DS_DateValiditeProperty.Name : null;}
		}

		public static string DateDeclaration
		{
			get{return EntiteModel != null ? EntiteModel.DateDeclarationProperty.Name : null;}
		}
		public static string DateDeclarationPaie
		{
			get{return EntiteModel != null ? EntiteModel.DateDeclarationPaieProperty.Name : null;}
		}

		/// <summary>
		/// Joins two conditions with Et: DateDebut is tested against date with
		/// ScriptInferieurEgalDate and DateFin with ScriptSuperieurEgalDate. A bulletin running
		/// from the 1st to the 31st covers the 15th.
		/// </summary>
		public static string ScriptCouvreDate(UBK.DateTime.UbiDate date)
		{

			return AlteTra.Model.Main.CstClasse.ScriptConcatene(
				AlteTra.Model.Main.CstClasse.ScriptInferieurEgalDate(DateDebut,date),
				Et,
				AlteTra.Model.Main.CstClasse.ScriptSuperieurEgalDate(DateFin, date));
		}

		/// <summary>
		/// The dates are crossed: DateDebut is tested against the period's end and DateFin against
		/// its start. A bulletin from the 1st to the 31st of one month therefore matches a period
		/// from the 15th of that month to the 15th of the next, although neither range contains the
		/// other.
		/// </summary>
		public static string ScriptCouvrePeriode(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{

			return AlteTra.Model.Main.CstClasse.ScriptConcatene(
				AlteTra.Model.Main.CstClasse.ScriptInferieurEgalDate(DateDebut, dateFin),
				Et,
				AlteTra.Model.Main.CstClasse.ScriptSuperieurEgalDate(DateFin, dateDebut));
		}

		/// <summary>
		/// Only DateFin is tested and the bulletin's start plays no part, so a bulletin running
		/// from the 25th of one month to the 5th of the next falls in a window on the second month.
		/// </summary>
		public static string ScriptDansPeriodeTravail(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptBetweenDates(DateFin, dateDebut, dateFin);
		}

		/// <summary>
		/// In-memory counterpart of the string overload. Unlike the private filters below, it
		/// always returns a new collection, which is empty when no bulletin's DateFin lies between
		/// dateDebut and dateFin inclusive.
		/// </summary>
		public static UBK.Collections.UbiList<IBulletin> ScriptDansPeriodeTravail(
			UBK.Collections.UbiList<IBulletin> bulletins, UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			UBK.Collections.UbiList<IBulletin> resultat = Main.PaieUbiList.Bulletins.NewBulletinCollection();
			foreach (IBulletin bulletin in bulletins)
			{
				UBK.DateTime.UbiDate dateTest = bulletin.DateFin;
				if (dateTest >= dateDebut && dateTest <= dateFin)
				{
					resultat.Add(bulletin);
				}
			}
			return resultat;
		}

		/// <summary>
		/// Two bracketed alternatives joined by Ou. Bulletins with
		/// CalculDecalageDesactivePourFiltre false are matched on DatePaiement, and those with it
		/// true on DateFin. The brackets keep each Et bound to its own flag test.
		/// </summary>
		public static string ScriptDansPeriodeCumul(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{

			return AlteTra.Model.Main.CstClasse.ScriptConcatene(
					"(",
					AlteTra.Model.Main.CstClasse.ScriptEgalBool(CalculDecalageDesactivePourFiltre, false),
					Et,
					AlteTra.Model.Main.CstClasse.ScriptBetweenDates(DatePaiement, dateDebut, dateFin),
					")",
				Ou,
				"(",
					AlteTra.Model.Main.CstClasse.ScriptEgalBool(CalculDecalageDesactivePourFiltre, true),
					Et,
					AlteTra.Model.Main.CstClasse.ScriptBetweenDates(DateFin, dateDebut, dateFin),
					")"
				);


		}

		public static string ScriptBulletinPosterieur(UBK.DateTime.UbiDate debut)
		{
			return AlteTra.Model.Main.CstClasse.ScriptSuperieurEgalDate(DateFin, debut);
		}

		public static string ScriptBulletinInferieur(UBK.DateTime.UbiDate fin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptInferieurEgalDate(DateFin, fin);
		}

		public static string ScriptBulletinStrictementInferieur(UBK.DateTime.UbiDate fin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptInferieurDate(DateFin, fin);
		}

		/// <summary>
		/// The enum is cast to short before it reaches ScriptEgalEnum, so the condition compares
		/// the stored numeric value.
		/// </summary>
		public static string ScriptEgalTypeBulletin(TypeBulletinEnum typeBulletin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptEgalEnum(TypeBulletin, (short)typeBulletin);
		}

		public static string ScriptPaiementDansPeriode(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{

			return AlteTra.Model.Main.CstClasse.ScriptBetweenDates(DatePaiement, dateDebut, dateFin);


		}

		/// <summary>
		/// RechercheDate.Cumul selects the payment-date rule, and every other value falls back to
		/// the DateFin rule.
		/// </summary>
		public static string ScriptDansPeriode(SPMP.RechercheDate typeDate, UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			if (typeDate == SPMP.RechercheDate.Cumul)
			{
				return ScriptDansPeriodeCumul(dateDebut,dateFin);
			}
			return ScriptDansPeriodeTravail(dateDebut, dateFin);

		}

		/// <summary>
		/// Returns null, not an empty list, when no bulletin matches, because both private filters
		/// create their collection only on the first match. forceSansDecalage matters only on the
		/// Cumul path.
		/// </summary>
		public static UBK.Collections.UbiList<IBulletin> ScriptDansPeriode(
			UBK.Collections.UbiList<IBulletin> bulletins, SPMP.RechercheDate typeDate, UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin, bool forceSansDecalage = false)
		{
			if (typeDate == SPMP.RechercheDate.Cumul)
			{
				return ScriptDansPeriodeCumul(bulletins, dateDebut, dateFin, forceSansDecalage);
			}
			return InternalScriptDansPeriodeTravail(bulletins, dateDebut, dateFin);
		}

		/// <summary>
		/// Same DateFin test as the public list overload, but the result stays null until a
		/// bulletin qualifies.
		/// </summary>
		private static UBK.Collections.UbiList<IBulletin> InternalScriptDansPeriodeTravail(
			UBK.Collections.UbiList<IBulletin> bulletins, UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			UBK.Collections.UbiList<IBulletin> resultat = null;
			foreach (IBulletin bulletin in bulletins)
			{
				UBK.DateTime.UbiDate dateTest = bulletin.DateFin;
				if (dateTest >= dateDebut && dateTest <= dateFin)
				{
					if (resultat == null)
					{
						resultat = Main.PaieUbiList.Bulletins.NewBulletinCollection();
					}
					resultat.Add(bulletin);
				}
			}
			return resultat;
		}

		/// <summary>
		/// Chooses which date to test for each bulletin, then keeps the bulletin if that date lies
		/// between dateDebut and dateFin inclusive. Returns null when nothing matches.
		/// </summary>
		private static UBK.Collections.UbiList<IBulletin> ScriptDansPeriodeCumul(
			UBK.Collections.UbiList<IBulletin> bulletins, UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin, bool forceSansDecalage = false)
		{
			UBK.Collections.UbiList<IBulletin> resultat = null;
			foreach (IBulletin bulletin in bulletins)
			{
				UBK.DateTime.UbiDate dateTest;
				// DateFin is used when the bulletin's own flag is set or when the thread-wide
				// SansDecalageDePaie is on. The string version reads only the stored flag, so the
				// two can disagree while the thread setting is active.
				if (bulletin.CalculDecalageDesactivePourFiltre || Main.PaieVariablesThread.SansDecalageDePaie)
				{
					dateTest = bulletin.DateFin;
				}
				else if (forceSansDecalage)
				{
					// With forceSansDecalage, a bulletin ending before 2017 whose stored
					// CalculDecalageDesactiveStocke is false still uses DatePaiement, and later
					// bulletins use DateFin. Example: a pre-2017 bulletin ending on the 31st and
					// paid on the 5th of the next month, with the stored flag false, is counted in
					// the next month's window.
					dateTest = bulletin.DateFin.Year < 2017
						&& bulletin.BulletinParametres.CalculDecalageDesactiveStocke == false
						? bulletin.DatePaiement
						: bulletin.DateFin;
				}
				else
				{
					// Default case: the payment date decides, so a bulletin for one month that is
					// paid early the next month is counted in the next month's window.
					dateTest = bulletin.DatePaiement;
				}
				if (dateTest >= dateDebut && dateTest <= dateFin)
				{
					if (resultat == null)
					{
						resultat = Main.PaieUbiList.Bulletins.NewBulletinCollection();
					}
					resultat.Add(bulletin);
				}
			}
			return resultat;
		}

		/// <summary>
		/// ScriptMembre compares two members here. DateFin is passed as a property name, not a date
		/// value, so the condition relates two columns of the same bulletin.
		/// </summary>
		private static string ScriptDateDeclarationValide()
		{
			return AlteTra.Model.Main.CstClasse.ScriptMembre(DateDeclaration, Superieur, DateFin);
		}

		private static string ScriptDateDeclarationPaieValide()
		{
			return AlteTra.Model.Main.CstClasse.ScriptMembre(DateDeclarationPaie, Superieur, DateFin);
		}

		private static string ScriptDateDeclarationDansPeriode(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptBetweenDates(DateDeclaration, dateDebut, dateFin);
		}
		private static string ScriptDateDeclarationPaieDansPeriode(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptBetweenDates(DateDeclarationPaie, dateDebut, dateFin);
		}

		/// <summary>
		/// Requires DateDeclaration to be later than the bulletin's own DateFin and also to fall
		/// within the given period.
		/// </summary>
		public static string ScriptDateDeclarationValideEtDansPeriode(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptConcatene(
				ScriptDateDeclarationValide(),
				Et,
				ScriptDateDeclarationDansPeriode(dateDebut, dateFin));
		}

		/// <summary>
		/// Wraps a single ScriptMembre in ScriptConcatene, passing the literal "null" as the
		/// right-hand operand.
		/// </summary>
		public static string ScriptDateDeclarationNull()
		{
			return AlteTra.Model.Main.CstClasse.ScriptConcatene(
				AlteTra.Model.Main.CstClasse.ScriptMembre(DateDeclaration,Egal,"null"));
		}

		/// <summary>
		/// Three conditions joined by Et: DateDeclarationPaie after DateFin, DateDeclaration equal
		/// to null, and DateDeclarationPaie within the period. A bulletin that already has a
		/// DateDeclaration never matches.
		/// </summary>
		public static string ScriptDateDeclarationPaieValideEtDansPeriode(UBK.DateTime.UbiDate dateDebut, UBK.DateTime.UbiDate dateFin)
		{
			return AlteTra.Model.Main.CstClasse.ScriptConcatene(
				ScriptDateDeclarationPaieValide(),
				Et,
				ScriptDateDeclarationNull(),
				Et,
				ScriptDateDeclarationPaieDansPeriode(dateDebut, dateFin));
		}
	}

}
