/*
 * Expense line built on LigneSaisieTemps that adds three doubles: Nombre, Montant and Taux.
 * Ecrire_ and Read_ append them to the base record in one fixed order. The Get/Set methods map the
 * script names "taux", "montant", "nombre" and "nature" onto these properties and the inherited
 * Prestation, and pass any other name to the base class. _LesEqu orders lines by dossier, then by
 * date.
 */
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.DatabaseSos;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Model.Site;

namespace CalneLia.Kernel.Model.Common {

	/// <summary>
	/// Class LigneFrais
	/// </summary>
	public sealed class LigneFrais : LigneSaisieTemps {
		public static LigneFraisClass ligneFraisClass = new LigneFraisClass();

		public double Montant {
			get;
			set;
		}

		public double Nombre {
			get;
			set;
		}

		public double Taux {
			get;
			set;
		}

		public override void Initialize() {
			base.Initialize();
			Nombre = 0;
			Taux = 0;
			Montant = 0;
		}

		/// <summary>
		/// Nombre, Montant, Taux must stay in the order Read_ uses, or reloaded values land in the
		/// wrong properties.
		/// </summary>
		public override void Ecrire_(ISosSerializer sos) {
			base.Ecrire_(sos);
			sos.EcrireReel_(Nombre);
			sos.EcrireReel_(Montant);
			sos.EcrireReel_(Taux);
		}

		public override void Link_(ISosSerializer sos) {
			base.Link_(sos);
		}

		public override void PropagerMarquage_(ISosSerializer sos) {
			base.PropagerMarquage_(sos);
		}

		public override void Read_(ISosSerializer sos) {
			base.Read_(sos);
			Nombre = sos.LireReel();
			Montant = sos.LireReel();
			// Streams read with a version below 112 hold no Taux value, so Taux becomes 0 and
			// nothing more is read.
			Taux = sos.NumeroVersionLecture < 112 ? 0 : sos.LireReel();
		}

		public override object GetPerformedValue(string symbol, int typeCoala, int dateInitiale, int date) {
			switch (symbol) {
				case "taux":
					return Taux;
				case "montant":
					return Montant;
				case "nombre":
					return Nombre;
				case "nature":
					return Prestation;
				default:
					return base.GetPerformedValue(symbol, typeCoala, dateInitiale, date);
			}
		}

		/// <summary>
		/// Only "nature" is renamed, to "prestation"; SetSymbolFor_type_ returns the same names
		/// with a trailing colon.
		/// </summary>
		public override string GetSymbolFor_type_(string uneVar, int unType) {
			switch (uneVar) {
				case "taux":
					return "taux";
				case "montant":
					return "montant";
				case "nombre":
					return "nombre";
				case "nature":
					return "prestation";
				default:
					return base.GetSymbolFor_type_(uneVar, unType);
			}
		}

		/// <summary>
		/// Values are unboxed by direct casts, so the three numbers need a boxed double and
		/// "nature" a string; a boxed int throws InvalidCastException.
		/// </summary>
		public override void SetPerformedValue(string symbol, int typeCoala, object value, int dateInitiale, int date, bool noFuture, bool touch) {
			switch (symbol) {
				case "taux":
					Taux = ((double)value);
					break;
				case "montant":
					Montant = ((double)value);
					break;
				case "nombre":
					Nombre = (double)value;
					break;
				case "nature":
					Prestation = ((string)value);
					break;
				default:
					base.SetPerformedValue(symbol, typeCoala, value, dateInitiale, date, noFuture, touch);
					break;
			}
		}

		public override string SetSymbolFor_type_(string uneVar, int unType) {
			switch (uneVar) {
				case "taux":
					return "taux:";
				case "montant":
					return "montant:";
				case "nombre":
					return "nombre:";
				case "nature":
					return "prestation:";
				default:
					return base.SetSymbolFor_type_(uneVar, unType);
			}
		}

		/// <summary>
		/// False when this line has no dossier, true when only the other lacks one. Equal dossiers
		/// compare dates, so 10 against 12 gives true. Different dossiers use string CompareTo, so
		/// "A" sorts before "B". The cast throws if uneAutre is not a LigneFrais.
		/// </summary>
		public override bool _LesEqu(Coala uneAutre) {
			LigneFrais l = (LigneFrais)uneAutre;
			if (dossier == null)
				return false;
			else if (l.NomDossier() == null)
				return true;
			else if (dossier == l.NomDossier())
				return date <= l.Date;
			else
				return dossier.CompareTo(l.NomDossier()) < 0;
		}

		public override CoalaClass ThisClass {
			get {
				return ligneFraisClass;
			}
		}
	}
}
