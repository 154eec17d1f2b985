/*
 * Represents one PE33 record of an MSA DTS declaration for a single employee: a management unit,
 * two pairs of dates and ten risk-factor codes. Each value lives in a ChampsMSA field that keeps a
 * current and an initial value, and the properties are thin pass-throughs to those two slots.
 * InitFromObject loads the values from a storage object, the properties edit them, CopyToObject
 * writes them back, and GetListeChampsFluxDTSMSA lays them out for the flat file. The constructor
 * ties the line to its employee and gives all ten factor fields the same lookup table, which needs
 * a non-null declaration.
 */
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;
using System;
using System.Collections.Generic;

namespace AlteTra.Model.DeclarationMSA
{
	/// <summary>
	/// Ligne DTS MSA risques : Risques et facteurs de pénibilité
	/// </summary>
	[Serializable]
	public class DeclarationDtsMsaRisquesFacteursPenibilite : DeclarationDtsMsaLigneSalarie, IComparable
	{
		#region IComparable Members

		/// <summary>
		/// Every instance compares equal to any argument, including null or an object of another
		/// type, so no content of the line decides its position when a collection of these lines is
		/// sorted.
		/// </summary>
		public int CompareTo(object other)
		{
			return 0;

		}

		#endregion

		#region Surcharges

		/// <summary>
		/// Fixed article code of four characters; GetListeChampsFluxDTSMSA writes it into each
		/// output record as a field sized to its own length.
		/// </summary>
		public override string CodeArticle
		{
			get 
			{
				return "PE33";
			}
		}
		
		/// <summary>
		/// Builds a display label from the two period dates, each turned into text by
		/// MSAPaieHelper; the getter reads the properties on every call, so the label follows later
		/// edits of either date.
		/// </summary>
		public override string Libelle
		{
			get
			{
				return "Facteurs risques : Du " + MSAPaieHelper.GetNullableDateTimeAsString(DateDebutPeriode) + " au " + MSAPaieHelper.GetNullableDateTimeAsString(DateFinPeriode);
			}
		}


        #endregion

        #region Propriétés

        /// <summary>
        /// Current management unit, read and written through the Valeur slot of
        /// ChampsUniteGestionMSA; the constructor also copies it into the employee's own unit field
        /// when the line comes from storage.
        /// </summary>
        public string UniteGestionMSA
        {
            get
            {
                return ChampsUniteGestionMSA.Valeur;
            }
            set
            {
                ChampsUniteGestionMSA.Valeur = value;
            }
        }

        /// <summary>
        /// Same field as UniteGestionMSA but the ValeurInitiale slot, which InitFromObject fills
        /// and CopyToObject writes back only when asked to include initial values.
        /// </summary>
        public string UniteGestionMSAInitiale
        {
            get
            {
                return ChampsUniteGestionMSA.ValeurInitiale;
            }
            set
            {
                ChampsUniteGestionMSA.ValeurInitiale = value;
            }
        }

        /// <summary>
        /// The period dates are nullable; a null passes through unchanged here and is converted
        /// only in CopyToObject, by UbiDate.FromNullableDateTime.
        /// </summary>
        public DateTime? DateDebutPeriode
        {
            get
            {
                return ChampsDateDebutPeriode.Valeur;
            }
            set
            {
                ChampsDateDebutPeriode.Valeur = value;
            }
        }

        /// <summary>
        /// Each ...Initiale or ...Initial property in this region addresses the ValeurInitiale slot
        /// of the same field as its partner, so setting one of the pair never changes the other.
        /// </summary>
        public DateTime? DateDebutPeriodeInitiale
        {
            get
            {
                return ChampsDateDebutPeriode.ValeurInitiale;
            }
            set
            {
                ChampsDateDebutPeriode.ValeurInitiale = value;
            }
        }

        public DateTime? DateFinPeriode
        {
            get
            {
                return ChampsDateFinPeriode.Valeur;
            }
            set
            {
                ChampsDateFinPeriode.Valeur = value;
            }
        }

        public DateTime? DateFinPeriodeInitiale
        {
            get
            {
                return ChampsDateFinPeriode.ValeurInitiale;
            }
            set
            {
                ChampsDateFinPeriode.ValeurInitiale = value;
            }
        }

        /// <summary>
        /// Start and end of the hardship activity, kept in their own date fields, separate from the
        /// declaration period above.
        /// </summary>
        public DateTime? DateDebutActivitePenibilite
        {
            get
            {
                return ChampsDateDebutActivitePenibilite.Valeur;
            }
            set
            {
                ChampsDateDebutActivitePenibilite.Valeur = value;
            }
        }

        public DateTime? DateDebutActivitePenibiliteInitiale
        {
            get
            {
                return ChampsDateDebutActivitePenibilite.ValeurInitiale;
            }
            set
            {
                ChampsDateDebutActivitePenibilite.ValeurInitiale = value;
            }
        }

        public DateTime? DateFinActivitePenibilite
        {
            get
            {
                return ChampsDateFinActivitePenibilite.Valeur;
            }
            set
            {
                ChampsDateFinActivitePenibilite.Valeur = value;
            }
        }

        public DateTime? DateFinActivitePenibiliteInitiale
        {
            get
            {
                return ChampsDateFinActivitePenibilite.ValeurInitiale;
            }
            set
            {
                ChampsDateFinActivitePenibilite.ValeurInitiale = value;
            }
        }

        /// <summary>
        /// First of ten risk-factor codes, FacteurRisque1 to FacteurRisque10, all built alike;
        /// their fields share the PE33_FacteurRisquePenibilite table set in the constructor.
        /// </summary>
        public string FacteurRisque1
        {
            get
            {
                return ChampsFacteurRisque1.Valeur;
            }
            set
            {
                ChampsFacteurRisque1.Valeur = value;
            }
        }

        public string FacteurRisque1Initial
        {
            get
            {
                return ChampsFacteurRisque1.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque1.ValeurInitiale = value;
            }
        }

        public string FacteurRisque2
        {
            get
            {
                return ChampsFacteurRisque2.Valeur;
            }
            set
            {
                ChampsFacteurRisque2.Valeur = value;
            }
        }

        public string FacteurRisque2Initial
        {
            get
            {
                return ChampsFacteurRisque2.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque2.ValeurInitiale = value;
            }
        }

        public string FacteurRisque3
        {
            get
            {
                return ChampsFacteurRisque3.Valeur;
            }
            set
            {
                ChampsFacteurRisque3.Valeur = value;
            }
        }

        public string FacteurRisque3Initial
        {
            get
            {
                return ChampsFacteurRisque3.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque3.ValeurInitiale = value;
            }
        }
        public string FacteurRisque4
        {
            get
            {
                return ChampsFacteurRisque4.Valeur;
            }
            set
            {
                ChampsFacteurRisque4.Valeur = value;
            }
        }

        public string FacteurRisque4Initial
        {
            get
            {
                return ChampsFacteurRisque4.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque4.ValeurInitiale = value;
            }
        }

        public string FacteurRisque5
        {
            get
            {
                return ChampsFacteurRisque5.Valeur;
            }
            set
            {
                ChampsFacteurRisque5.Valeur = value;
            }
        }

        public string FacteurRisque5Initial
        {
            get
            {
                return ChampsFacteurRisque5.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque5.ValeurInitiale = value;
            }
        }
        public string FacteurRisque6
        {
            get
            {
                return ChampsFacteurRisque6.Valeur;
            }
            set
            {
                ChampsFacteurRisque6.Valeur = value;
            }
        }

        public string FacteurRisque6Initial
        {
            get
            {
                return ChampsFacteurRisque6.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque6.ValeurInitiale = value;
            }
        }

        public string FacteurRisque7
        {
            get
            {
                return ChampsFacteurRisque7.Valeur;
            }
            set
            {
                ChampsFacteurRisque7.Valeur = value;
            }
        }

        public string FacteurRisque7Initial
        {
            get
            {
                return ChampsFacteurRisque7.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque7.ValeurInitiale = value;
            }
        }
        public string FacteurRisque8
        {
            get
            {
                return ChampsFacteurRisque8.Valeur;
            }
            set
            {
                ChampsFacteurRisque8.Valeur = value;
            }
        }

        public string FacteurRisque8Initial
        {
            get
            {
                return ChampsFacteurRisque8.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque8.ValeurInitiale = value;
            }
        }

        public string FacteurRisque9
        {
            get
            {
                return ChampsFacteurRisque9.Valeur;
            }
            set
            {
                ChampsFacteurRisque9.Valeur = value;
            }
        }

        public string FacteurRisque9Initial
        {
            get
            {
                return ChampsFacteurRisque9.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque9.ValeurInitiale = value;
            }
        }
        /// <summary>
        /// Last of the ten factor slots; an eleventh would need a new field, its table in the
        /// constructor, and entries in AjouteChampsListe, GetListeChampsFluxDTSMSA, InitFromObject
        /// and CopyToObject.
        /// </summary>
        public string FacteurRisque10
        {
            get
            {
                return ChampsFacteurRisque10.Valeur;
            }
            set
            {
                ChampsFacteurRisque10.Valeur = value;
            }
        }

        public string FacteurRisque10Initial
        {
            get
            {
                return ChampsFacteurRisque10.ValeurInitiale;
            }
            set
            {
                ChampsFacteurRisque10.ValeurInitiale = value;
            }
        }
        #endregion
		
		#region Champs

		/// <summary>
		/// Backing fields of the properties above. In C# instance field initializers run before the
		/// base constructor, so these objects already exist if inherited construction code reaches
		/// overridden members of this class.
		/// </summary>
		public ChampsMSAString ChampsUniteGestionMSA = new ChampsMSAString(2);
        public ChampsMSADate ChampsDateDebutPeriode = new ChampsMSADate(8);
        public ChampsMSADate ChampsDateFinPeriode = new ChampsMSADate(8);
        public ChampsMSADate ChampsDateDebutActivitePenibilite = new ChampsMSADate(8);
        public ChampsMSADate ChampsDateFinActivitePenibilite = new ChampsMSADate(8);
		public ChampsMSAString ChampsFacteurRisque1 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque2 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque3 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque4 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque5 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque6 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque7 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque8 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque9 = new ChampsMSAString(2);
		public ChampsMSAString ChampsFacteurRisque10 = new ChampsMSAString(2);		
		#endregion

		#region Constructeur

		/// <summary>
		/// Constructeur
		/// </summary>
		public DeclarationDtsMsaRisquesFacteursPenibilite(DeclarationDtsMsa declaration, ILigneMSAAncetre ligneDeclaration, DeclarationDtsMsaSalarie msaSalarie)
			: base(declaration, ligneDeclaration, msaSalarie)
		{
			// A line may be built without an employee. In that case it is not registered in any
			// employee's list and no management unit is copied.
			if (msaSalarie != null)
			{
				// Registers the line in the employee's FacteursRisquesPenibilite list; each
				// construction adds one entry, so one employee can hold several PE33 lines.
				msaSalarie.FacteursRisquesPenibilite.Add(this);
				// Copies the management unit, current and initial, of a line loaded from storage
				// into the employee's field. A new line has no unit yet and leaves the employee's.
				if (ligneDeclaration != null)
					msaSalarie.ChampsUniteGestionMSA.InitValeurs(UniteGestionMSA, UniteGestionMSAInitiale);
			}
            // Each of the ten factor fields gets its table by a separate lookup under the same
            // name; declaration is dereferenced here without a check, so it must not be null.
            // These assignments run after the base constructor, so the tables are not yet set
            // during any work done inside it.
            ChampsFacteurRisque1.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque2.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque3.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque4.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque5.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque6.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque7.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque8.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque9.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
            ChampsFacteurRisque10.Table = declaration.TablesProtocoleMSA.GetTable("PE33_FacteurRisquePenibilite");
        }

		#endregion
		#region Méthodes

		/// <summary>
		/// Registers this line's own fields in ListeChampsDTSMSA after the inherited ones, in the
		/// order unit, period dates, activity dates, then factors 1 to 10, fifteen additions per
		/// call.
		/// </summary>
		public override void AjouteChampsListe()
		{
			// Calling base first keeps the inherited fields ahead of this line's fields in the
			// list.
			base.AjouteChampsListe();
			ListeChampsDTSMSA.Add(ChampsUniteGestionMSA);
			ListeChampsDTSMSA.Add(ChampsDateDebutPeriode);
			ListeChampsDTSMSA.Add(ChampsDateFinPeriode);
			ListeChampsDTSMSA.Add(ChampsDateDebutActivitePenibilite);
			ListeChampsDTSMSA.Add(ChampsDateFinActivitePenibilite);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque1);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque2);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque3);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque4);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque5);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque6);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque7);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque8);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque9);
			ListeChampsDTSMSA.Add(ChampsFacteurRisque10);
		}

		/// <summary>
		/// Gives inherited code a fresh storage object for this article, created by the declaration
		/// manager of the main manager passed in; InitFromObject and CopyToObject cast their
		/// argument to ILigneMSAFacteurRisquePenibilite, so such an object is usable there only if
		/// it implements that interface.
		/// </summary>
		protected override ILigneMSAAncetre GetNewObject(IPaieMainManager mainManager)
		{
			return mainManager.DeclarationMSAManager.CreateLigneMSAFacteurRisquePenibilite();
		}

		#endregion

		#region Méthodes file

		/// <summary>
		/// Lays out one output record for the flat file as a fixed sequence of fields ending with
		/// an extra field and a line break.
		/// </summary>
		public override List<ChampsMSABase> GetListeChampsFluxDTSMSA(List<ChampsMSABase> listeChamps, ref int nbLignes)
		{
			List<ChampsMSABase> listeChampsLocale = null;
			// With a null list a new one is created; otherwise the caller's list is extended in
			// place and returned, so records from several lines accumulate in one list. Example: a
			// list already holding 10 fields comes back as the same list holding 35, since 25
			// fields are added below.
			if (listeChamps == null)
			{
				listeChampsLocale = new List<ChampsMSABase>();
			}
			else
			{
				listeChampsLocale = listeChamps;
			}
			// The order of these additions is the field order of the record; the identification
			// fields inherited from the base class come before the unit and the article code.
			listeChampsLocale.Add(ChampsIdMSAEntreprise);
			listeChampsLocale.Add(ChampsIdMSAEtablissement);
			listeChampsLocale.Add(ChampsCodeActiviteProfessionnelle);
			listeChampsLocale.Add(ChampsUniteGestionMSA);
			// A new field holding the article code at its own length, 4 for "PE33", built on each
			// call rather than kept on the line.
			listeChampsLocale.Add(new ChampsMSAString(CodeArticle, CodeArticle.Length));
			listeChampsLocale.Add(ChampsIdentifiantSalarie);
			listeChampsLocale.Add(ChampsNomSalarie);
			listeChampsLocale.Add(ChampsPrenomSalarie);
			listeChampsLocale.Add(ChampsDateNaissance);
			listeChampsLocale.Add(ChampsDateDebutPeriode);
			listeChampsLocale.Add(ChampsDateFinPeriode);
			listeChampsLocale.Add(ChampsDateDebutActivitePenibilite);
			listeChampsLocale.Add(ChampsDateFinActivitePenibilite);
			// The ten factor codes follow the four dates, in slot order.
			listeChampsLocale.Add(ChampsFacteurRisque1);
			listeChampsLocale.Add(ChampsFacteurRisque2);
			listeChampsLocale.Add(ChampsFacteurRisque3);
			listeChampsLocale.Add(ChampsFacteurRisque4);
			listeChampsLocale.Add(ChampsFacteurRisque5);
			listeChampsLocale.Add(ChampsFacteurRisque6);
			listeChampsLocale.Add(ChampsFacteurRisque7);
			listeChampsLocale.Add(ChampsFacteurRisque8);
			listeChampsLocale.Add(ChampsFacteurRisque9);
			listeChampsLocale.Add(ChampsFacteurRisque10);
			// An extra field built from the number alone, with no value given, placed after factor
			// 10.
			listeChampsLocale.Add(new ChampsMSAString(45));
			// Ends the record with a carriage return and line feed, a two-character field, so each
			// line's record sits on its own text line.
			listeChampsLocale.Add(new ChampsMSAString("\r\n", "\r\n".Length));

			// Counts one record per call through the ref parameter; a caller starting at 3 sees 4
			// afterwards, whether or not a list was passed in.
			nbLignes++;

			return listeChampsLocale;
		}

		#endregion

		#region Méthodes ILigneMSAAncetre

		/// <summary>
		/// Loads current and initial values of all fifteen own fields from a storage object, after
		/// the base class has loaded the inherited ones.
		/// </summary>
		public override void InitFromObject(ILigneMSAAncetre ligneDeclaration)
		{
			base.InitFromObject(ligneDeclaration);
			// The as cast yields null for an object that does not implement
			// ILigneMSAFacteurRisquePenibilite, and the next line would then throw a
			// NullReferenceException, so callers must pass a storage line of this article type.
			ILigneMSAFacteurRisquePenibilite ligneMSA = ligneDeclaration as ILigneMSAFacteurRisquePenibilite;
			
			// InitValeurs sets both slots of a field in one call, with the current value passed
			// first and the initial value second.
			ChampsUniteGestionMSA.InitValeurs(ligneMSA.UniteGestionMSA, ligneMSA.UniteGestionMSAInitiale);
			ChampsDateDebutPeriode.InitValeurs(ligneMSA.DateDebutPeriode, ligneMSA.DateDebutPeriodeInitiale);
			ChampsDateFinPeriode.InitValeurs(ligneMSA.DateFinPeriode, ligneMSA.DateFinPeriodeInitiale);
			ChampsDateDebutActivitePenibilite.InitValeurs(ligneMSA.DateDebutActivitePenibilite, ligneMSA.DateDebutActivitePenibiliteInitiale);
			ChampsDateFinActivitePenibilite.InitValeurs(ligneMSA.DateFinActivitePenibilite, ligneMSA.DateFinActivitePenibiliteInitiale);
			ChampsFacteurRisque1.InitValeurs(ligneMSA.FacteurRisque1, ligneMSA.FacteurRisque1Initial);
			ChampsFacteurRisque2.InitValeurs(ligneMSA.FacteurRisque2, ligneMSA.FacteurRisque2Initial);
			ChampsFacteurRisque3.InitValeurs(ligneMSA.FacteurRisque3, ligneMSA.FacteurRisque3Initial);
			ChampsFacteurRisque4.InitValeurs(ligneMSA.FacteurRisque4, ligneMSA.FacteurRisque4Initial);
			ChampsFacteurRisque5.InitValeurs(ligneMSA.FacteurRisque5, ligneMSA.FacteurRisque5Initial);
			ChampsFacteurRisque6.InitValeurs(ligneMSA.FacteurRisque6, ligneMSA.FacteurRisque6Initial);
			ChampsFacteurRisque7.InitValeurs(ligneMSA.FacteurRisque7, ligneMSA.FacteurRisque7Initial);
			ChampsFacteurRisque8.InitValeurs(ligneMSA.FacteurRisque8, ligneMSA.FacteurRisque8Initial);
			ChampsFacteurRisque9.InitValeurs(ligneMSA.FacteurRisque9, ligneMSA.FacteurRisque9Initial);
			ChampsFacteurRisque10.InitValeurs(ligneMSA.FacteurRisque10, ligneMSA.FacteurRisque10Initial);
		}

		/// <summary>
		/// Writes this line back into a storage object; current values are always written, initial
		/// values only when avecValeursInitiales is true, and indiceLignes goes only to the base
		/// call.
		/// </summary>
		public override void CopyToObject(ILigneMSAAncetre ligneDeclaration, int indiceLignes, bool avecValeursInitiales)
		{
			base.CopyToObject(ligneDeclaration, indiceLignes, avecValeursInitiales);
			// Same cast precondition as in InitFromObject: the target must implement
			// ILigneMSAFacteurRisquePenibilite.
			ILigneMSAFacteurRisquePenibilite ligneMSA = ligneDeclaration as ILigneMSAFacteurRisquePenibilite;

			// The entity identifier is assigned here as well, after the base method has run.
			ligneMSA.IdMSAEntite = IdMSAEntite;
			ligneMSA.UniteGestionMSA = UniteGestionMSA;
			// When initial values are not requested, the initial-value setters of the storage
			// object are not called at all for any field.
			if (avecValeursInitiales)
				ligneMSA.UniteGestionMSAInitiale = UniteGestionMSAInitiale;
			// Dates are converted from DateTime? by UbiDate.FromNullableDateTime, for current and
			// initial values alike, while the unit and factor strings are assigned as they are.
			ligneMSA.DateDebutPeriode = UbiDate.FromNullableDateTime(DateDebutPeriode);
			if (avecValeursInitiales)
				ligneMSA.DateDebutPeriodeInitiale = UbiDate.FromNullableDateTime(DateDebutPeriodeInitiale);
			ligneMSA.DateFinPeriode = UbiDate.FromNullableDateTime(DateFinPeriode);
			if (avecValeursInitiales)
				ligneMSA.DateFinPeriodeInitiale = UbiDate.FromNullableDateTime(DateFinPeriodeInitiale);
			ligneMSA.DateDebutActivitePenibilite = UbiDate.FromNullableDateTime(DateDebutActivitePenibilite);
			if (avecValeursInitiales)
				ligneMSA.DateDebutActivitePenibiliteInitiale = UbiDate.FromNullableDateTime(DateDebutActivitePenibiliteInitiale);
			ligneMSA.DateFinActivitePenibilite = UbiDate.FromNullableDateTime(DateFinActivitePenibilite);
			if (avecValeursInitiales)
				ligneMSA.DateFinActivitePenibiliteInitiale = UbiDate.FromNullableDateTime(DateFinActivitePenibiliteInitiale);
			// The ten factor codes follow the same current-then-optional-initial pattern as the
			// dates, each assigned without conversion.
			ligneMSA.FacteurRisque1 = FacteurRisque1;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque1Initial = FacteurRisque1Initial;
			ligneMSA.FacteurRisque2 = FacteurRisque2;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque2Initial = FacteurRisque2Initial;
			ligneMSA.FacteurRisque3 = FacteurRisque3;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque3Initial = FacteurRisque3Initial;
			ligneMSA.FacteurRisque4 = FacteurRisque4;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque4Initial = FacteurRisque4Initial;
			ligneMSA.FacteurRisque5 = FacteurRisque5;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque5Initial = FacteurRisque5Initial;
			ligneMSA.FacteurRisque6 = FacteurRisque6;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque6Initial = FacteurRisque6Initial;
			ligneMSA.FacteurRisque7 = FacteurRisque7;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque7Initial = FacteurRisque7Initial;
			ligneMSA.FacteurRisque8 = FacteurRisque8;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque8Initial = FacteurRisque8Initial;
			ligneMSA.FacteurRisque9 = FacteurRisque9;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque9Initial = FacteurRisque9Initial;
			ligneMSA.FacteurRisque10 = FacteurRisque10;
			if (avecValeursInitiales)
				ligneMSA.FacteurRisque10Initial = FacteurRisque10Initial;
		}

		#endregion
	}
}
