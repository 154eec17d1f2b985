/*
 * Defines the fixed-width COPLAT record types for a DUCS declaration: a contribution line, a unit
 * record, a shared party layout with an issuer subclass, and a recipient record that adds no
 * fields of its own. Each constructor registers its fields on EnregBase with a key, a width and a
 * formatting kind. Each property marked with AttributeChampsLigneCOPLAT then reads or writes the
 * Valeur of the entry stored under its key in ListeProprietes. The contribution line can also
 * parse its two amounts into signed decimals and add another line's amounts into its own,
 * rewriting the matching sign qualifier.
 */
using AlteTra.GenerationCOPLAT.Donnees;
using AlteTra.GenerationCOPLAT.Main;

namespace AlteTra.GenerationCOPLAT.Cahier
{
   /// <summary>
   /// Contribution detail line. Each of its two amounts is paired with a qualifier field, and the
   /// methods below compare that qualifier with a negative-sign constant to decide which sign the
   /// amount carries.
   /// </summary>
   public class COTCotisation : EnregBase
   {
      #region Attributs
      /// <summary>
      /// Each property here is a thin view onto ListeProprietes: the getter returns the stored
      /// Valeur and the setter overwrites it. No padding, width check or validation happens in the
      /// setter itself, so values are stored exactly as assigned.
      /// </summary>
      [AttributeChampsLigneCOPLAT]
      public string QualifiantLigneCotisation
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantLigneCotisation].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantLigneCotisation].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string TypeCotisation
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_TypeCotisation].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_TypeCotisation].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantInstruction
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantInstruction].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantInstruction].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string InstructionCodee
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_InstructionCodee].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_InstructionCodee].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string NumeroLigne
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_NumeroLigne].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_NumeroLigne].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string DatePeriodeReferenceCotisation
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_DatePeriodeReferenceCotisation].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_DatePeriodeReferenceCotisation].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatDatePeriode
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantFormatDatePeriode].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantFormatDatePeriode].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string PourcentageCotisation
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_PourcentageCotisation].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_PourcentageCotisation].Valeur = value; }
      }
      /// <summary>
      /// Sign qualifier for Montant. MontantAsDecimal and AddMontant treat it as negative only when
      /// it equals COT_QualifiantMontant1Negatif, and AddMontant rewrites it after each sum.
      /// </summary>
      [AttributeChampsLigneCOPLAT]
      public string QualifiantMontant
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantMontant].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantMontant].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Montant
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_Montant].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_Montant].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Remplissage1
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_Filler1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_Filler1].Valeur = value; }
      }
      /// <summary>
      /// Sign qualifier for Montant2, tested against the second-amount constants rather than the
      /// first-amount ones.
      /// </summary>
      [AttributeChampsLigneCOPLAT]
      public string QualifiantMontant2
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantMontant2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantMontant2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Montant2
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_Montant2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_Montant2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Remplissage2
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_Filler2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_Filler2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QuantiteAssociee1
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QuantiteAssociee1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QuantiteAssociee1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QuantiteAssociee2
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QuantiteAssociee2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QuantiteAssociee2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantReference1
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantReference1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantReference1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string NumeroReference1
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_NumeroReference1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_NumeroReference1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantReference2
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_QualifiantReference2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_QualifiantReference2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string NumeroReference2
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_NumeroReference2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_NumeroReference2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Remplissage3
      {
         get { return ListeProprietes[EnregDUCSCst.Cotisation_Filler3].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Cotisation_Filler3].Valeur = value; }
      }
      #endregion

      #region Méthodes
      /// <summary>
      /// Converts Montant to a decimal through FormatAsNumerique. It passes true only when
      /// QualifiantMontant exactly equals COT_QualifiantMontant1Negatif; any other qualifier, a
      /// blank one included, passes false. The helper receives the whole property entry from
      /// TrouvePropriete, not just its text.
      /// </summary>
      public decimal MontantAsDecimal()
      {
          decimal montant = EnregBase.FormatAsNumerique(TrouvePropriete(EnregDUCSCst.Cotisation_Montant), (this.QualifiantMontant == DUCSCst.COT_QualifiantMontant1Negatif));
          return montant;
      }

      /// <summary>
      /// Same conversion for Montant2, except that the sign test uses COT_QualifiantMontant2Negatif
      /// rather than the first-amount constant.
      /// </summary>
      public decimal Montant2AsDecimal()
      {
          decimal montant = EnregBase.FormatAsNumerique(TrouvePropriete(EnregDUCSCst.Cotisation_Montant2), (this.QualifiantMontant2 == DUCSCst.COT_QualifiantMontant2Negatif));
          return montant;
      }

      /// <summary>
      /// Adds the argument's Montant2 into this line's Montant2 and resets this line's second
      /// qualifier from the sign of the sum; the argument is only read. Example: if the two parsed
      /// operands are 100 and -250, the sum is -150. Montant2 is then rewritten from -150, and
      /// QualifiantMontant2 becomes the negative constant.
      /// </summary>
      public void AddMontant2(COTCotisation cotisation)
      {
          // The incoming amount is read from the argument's own entry and qualifier, and the next
          // line reads this line's, so the two lines may carry different signs before they are
          // summed.
          decimal montantAAjouter = EnregBase.FormatAsNumerique(cotisation.TrouvePropriete(EnregDUCSCst.Cotisation_Montant2), (cotisation.QualifiantMontant2 == DUCSCst.COT_QualifiantMontant2Negatif));
          decimal montantExistant = EnregBase.FormatAsNumerique(this.TrouvePropriete(EnregDUCSCst.Cotisation_Montant2), (this.QualifiantMontant2 == DUCSCst.COT_QualifiantMontant2Negatif));
         
         montantExistant += montantAAjouter;

         // The sum is turned into text with decimal.ToString, which follows the current culture.
         // It is then handed to FormatNumerique with the Lg of this line's Montant2 entry, which
         // is the length registered for that key in the constructor.
         this.Montant2 = EnregBase.FormatNumerique(montantExistant.ToString(), TrouvePropriete(EnregDUCSCst.Cotisation_Montant2).Lg);
         // Zero counts as non-negative, so a sum of exactly 0 is stored with the positive
         // qualifier, never the negative one.
         if (montantExistant >= 0)
            this.QualifiantMontant2 = DUCSCst.COT_QualifiantMontant2Positif;
         else
            this.QualifiantMontant2 = DUCSCst.COT_QualifiantMontant2Negatif;
      }

      /// <summary>
      /// Mirror of AddMontant2 for the first amount, using the COT_QualifiantMontant1 constants.
      /// The two methods write disjoint fields, so calling both on the same pair merges both
      /// amounts without either call touching the other's fields.
      /// </summary>
      public void AddMontant(COTCotisation cotisation)
      {
          // Argument first, then this line; both sign tests use the first-amount negative
          // constant.
          decimal montantAAjouter = EnregBase.FormatAsNumerique(cotisation.TrouvePropriete(EnregDUCSCst.Cotisation_Montant), (cotisation.QualifiantMontant == DUCSCst.COT_QualifiantMontant1Negatif));
          decimal montantExistant = EnregBase.FormatAsNumerique(this.TrouvePropriete(EnregDUCSCst.Cotisation_Montant), (this.QualifiantMontant == DUCSCst.COT_QualifiantMontant1Negatif));

          // Example: operands -40 and 40 give 0, which the test below stores with the positive
          // qualifier.
          montantExistant += montantAAjouter;

          // Only this line's Montant entry is rewritten, at the width its own entry reports
          // through Lg.
          this.Montant = EnregBase.FormatNumerique(montantExistant.ToString(), TrouvePropriete(EnregDUCSCst.Cotisation_Montant).Lg);
          if (montantExistant >= 0)
              this.QualifiantMontant = DUCSCst.COT_QualifiantMontant1Positif;
          else
              this.QualifiantMontant = DUCSCst.COT_QualifiantMontant1Negatif;
      }

      #endregion

      /// <summary>
      /// Registers the 21 contribution fields under the contribution record code, with the record
      /// marked Statut_Obligatoire. The widths add up to 252 characters, the same total as EN3Unite
      /// and Intervenant1 below.
      /// </summary>
      public COTCotisation(DUCSContexte contexte) :
         base(contexte, DUCSCst.CodeEnregCotisation, TypeStatutEnregPropriete.Statut_Obligatoire)
      {
         // Each call passes the key used by the matching property above, a character width and a
         // formatting kind. The properties can only reach keys registered here.
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantLigneCotisation, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_TypeCotisation, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantInstruction, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_InstructionCodee, 3, TypeFormatageChamp.Formatage_Alpha);
         // The line number is registered numeric and 6 wide, unlike the alphabetic qualifiers
         // around it.
         AjoutePropriete(EnregDUCSCst.Cotisation_NumeroLigne, 6, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Cotisation_DatePeriodeReferenceCotisation, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantFormatDatePeriode, 3, TypeFormatageChamp.Formatage_Alpha);
         // The percentage is the only field in this record registered with Formatage_Taux; its
         // width is 8.
         AjoutePropriete(EnregDUCSCst.Cotisation_PourcentageCotisation, 8, TypeFormatageChamp.Formatage_Taux);
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantMontant, 3, TypeFormatageChamp.Formatage_Alpha);
         // Both amounts are 18 wide and numeric. AddMontant and AddMontant2 read this width back
         // through Lg when they rewrite the amounts.
         AjoutePropriete(EnregDUCSCst.Cotisation_Montant, 18, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Cotisation_Filler1, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantMontant2, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_Montant2, 18, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Cotisation_Filler2, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_QuantiteAssociee1, 15, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Cotisation_QuantiteAssociee2, 15, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantReference1, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_NumeroReference1, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_QualifiantReference2, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Cotisation_NumeroReference2, 35, TypeFormatageChamp.Formatage_Alpha);
         // The last filler of 34 closes the layout: 212 characters of data fields plus the three
         // fillers (3 + 3 + 34) make 252.
         AjoutePropriete(EnregDUCSCst.Cotisation_Filler3, 34, TypeFormatageChamp.Formatage_Alpha);
      }
   }

   /// <summary>
   /// Recipient record whose fields all come from Intervenant3. This class only supplies the
   /// recipient record code and Statut_NonUtilise, the one status in this file other than
   /// Statut_Obligatoire.
   /// </summary>
   public class MR3Destinataire : Intervenant3
   {
      public MR3Destinataire(DUCSContexte contexte)
         : base(contexte, DUCSCst.CodeEnrDestinataire3, TypeStatutEnregPropriete.Statut_NonUtilise)
      {
      }
   }

   /// <summary>
   /// Unit record holding four amounts, each followed by a three-character format qualifier, plus
   /// two period fields. Unlike COTCotisation it offers no arithmetic, so its amounts are only
   /// stored and read as text.
   /// </summary>
   public class EN3Unite : EnregBase
   {
      /// <summary>
      /// The 14 fields sum to 252 characters; the 122-character filler takes up what remains after
      /// 130 characters of data.
      /// </summary>
      public EN3Unite(DUCSContexte contexte)
         : base(contexte, DUCSCst.CodeEnrUnite3, TypeStatutEnregPropriete.Statut_Obligatoire)
      {
         AjoutePropriete(EnregDUCSCst.Unite3_DatePeriode1, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantFormatDatePeriode1, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_Montant1, 18, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantFormatMontant1, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_Montant2, 18, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantFormatMontant2, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_Montant3, 18, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantFormatMontant3, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantTypeDatePeriode, 3, TypeFormatageChamp.Formatage_Alpha);
         // DatePeriode2 is registered with a width of 2, against 35 for DatePeriode1, so callers
         // filling it must fit that width.
         AjoutePropriete(EnregDUCSCst.Unite3_DatePeriode2, 2, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantFormatDatePeriode2, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_Montant4, 18, TypeFormatageChamp.Formatage_numerique);
         AjoutePropriete(EnregDUCSCst.Unite3_QualifiantFormatMontant4, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Unite3_Filler1, 122, TypeFormatageChamp.Formatage_Alpha);
      }

      #region Attributs
      [AttributeChampsLigneCOPLAT]
      public string DatePeriode1
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_DatePeriode1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_DatePeriode1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatDatePeriode1
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatDatePeriode1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatDatePeriode1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Montant1
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_Montant1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_Montant1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatMontant1
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Montant2
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_Montant2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_Montant2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatMontant2
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Montant3
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_Montant3].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_Montant3].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatMontant3
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant3].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant3].Valeur = value; }
      }
      /// <summary>
      /// Returns the stored value only when the context's message is Assedic. For any other message
      /// the getter returns string.Empty even if the setter stored something, so anything reading
      /// this property sees the field as blank.
      /// </summary>
      [AttributeChampsLigneCOPLAT]
      public string QualifiantTypeDatePeriode
      {
         get 
         { 
            // The cast relies on Contexte holding a DUCSContexte, the type the constructor takes.
            if (((DUCSContexte)Contexte).Message == MessageDUCS_Cahier.Assedic)
               return ListeProprietes[EnregDUCSCst.Unite3_QualifiantTypeDatePeriode].Valeur;
            return string.Empty;
         }
         // The setter stores the value unconditionally; the message test exists only in the
         // getter.
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantTypeDatePeriode].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string DatePeriode2
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_DatePeriode2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_DatePeriode2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatDatePeriode2
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatDatePeriode2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatDatePeriode2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Montant4
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_Montant4].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_Montant4].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string QualifiantFormatMontant4
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant4].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_QualifiantFormatMontant4].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Remplissage1
      {
         get { return ListeProprietes[EnregDUCSCst.Unite3_Filler1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Unite3_Filler1].Valeur = value; }
      }
      #endregion
   }

   /// <summary>
   /// Shared party layout. Subclasses pass their own record code to the constructor and may
   /// override the virtual properties; the two fillers are not virtual.
   /// </summary>
   public class Intervenant1 : EnregBase, IIntervenant1
   {
      #region Attributs
      /// <summary>
      /// Virtual so a subclass can supply the value differently; this base version reads and writes
      /// the stored entry like the other fields.
      /// </summary>
      [AttributeChampsLigneCOPLAT]
      public virtual string QualifiantIntervenant
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string IdentificationIntervenant
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_IdentificationIntervenant].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_IdentificationIntervenant].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Remplissage1
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Filler1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Filler1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string Nom1
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Nom1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Nom1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string Nom2
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Nom2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Nom2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string Adresse1
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Adresse1].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Adresse1].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string Adresse2
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Adresse2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Adresse2].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string Localite
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Localite].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Localite].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public virtual string CodePostal
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_CodePostal].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_CodePostal].Valeur = value; }
      }
      [AttributeChampsLigneCOPLAT]
      public string Remplissage2
      {
         get { return ListeProprietes[EnregDUCSCst.Intervenant1_Filler2].Valeur; }
         set { ListeProprietes[EnregDUCSCst.Intervenant1_Filler2].Valeur = value; }
      }
      #endregion

      /// <summary>
      /// Registers the ten party fields as Statut_Obligatoire, whatever record code the subclass
      /// passes. They add up to 252 characters, 30 of them fillers (3 + 27).
      /// </summary>
      public Intervenant1(DUCSContexte contexte, string codeEnregistrement)
         : base(contexte, codeEnregistrement, TypeStatutEnregPropriete.Statut_Obligatoire) 
      {
         AjoutePropriete(EnregDUCSCst.Intervenant1_QualifiantIntervenant, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_IdentificationIntervenant, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Filler1, 3, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Nom1, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Nom2, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Adresse1, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Adresse2, 35, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Localite, 35, TypeFormatageChamp.Formatage_Alpha);
         // The postal code is registered as a 9-character alphabetic field, not a numeric one.
         AjoutePropriete(EnregDUCSCst.Intervenant1_CodePostal, 9, TypeFormatageChamp.Formatage_Alpha);
         AjoutePropriete(EnregDUCSCst.Intervenant1_Filler2, 27, TypeFormatageChamp.Formatage_Alpha);
      }
   }

   /// <summary>
   /// Issuer record whose named fields are filled from DUCSCst constants rather than from input
   /// data; only the identification depends on the message.
   /// </summary>
   public class FR1Emetteur : Intervenant1
   {
      /// <summary>
      /// The base constructor runs first and registers every Intervenant1 key, which is why the
      /// assignments below can index ListeProprietes directly.
      /// </summary>
      public FR1Emetteur(DUCSContexte contexte) : base(contexte, DUCSCst.CodeEnrEmetteur1)
      {
         ListeProprietes[EnregDUCSCst.Intervenant1_QualifiantIntervenant].Valeur = DUCSCst.FR1_QualifiantIntervenant;
         // For the Assedic message the identification is the prefix constant followed by the
         // identifier constant; for any other message it is the identifier alone. Either way it
         // goes into the 35-character field registered by the base.
         if (contexte.Message == MessageDUCS_Cahier.Assedic)
            ListeProprietes[EnregDUCSCst.Intervenant1_IdentificationIntervenant].Valeur = DUCSCst.FR1_PrefixeIdentificationIntervenant + DUCSCst.FR1_IdentificationIntervenant;
         else
            ListeProprietes[EnregDUCSCst.Intervenant1_IdentificationIntervenant].Valeur = DUCSCst.FR1_IdentificationIntervenant;
         // Writing through ListeProprietes rather than the virtual properties means a subclass
         // override of those setters is not called during construction.
         ListeProprietes[EnregDUCSCst.Intervenant1_Nom1].Valeur = DUCSCst.FR1_Nom1;
         ListeProprietes[EnregDUCSCst.Intervenant1_Nom2].Valeur = DUCSCst.FR1_Nom2;
         ListeProprietes[EnregDUCSCst.Intervenant1_Adresse1].Valeur = DUCSCst.FR1_Adresse1;
         ListeProprietes[EnregDUCSCst.Intervenant1_Adresse2].Valeur = DUCSCst.FR1_Adresse2;
         ListeProprietes[EnregDUCSCst.Intervenant1_Localite].Valeur = DUCSCst.FR1_Localite;
         ListeProprietes[EnregDUCSCst.Intervenant1_CodePostal].Valeur = DUCSCst.FR1_CodePostal;
      }
   }
}
