/*
 * Holds one "PE32" line of an MSA DTS declaration: a salaried person's overtime pay over a period,
 * stored as four slots. Each slot has a type code, a majoration rate, a number of hours and an
 * amount, and each is a field object with a current and an initial value. InitFromObject loads
 * these from an ILigneMSARemunerationSalaires2 line. CopyToObject first normalizes each slot on
 * this object and then writes everything back to such a line. AjouteChampsListe and
 * GetListeChampsFluxDTSMSA append the same field objects, in a fixed order, to the lists the base
 * class works with; the second builds one output line ending in CRLF.
 */
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationMSA
{
	/// <summary>
	/// Binary serialization of this class also walks the public Champs fields, so their types must
	/// be serializable as well.
	/// </summary>
	[Serializable]
	public class DeclarationDtsMsaRemuneration32 : DeclarationDtsMsaRemuneration, IComparable
	{
		/// <summary>
		/// Returns 0 for every argument, including null or an object of another type. Any sort that
		/// uses this comparison sees all instances as equal.
		/// </summary>
		public int CompareTo(object other)
		{
			return 0;
		}

		/// <summary>
		/// This code is also written as a literal into the flux line in GetListeChampsFluxDTSMSA.
		/// Both places must be changed together.
		/// </summary>
		public override string CodeArticle
		{
			get
			{
				return "PE32";
			}
		}

		public override string Libelle
		{
			get
			{
				// Null period dates are handed to MSAPaieHelper.GetNullableDateTimeAsString as
				// they are. The text that stands in for a missing date comes from that helper.
				string text = "Rémunération (Heures suppl.) Du " + MSAPaieHelper.GetNullableDateTimeAsString(DateDebutPeriode) + " au ";
				DateTime? dateFinPeriode = DateFinPeriode;
				return text + MSAPaieHelper.GetNullableDateTimeAsString(dateFinPeriode);
			}
		}

		/// <summary>
		/// Slot 1 of four. A slot is a string type code, a decimal rate, an int hour count and a
		/// decimal amount, built from the integers 2, 3, 5 and 6. The same layout repeats for slots
		/// 2 to 4 below.
		/// </summary>
		public ChampsMSAString ChampsTypeRemuneration1 = new ChampsMSAString(2);

		public ChampsMSADecimal ChampsTauxMajorationHS1 = new ChampsMSADecimal(3);

		public ChampsMSAInt ChampsNbHeuresSupplementaires1 = new ChampsMSAInt(5);

		public ChampsMSADecimal ChampsMontantRemunerationHS1 = new ChampsMSADecimal(6);

		/// <summary>
		/// Slot 2, with the same layout and constructor arguments as slot 1.
		/// </summary>
		public ChampsMSAString ChampsTypeRemuneration2 = new ChampsMSAString(2);

		public ChampsMSADecimal ChampsTauxMajorationHS2 = new ChampsMSADecimal(3);

		public ChampsMSAInt ChampsNbHeuresSupplementaires2 = new ChampsMSAInt(5);

		public ChampsMSADecimal ChampsMontantRemunerationHS2 = new ChampsMSADecimal(6);

		/// <summary>
		/// Slot 3, with the same layout as slot 1.
		/// </summary>
		public ChampsMSAString ChampsTypeRemuneration3 = new ChampsMSAString(2);

		public ChampsMSADecimal ChampsTauxMajorationHS3 = new ChampsMSADecimal(3);

		public ChampsMSAInt ChampsNbHeuresSupplementaires3 = new ChampsMSAInt(5);

		public ChampsMSADecimal ChampsMontantRemunerationHS3 = new ChampsMSADecimal(6);

		/// <summary>
		/// Slot 4, with the same layout as slot 1.
		/// </summary>
		public ChampsMSAString ChampsTypeRemuneration4 = new ChampsMSAString(2);

		public ChampsMSADecimal ChampsTauxMajorationHS4 = new ChampsMSADecimal(3);

		public ChampsMSAInt ChampsNbHeuresSupplementaires4 = new ChampsMSAInt(5);

		public ChampsMSADecimal ChampsMontantRemunerationHS4 = new ChampsMSADecimal(6);

		/// <summary>
		/// The base constructor runs first, so UniteGestionMSA already holds whatever the base set.
		/// That pair of values is then pushed into the salaried person's own field. If msaSalarie
		/// is null the push is skipped and no error is raised.
		/// </summary>
		public DeclarationDtsMsaRemuneration32(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
			: base(declaration, ligneDeclaration, msaSalarie)
		{
			if (msaSalarie != null)
			{
				msaSalarie.ChampsUniteGestionMSA.InitValeurs(UniteGestionMSA, UniteGestionMSAInitiale);
			}
		}

		/// <summary>
		/// Only the base reset runs. The sixteen slot fields declared here are not cleared by this
		/// override.
		/// </summary>
		public override void Reinitialise()
		{
			base.Reinitialise();
		}

		/// <summary>
		/// Each slot value has two wrappers over one field object. The plain property reads and
		/// writes Valeur, and the property ending in Initial or Initiale reads and writes
		/// ValeurInitiale. Neither does any conversion or check.
		/// </summary>
		public string TypeRemuneration1
		{
			get
			{
				return ChampsTypeRemuneration1.Valeur;
			}
			set
			{
				ChampsTypeRemuneration1.Valeur = value;
			}
		}

		public string TypeRemuneration1Initial
		{
			get
			{
				return ChampsTypeRemuneration1.ValeurInitiale;
			}
			set
			{
				ChampsTypeRemuneration1.ValeurInitiale = value;
			}
		}

		public decimal? TauxMajorationHS1
		{
			get
			{
				return ChampsTauxMajorationHS1.Valeur;
			}
			set
			{
				ChampsTauxMajorationHS1.Valeur = value;
			}
		}

		/// <summary>
		/// The rate wrappers end in "Initiale" while the others end in "Initial". Callers must use
		/// the names exactly as declared.
		/// </summary>
		public decimal? TauxMajorationHS1Initiale
		{
			get
			{
				return ChampsTauxMajorationHS1.ValeurInitiale;
			}
			set
			{
				ChampsTauxMajorationHS1.ValeurInitiale = value;
			}
		}

		public int? NbHeuresSupplementaires1
		{
			get
			{
				return ChampsNbHeuresSupplementaires1.Valeur;
			}
			set
			{
				ChampsNbHeuresSupplementaires1.Valeur = value;
			}
		}

		public int? NbHeuresSupplementaires1Initial
		{
			get
			{
				return ChampsNbHeuresSupplementaires1.ValeurInitiale;
			}
			set
			{
				ChampsNbHeuresSupplementaires1.ValeurInitiale = value;
			}
		}

		public decimal? MontantRemunerationHS1
		{
			get
			{
				return ChampsMontantRemunerationHS1.Valeur;
			}
			set
			{
				ChampsMontantRemunerationHS1.Valeur = value;
			}
		}

		public decimal? MontantRemunerationHS1Initial
		{
			get
			{
				return ChampsMontantRemunerationHS1.ValeurInitiale;
			}
			set
			{
				ChampsMontantRemunerationHS1.ValeurInitiale = value;
			}
		}

		/// <summary>
		/// Slot 2 wrappers work the same way as those of slot 1.
		/// </summary>
		public string TypeRemuneration2
		{
			get
			{
				return ChampsTypeRemuneration2.Valeur;
			}
			set
			{
				ChampsTypeRemuneration2.Valeur = value;
			}
		}

		public string TypeRemuneration2Initial
		{
			get
			{
				return ChampsTypeRemuneration2.ValeurInitiale;
			}
			set
			{
				ChampsTypeRemuneration2.ValeurInitiale = value;
			}
		}

		public decimal? TauxMajorationHS2
		{
			get
			{
				return ChampsTauxMajorationHS2.Valeur;
			}
			set
			{
				ChampsTauxMajorationHS2.Valeur = value;
			}
		}

		public decimal? TauxMajorationHS2Initiale
		{
			get
			{
				return ChampsTauxMajorationHS2.ValeurInitiale;
			}
			set
			{
				ChampsTauxMajorationHS2.ValeurInitiale = value;
			}
		}

		public int? NbHeuresSupplementaires2
		{
			get
			{
				return ChampsNbHeuresSupplementaires2.Valeur;
			}
			set
			{
				ChampsNbHeuresSupplementaires2.Valeur = value;
			}
		}

		public int? NbHeuresSupplementaires2Initial
		{
			get
			{
				return ChampsNbHeuresSupplementaires2.ValeurInitiale;
			}
			set
			{
				ChampsNbHeuresSupplementaires2.ValeurInitiale = value;
			}
		}

		public decimal? MontantRemunerationHS2
		{
			get
			{
				return ChampsMontantRemunerationHS2.Valeur;
			}
			set
			{
				ChampsMontantRemunerationHS2.Valeur = value;
			}
		}

		public decimal? MontantRemunerationHS2Initial
		{
			get
			{
				return ChampsMontantRemunerationHS2.ValeurInitiale;
			}
			set
			{
				ChampsMontantRemunerationHS2.ValeurInitiale = value;
			}
		}

		/// <summary>
		/// Slot 3 wrappers work the same way as those of slot 1.
		/// </summary>
		public string TypeRemuneration3
		{
			get
			{
				return ChampsTypeRemuneration3.Valeur;
			}
			set
			{
				ChampsTypeRemuneration3.Valeur = value;
			}
		}

		public string TypeRemuneration3Initial
		{
			get
			{
				return ChampsTypeRemuneration3.ValeurInitiale;
			}
			set
			{
				ChampsTypeRemuneration3.ValeurInitiale = value;
			}
		}

		public decimal? TauxMajorationHS3
		{
			get
			{
				return ChampsTauxMajorationHS3.Valeur;
			}
			set
			{
				ChampsTauxMajorationHS3.Valeur = value;
			}
		}

		public decimal? TauxMajorationHS3Initiale
		{
			get
			{
				return ChampsTauxMajorationHS3.ValeurInitiale;
			}
			set
			{
				ChampsTauxMajorationHS3.ValeurInitiale = value;
			}
		}

		public int? NbHeuresSupplementaires3
		{
			get
			{
				return ChampsNbHeuresSupplementaires3.Valeur;
			}
			set
			{
				ChampsNbHeuresSupplementaires3.Valeur = value;
			}
		}

		public int? NbHeuresSupplementaires3Initial
		{
			get
			{
				return ChampsNbHeuresSupplementaires3.ValeurInitiale;
			}
			set
			{
				ChampsNbHeuresSupplementaires3.ValeurInitiale = value;
			}
		}

		public decimal? MontantRemunerationHS3
		{
			get
			{
				return ChampsMontantRemunerationHS3.Valeur;
			}
			set
			{
				ChampsMontantRemunerationHS3.Valeur = value;
			}
		}

		public decimal? MontantRemunerationHS3Initial
		{
			get
			{
				return ChampsMontantRemunerationHS3.ValeurInitiale;
			}
			set
			{
				ChampsMontantRemunerationHS3.ValeurInitiale = value;
			}
		}

		/// <summary>
		/// Slot 4 wrappers work the same way as those of slot 1.
		/// </summary>
		public string TypeRemuneration4
		{
			get
			{
				return ChampsTypeRemuneration4.Valeur;
			}
			set
			{
				ChampsTypeRemuneration4.Valeur = value;
			}
		}

		public string TypeRemuneration4Initial
		{
			get
			{
				return ChampsTypeRemuneration4.ValeurInitiale;
			}
			set
			{
				ChampsTypeRemuneration4.ValeurInitiale = value;
			}
		}

		public decimal? TauxMajorationHS4
		{
			get
			{
				return ChampsTauxMajorationHS4.Valeur;
			}
			set
			{
				ChampsTauxMajorationHS4.Valeur = value;
			}
		}

		public decimal? TauxMajorationHS4Initiale
		{
			get
			{
				return ChampsTauxMajorationHS4.ValeurInitiale;
			}
			set
			{
				ChampsTauxMajorationHS4.ValeurInitiale = value;
			}
		}

		public int? NbHeuresSupplementaires4
		{
			get
			{
				return ChampsNbHeuresSupplementaires4.Valeur;
			}
			set
			{
				ChampsNbHeuresSupplementaires4.Valeur = value;
			}
		}

		public int? NbHeuresSupplementaires4Initial
		{
			get
			{
				return ChampsNbHeuresSupplementaires4.ValeurInitiale;
			}
			set
			{
				ChampsNbHeuresSupplementaires4.ValeurInitiale = value;
			}
		}

		public decimal? MontantRemunerationHS4
		{
			get
			{
				return ChampsMontantRemunerationHS4.Valeur;
			}
			set
			{
				ChampsMontantRemunerationHS4.Valeur = value;
			}
		}

		public decimal? MontantRemunerationHS4Initial
		{
			get
			{
				return ChampsMontantRemunerationHS4.ValeurInitiale;
			}
			set
			{
				ChampsMontantRemunerationHS4.ValeurInitiale = value;
			}
		}

		/// <summary>
		/// Appends the two period dates, the establishment id and then the sixteen slot fields,
		/// slot by slot. ListeChampsDTSMSA is not cleared first, so the caller controls what it
		/// already holds.
		/// </summary>
		public override void AjouteChampsListe()
		{
			ListeChampsDTSMSA.Add(ChampsDateDebutPeriode);
			ListeChampsDTSMSA.Add(ChampsDateFinPeriode);
			ListeChampsDTSMSA.Add(ChampsIdMSAEtablissement);
			ListeChampsDTSMSA.Add(ChampsTypeRemuneration1);
			ListeChampsDTSMSA.Add(ChampsTauxMajorationHS1);
			ListeChampsDTSMSA.Add(ChampsNbHeuresSupplementaires1);
			ListeChampsDTSMSA.Add(ChampsMontantRemunerationHS1);
			ListeChampsDTSMSA.Add(ChampsTypeRemuneration2);
			ListeChampsDTSMSA.Add(ChampsTauxMajorationHS2);
			ListeChampsDTSMSA.Add(ChampsNbHeuresSupplementaires2);
			ListeChampsDTSMSA.Add(ChampsMontantRemunerationHS2);
			ListeChampsDTSMSA.Add(ChampsTypeRemuneration3);
			ListeChampsDTSMSA.Add(ChampsTauxMajorationHS3);
			ListeChampsDTSMSA.Add(ChampsNbHeuresSupplementaires3);
			ListeChampsDTSMSA.Add(ChampsMontantRemunerationHS3);
			ListeChampsDTSMSA.Add(ChampsTypeRemuneration4);
			ListeChampsDTSMSA.Add(ChampsTauxMajorationHS4);
			ListeChampsDTSMSA.Add(ChampsNbHeuresSupplementaires4);
			ListeChampsDTSMSA.Add(ChampsMontantRemunerationHS4);
		}

		/// <summary>
		/// A caller-supplied list is extended in place, so several lines can be chained into one
		/// list; a null list gets a fresh one. Each call appends exactly 29 entries and adds 1 to
		/// nbLignes. For example, a list of 58 entries with nbLignes 2 comes back with 87 entries
		/// and nbLignes 3.
		/// </summary>
		public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
		{
			List<ChampsMSABase> list = null;
			if (listeChamps == null)
			{
				list = new List<ChampsMSABase>();
			}
			else
			{
				list = listeChamps;
			}
			// The header is the company, establishment, activity code and management unit,
			// followed by the record code. The person and period fields come after it.
			list.Add(ChampsIdMSAEntreprise);
			list.Add(ChampsIdMSAEtablissement);
			list.Add(ChampsCodeActiviteProfessionnelle);
			list.Add(ChampsUniteGestionMSA);
			// This field is built anew on each call from the same literal that CodeArticle
			// returns, using the literal's own length.
			list.Add(new ChampsMSAString("PE32", "PE32".Length));
			list.Add(ChampsIdentifiantSalarie);
			list.Add(ChampsNomSalarie);
			list.Add(ChampsPrenomSalarie);
			list.Add(ChampsDateNaissance);
			list.Add(ChampsDateDebutPeriode);
			list.Add(ChampsDateFinPeriode);
			// The slot fields go out slot by slot, and within a slot as type, rate, hours, amount.
			// This is the same order AjouteChampsListe uses.
			list.Add(ChampsTypeRemuneration1);
			list.Add(ChampsTauxMajorationHS1);
			list.Add(ChampsNbHeuresSupplementaires1);
			list.Add(ChampsMontantRemunerationHS1);
			list.Add(ChampsTypeRemuneration2);
			list.Add(ChampsTauxMajorationHS2);
			list.Add(ChampsNbHeuresSupplementaires2);
			list.Add(ChampsMontantRemunerationHS2);
			list.Add(ChampsTypeRemuneration3);
			list.Add(ChampsTauxMajorationHS3);
			list.Add(ChampsNbHeuresSupplementaires3);
			list.Add(ChampsMontantRemunerationHS3);
			list.Add(ChampsTypeRemuneration4);
			list.Add(ChampsTauxMajorationHS4);
			list.Add(ChampsNbHeuresSupplementaires4);
			list.Add(ChampsMontantRemunerationHS4);
			// This string field is built from 17 alone, and no value is assigned to it here.
			list.Add(new ChampsMSAString(17));
			// The CRLF closes the record, which is why exactly one line is counted below.
			list.Add(new ChampsMSAString("\r\n", "\r\n".Length));
			nbLignes++;
			return list;
		}

		/// <summary>
		/// The base fields load first. ligneDeclaration must implement
		/// ILigneMSARemunerationSalaires2. Otherwise the as cast gives null and the first member
		/// access throws NullReferenceException.
		/// </summary>
		public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
		{
			base.InitFromObject(ligneDeclaration);
			ILigneMSARemunerationSalaires2 ligneMSARemunerationSalaires = ligneDeclaration as ILigneMSARemunerationSalaires2;
			// Each field receives both the current and the initial value from the source line. The
			// source names TauxMajorationN and MontantRemunerationN feed TauxMajorationHSN and
			// MontantRemunerationHSN.
			ChampsDateDebutPeriode.InitValeurs(ligneMSARemunerationSalaires.DateDebutPeriode, ligneMSARemunerationSalaires.DateDebutPeriodeInitiale);
			ChampsDateFinPeriode.InitValeurs(ligneMSARemunerationSalaires.DateFinPeriode, ligneMSARemunerationSalaires.DateFinPeriodeInitiale);
			ChampsTypeRemuneration1.InitValeurs(ligneMSARemunerationSalaires.TypeRemuneration1, ligneMSARemunerationSalaires.TypeRemuneration1Initial);
			ChampsTauxMajorationHS1.InitValeurs(ligneMSARemunerationSalaires.TauxMajoration1, ligneMSARemunerationSalaires.TauxMajoration1Initial);
			ChampsNbHeuresSupplementaires1.InitValeurs(ligneMSARemunerationSalaires.NbHeuresSupplementaires1, ligneMSARemunerationSalaires.NbHeuresSupplementaires1Initial);
			ChampsMontantRemunerationHS1.InitValeurs(ligneMSARemunerationSalaires.MontantRemuneration1, ligneMSARemunerationSalaires.MontantRemuneration1Initial);
			ChampsTypeRemuneration2.InitValeurs(ligneMSARemunerationSalaires.TypeRemuneration2, ligneMSARemunerationSalaires.TypeRemuneration2Initial);
			ChampsTauxMajorationHS2.InitValeurs(ligneMSARemunerationSalaires.TauxMajoration2, ligneMSARemunerationSalaires.TauxMajoration2Initial);
			ChampsNbHeuresSupplementaires2.InitValeurs(ligneMSARemunerationSalaires.NbHeuresSupplementaires2, ligneMSARemunerationSalaires.NbHeuresSupplementaires2Initial);
			ChampsMontantRemunerationHS2.InitValeurs(ligneMSARemunerationSalaires.MontantRemuneration2, ligneMSARemunerationSalaires.MontantRemuneration2Initial);
			ChampsTypeRemuneration3.InitValeurs(ligneMSARemunerationSalaires.TypeRemuneration3, ligneMSARemunerationSalaires.TypeRemuneration3Initial);
			ChampsTauxMajorationHS3.InitValeurs(ligneMSARemunerationSalaires.TauxMajoration3, ligneMSARemunerationSalaires.TauxMajoration3Initial);
			ChampsNbHeuresSupplementaires3.InitValeurs(ligneMSARemunerationSalaires.NbHeuresSupplementaires3, ligneMSARemunerationSalaires.NbHeuresSupplementaires3Initial);
			ChampsMontantRemunerationHS3.InitValeurs(ligneMSARemunerationSalaires.MontantRemuneration3, ligneMSARemunerationSalaires.MontantRemuneration3Initial);
			ChampsTypeRemuneration4.InitValeurs(ligneMSARemunerationSalaires.TypeRemuneration4, ligneMSARemunerationSalaires.TypeRemuneration4Initial);
			ChampsTauxMajorationHS4.InitValeurs(ligneMSARemunerationSalaires.TauxMajoration4, ligneMSARemunerationSalaires.TauxMajoration4Initial);
			ChampsNbHeuresSupplementaires4.InitValeurs(ligneMSARemunerationSalaires.NbHeuresSupplementaires4, ligneMSARemunerationSalaires.NbHeuresSupplementaires4Initial);
			ChampsMontantRemunerationHS4.InitValeurs(ligneMSARemunerationSalaires.MontantRemuneration4, ligneMSARemunerationSalaires.MontantRemuneration4Initial);
			// The management unit is loaded last, after the base call, so the value from this
			// interface replaces any value set earlier.
			ChampsUniteGestionMSA.InitValeurs(ligneMSARemunerationSalaires.UniteGestionMSA, ligneMSARemunerationSalaires.UniteGestionMSAInitial);
		}

		/// <summary>
		/// Normalizes one slot based only on whether the current hour count is present. With hours
		/// present, even 0, an empty or null type becomes "30", a non-empty type is kept, and the
		/// rate and amount are left untouched. With hours null, the type, rate and amount are all
		/// cleared, and the hours stay null. When avecValeurInitiale is true, the same changes are
		/// applied to ValeurInitiale.
		/// </summary>
		private void UpdateElementsRemunerationHS(bool avecValeurInitiale, int? nbHeures, ChampsMSAString typeRem, ChampsMSADecimal taux, ChampsMSADecimal montant)
		{
			if (nbHeures.HasValue)
			{
				if (string.IsNullOrEmpty(typeRem.Valeur))
				{
					typeRem.Valeur = "30";
					if (avecValeurInitiale)
					{
						// The initial type is overwritten only when the default was applied. An
						// initial value that differs from a type already present is left
						// unchanged.
						typeRem.ValeurInitiale = typeRem.Valeur;
					}
				}
			}
			else
			{
				// Example: hours null, rate 25 and amount 100 leave the slot with type, rate and
				// amount all null. An initial hour count, if any, is not consulted.
				typeRem.Valeur = null;
				if (avecValeurInitiale)
				{
					typeRem.ValeurInitiale = null;
				}
				taux.Valeur = null;
				if (avecValeurInitiale)
				{
					taux.ValeurInitiale = null;
				}
				montant.Valeur = null;
				if (avecValeurInitiale)
				{
					montant.ValeurInitiale = null;
				}
			}
		}

		/// <summary>
		/// The base copy runs first. The four slots are then normalized on this object itself, so
		/// calling this method changes the record as well as the target. Normalizing must come
		/// before the writes below, or the target would get un-normalized types and stale rates or
		/// amounts. indiceLignes is only passed on to the base.
		/// </summary>
		public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
		{
			base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);
			ILigneMSARemunerationSalaires2 ligneMSARemunerationSalaires = ligneDeclaration as ILigneMSARemunerationSalaires2;
			// Each call reads the current hour count through the property at that moment. A slot
			// with no hours therefore has its other three values cleared before they are copied.
			UpdateElementsRemunerationHS(avecValeursInitiales, NbHeuresSupplementaires1, ChampsTypeRemuneration1, ChampsTauxMajorationHS1, ChampsMontantRemunerationHS1);
			UpdateElementsRemunerationHS(avecValeursInitiales, NbHeuresSupplementaires2, ChampsTypeRemuneration2, ChampsTauxMajorationHS2, ChampsMontantRemunerationHS2);
			UpdateElementsRemunerationHS(avecValeursInitiales, NbHeuresSupplementaires3, ChampsTypeRemuneration3, ChampsTauxMajorationHS3, ChampsMontantRemunerationHS3);
			UpdateElementsRemunerationHS(avecValeursInitiales, NbHeuresSupplementaires4, ChampsTypeRemuneration4, ChampsTauxMajorationHS4, ChampsMontantRemunerationHS4);
			// The target line stores dates as UbiDate, so each nullable DateTime is converted
			// through FromNullableDateTime on the way out.
			ligneMSARemunerationSalaires.DateDebutPeriode = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(DateDebutPeriode);
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.DateDebutPeriodeInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(DateDebutPeriodeInitiale);
			}
			ligneMSARemunerationSalaires.DateFinPeriode = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(DateFinPeriode);
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.DateFinPeriodeInitiale = Valdera.Kernel.DateTime.UbiDate.FromNullableDateTime(DateFinPeriodeInitiale);
			}
			// Every target member gets the current value. Its Initial counterpart is written only
			// when avecValeursInitiales is true; otherwise the target keeps its own initial value.
			ligneMSARemunerationSalaires.TypeRemuneration1 = TypeRemuneration1;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TypeRemuneration1Initial = TypeRemuneration1Initial;
			}
			ligneMSARemunerationSalaires.TauxMajoration1 = TauxMajorationHS1;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TauxMajoration1Initial = TauxMajorationHS1Initiale;
			}
			ligneMSARemunerationSalaires.NbHeuresSupplementaires1 = NbHeuresSupplementaires1;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.NbHeuresSupplementaires1Initial = NbHeuresSupplementaires1Initial;
			}
			ligneMSARemunerationSalaires.MontantRemuneration1 = MontantRemunerationHS1;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.MontantRemuneration1Initial = MontantRemunerationHS1Initial;
			}
			ligneMSARemunerationSalaires.TypeRemuneration2 = TypeRemuneration2;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TypeRemuneration2Initial = TypeRemuneration2Initial;
			}
			ligneMSARemunerationSalaires.TauxMajoration2 = TauxMajorationHS2;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TauxMajoration2Initial = TauxMajorationHS2Initiale;
			}
			ligneMSARemunerationSalaires.NbHeuresSupplementaires2 = NbHeuresSupplementaires2;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.NbHeuresSupplementaires2Initial = NbHeuresSupplementaires2Initial;
			}
			ligneMSARemunerationSalaires.MontantRemuneration2 = MontantRemunerationHS2;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.MontantRemuneration2Initial = MontantRemunerationHS2Initial;
			}
			ligneMSARemunerationSalaires.TypeRemuneration3 = TypeRemuneration3;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TypeRemuneration3Initial = TypeRemuneration3Initial;
			}
			ligneMSARemunerationSalaires.TauxMajoration3 = TauxMajorationHS3;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TauxMajoration3Initial = TauxMajorationHS3Initiale;
			}
			ligneMSARemunerationSalaires.NbHeuresSupplementaires3 = NbHeuresSupplementaires3;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.NbHeuresSupplementaires3Initial = NbHeuresSupplementaires3Initial;
			}
			ligneMSARemunerationSalaires.MontantRemuneration3 = MontantRemunerationHS3;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.MontantRemuneration3Initial = MontantRemunerationHS3Initial;
			}
			ligneMSARemunerationSalaires.TypeRemuneration4 = TypeRemuneration4;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TypeRemuneration4Initial = TypeRemuneration4Initial;
			}
			ligneMSARemunerationSalaires.TauxMajoration4 = TauxMajorationHS4;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.TauxMajoration4Initial = TauxMajorationHS4Initiale;
			}
			ligneMSARemunerationSalaires.NbHeuresSupplementaires4 = NbHeuresSupplementaires4;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.NbHeuresSupplementaires4Initial = NbHeuresSupplementaires4Initial;
			}
			ligneMSARemunerationSalaires.MontantRemuneration4 = MontantRemunerationHS4;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.MontantRemuneration4Initial = MontantRemunerationHS4Initial;
			}
			// The management unit is written last, matching its position in InitFromObject.
			ligneMSARemunerationSalaires.UniteGestionMSA = UniteGestionMSA;
			if (avecValeursInitiales)
			{
				ligneMSARemunerationSalaires.UniteGestionMSAInitial = UniteGestionMSAInitiale;
			}
		}
	}
}
