/*
 * Builds one report row for a contribution detail, plus the totals shown beside it. The
 * constructor stores the payer, dates and detail, formats the organisme and contract labels, then
 * calls _initDetail. _initDetail fills up to ten month headers and the matching amounts, starting
 * at the edition month. The HeaderColonne and Montant properties read those two lists by position.
 * The MontantTotal properties pass this row's labels, page index and a column index to the payer's
 * GetCumulMontants. AddDetailCotisation adds another row's amounts into this one, position by
 * position.
 */
using System;
using System.Collections.Generic;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.Dossier;
using AlteTra.Model.Main;
using Valdera.Kernel.DateTime;

namespace AlteTra.Report.ReportHelpers.DeclarationDSN
{
    /// <summary>
    /// A row holds at most ten month columns, because the loop in _initDetail stops at ten, and
    /// each value has a matching HeaderColonne/Montant property numbered 1 to 10.
    /// </summary>
    public class VersementCotisationDetail
    {
        #region Propriétés

        /// <summary>
        /// Month header labels in column order, filled by _initDetail; entry 0 is shown as
        /// HeaderColonne1.
        /// </summary>
        private List<string> _datesEntete = new List<string>();
        /// <summary>
        /// Amounts that run alongside the headers. They are nullable, so a missing month stays null
        /// in the list until GetMontant turns it into 0. AddDetailCotisation can make this list
        /// longer than the header list.
        /// </summary>
        private List<decimal?> _montants = new List<decimal?>();
        /// <summary>
        /// Read by every MontantTotal getter on each access, so it must be set before any of those
        /// properties is read.
        /// </summary>
        private EtablissementPayeurVersementCotisation _etablissementPayeur;
        private VersementDetail _versementDetail;
        /// <summary>
        /// First month of the columns: column N holds the month N-1 months after this date.
        /// </summary>
        private UbiDate _dateEdition;
        private UbiDate _dateDebut;
        /// <summary>
        /// Last month that may appear; only its end of month is compared in _initDetail.
        /// </summary>
        private UbiDate _dateFin;
        private TypeOrganismeEnum _typeOrganisme;
        private int _nbMois { get; set; }
        /// <summary>
        /// Passed unchanged to every GetCumulMontants call, together with the column index.
        /// </summary>
        public int IndicePage { get; set; }
        public string IdOps { get; set; }
        public string LibelleEtablissementPayeur { get; set; }
        public string LibelleOrganisme { get; set; }
        public string LibelleOps { get; set; }
        public string Type { get; set; }
        public Guid IdEtablissementDeclare { get; set; }
        public string EtablissementDeclare { get; set; }
        public string IntituleDetail { get; set; }
        public string CodeSalarie { get; set; }
        public string LibelleSalarie { get; set; }
        public string LibelleCotisation { get; set; }
        /// <summary>
        /// Header properties count from 1 (HeaderColonne1 reads _datesEntete[0]) and return null
        /// for columns past the months that _initDetail filled.
        /// </summary>
        public string HeaderColonne1 { get { return GetDateEntete(1); } }
        public string HeaderColonne2 { get { return GetDateEntete(2); } }
        public string HeaderColonne3 { get { return GetDateEntete(3); } }
        public string HeaderColonne4 { get { return GetDateEntete(4); } }
        public string HeaderColonne5 { get { return GetDateEntete(5); } }
        public string HeaderColonne6 { get { return GetDateEntete(6); } }
        public string HeaderColonne7 { get { return GetDateEntete(7); } }
        public string HeaderColonne8 { get { return GetDateEntete(8); } }
        public string HeaderColonne9 { get { return GetDateEntete(9); } }
        public string HeaderColonne10 { get { return GetDateEntete(10); } }
        /// <summary>
        /// Amount properties count from 0 in GetMontant (Montant1 is GetMontant(0)), so a column
        /// past the filled months reads as 0, not null.
        /// </summary>
        public decimal Montant1 { get { return GetMontant(0); } }
        public decimal Montant2 { get { return GetMontant(1); } }
        public decimal Montant3 { get { return GetMontant(2); } }
        public decimal Montant4 { get { return GetMontant(3); } }
        public decimal Montant5 { get { return GetMontant(4); } }
        public decimal Montant6 { get { return GetMontant(5); } }
        public decimal Montant7 { get { return GetMontant(6); } }
        public decimal Montant8 { get { return GetMontant(7); } }
        public decimal Montant9 { get { return GetMontant(8); } }
        public decimal Montant10 { get { return GetMontant(9); } }
        /// <summary>
        /// Computed again on every read, never cached: it asks the payer for the
        /// CumulEtablissementDeclare total of column 0. It passes the organisme and contract
        /// labels, IdOps, organisme type, declared-establishment label and page index that this row
        /// holds.
        /// </summary>
        public decimal MontantTotalEtablissement1
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 0);
            }
        }
        public decimal MontantTotalEtablissement2
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 1);
            }
        }
        public decimal MontantTotalEtablissement3
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 2);
            }
        }
        public decimal MontantTotalEtablissement4
        {

            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 3);
            }
        }
        public decimal MontantTotalEtablissement5
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 4);
            }
        }
        public decimal MontantTotalEtablissement6
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 5);
            }
        }
        public decimal MontantTotalEtablissement7
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 6);
            }
        }
        public decimal MontantTotalEtablissement8
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 7);
            }
        }
        public decimal MontantTotalEtablissement9
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 8);
            }
        }
        public decimal MontantTotalEtablissement10
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulEtablissementDeclare,
                 LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 9);
            }
        }
        /// <summary>
        /// Same call as the establishment totals but with CumulOrganisme; the column index again
        /// goes 0 to 9 for Total1 to Total10.
        /// </summary>
        public decimal MontantTotalOrganisme1
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 0);
            }
        }
        public decimal MontantTotalOrganisme2
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 1);
            }
        }
        public decimal MontantTotalOrganisme3
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 2);
            }
        }
        public decimal MontantTotalOrganisme4
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 3);
            }
        }
        public decimal MontantTotalOrganisme5
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 4);
            }
        }
        public decimal MontantTotalOrganisme6
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 5);
            }
        }
        public decimal MontantTotalOrganisme7
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 6);
            }
        }
        public decimal MontantTotalOrganisme8
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 7);
            }
        }
        public decimal MontantTotalOrganisme9
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 8);
            }
        }
        public decimal MontantTotalOrganisme10
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulOrganisme,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 9);
            }
        }
        /// <summary>
        /// Same call with CumulContrat for the contract-level total of each column.
        /// </summary>
        public decimal MontantTotalContrat1
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 0);
            }
        }
        public decimal MontantTotalContrat2
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 1);
            }
        }
        public decimal MontantTotalContrat3
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 2);
            }
        }
        public decimal MontantTotalContrat4
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                   LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 3);
            }
        }
        public decimal MontantTotalContrat5
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 4);
            }
        }
        public decimal MontantTotalContrat6
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                    LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 5);
            }
        }
        public decimal MontantTotalContrat7
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                  LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 6);
            }
        }
        public decimal MontantTotalContrat8
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 7);
            }
        }
        public decimal MontantTotalContrat9
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 8);
            }
        }
        public decimal MontantTotalContrat10
        {
            get
            {
                return _etablissementPayeur.GetCumulMontants(EtablissementPayeurVersementCotisation.TypeCumul.CumulContrat,
                 LibelleOrganisme, IdOps, LibelleOps, _typeOrganisme, EtablissementDeclare, IndicePage, 9);
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Reads versementCumul only here for IdOps, type and labels; it is not stored, so later
        /// changes to it do not reach this row.
        /// </summary>
        public VersementCotisationDetail(EtablissementPayeurVersementCotisation etablissementPayeur, UbiDate dateEdition, UbiDate dateDebut, UbiDate datefin,
            VersementCumul versementCumul, VersementDetail versementDetail, int indicePage)
        {
            // These fields must be set before _initDetail runs, because it reads the dates, the
            // detail and the payer; the call to _initDetail has to stay last.
            IndicePage = indicePage;
            _etablissementPayeur = etablissementPayeur;
            _versementDetail = versementDetail;
            _dateEdition = dateEdition;
            _dateDebut = dateDebut;
            _dateFin = datefin;

            IdOps = versementCumul.IdOps;
            _typeOrganisme = versementCumul.TypeOrganisme;
            // The organisme type's enum name is handed to AdapteLibelleCaisse, and the label it
            // returns is what appears after "Type :".
            string libelleOrganisme = DSNListeHelper.VueDSN.AdapteLibelleCaisse(versementCumul.TypeOrganisme.ToString());
            // With IdOps A, organisme label B and adapted type C, this gives "Organisme : A - B -
            // Type : C". The string is then passed to every GetCumulMontants call, so changing its
            // text changes what that method receives.
            LibelleOrganisme = "Organisme : " + IdOps + " - " + versementCumul.LibelleOrganisme + " - Type : " + libelleOrganisme;
            // Like LibelleOrganisme, this text is passed as an argument to every GetCumulMontants
            // call, not only displayed.
            LibelleOps = "Contrat   : " + versementCumul.ReferenceContrat + " - " + versementCumul.IntituleContrat;
            _initDetail();
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Cette méthode permet de cumuler les montants et les dates des déclarations 
        ///  et d'initialiser les libelles entêtes de colonnes et des libelles de ligne de détail.
        /// </summary>
        private void _initDetail()
        {
            // indice is both the month offset from _dateEdition and the zero-based column number.
            int indice = 0;
            UbiDate date = _dateEdition.AddMonths(indice);
            // Stops after ten columns or once a month ends after _dateFin's month. Example:
            // edition month March and end month May give March, April and May; June fails the
            // test. If the edition month is already past the end month, both lists stay empty,
            // headers read null and amounts read 0.
            while (indice < 10 && date.EndOfMonth <= _dateFin.EndOfMonth)
            {
                // Uses the short month form, so months 9 to 12 show as "Sept.", "Oct.", "Nov.",
                // "Déc." followed by the year, while months 1 to 8 are written in full.
                _datesEntete.Add(String.Format("{0} {1}", GetMoisLettre(_dateEdition.AddMonths(indice).Month, false), _dateEdition.AddMonths(indice).Year));
                // The month count from _dateDebut to the end of this column's month, minus one, is
                // the zero-based position read from the detail's amounts. The columns follow the
                // edition date, but the amounts are located from the start date.
                int position = PaieCalendrierHelper.NbMois(_dateDebut, date.EndOfMonth) - 1;
                // The value is stored as returned, null included, so a month with no amount stays
                // distinct from zero until it is read.
                _montants.Add(_versementDetail.GetMontant(position));
                indice = indice + 1;
                // The date is always recomputed from _dateEdition plus the offset, matching the
                // header text built from the same offset.
                date = _dateEdition.AddMonths(indice);
            }
            LibelleEtablissementPayeur = _etablissementPayeur.LibelleEtablissement;
            // This prefixed label, not the bare name, is the value passed to GetCumulMontants by
            // the total properties.
            EtablissementDeclare = "Etablissement déclaré : " + _versementDetail.EtablissementDeclare;
            IdEtablissementDeclare = _versementDetail.IdEtablissementDeclare;
            CodeSalarie = _versementDetail.CodeSalarie;
            // With code C, name N and first name P, this gives "C - N P".
            LibelleSalarie = CodeSalarie + " - " + _versementDetail.NomSalarie + " " + _versementDetail.PrenomSalarie;
            // Code and label of the contribution line, joined the same way as the employee label.
            LibelleCotisation = _versementDetail.CodeCotisation + " - " + _versementDetail.LibelleCotisation;
        }

        /// <summary>
        /// Counts amounts rather than headers, so after AddDetailCotisation it can exceed the
        /// number of filled header columns.
        /// </summary>
        private int GetNbMontants()
        {
            return _montants.Count;
        }

        /// <summary>
        /// indice counts from 1: GetDateEntete(1) returns the first header, and anything past the
        /// filled count returns null. indice must be at least 1, since 0 fails the guard and
        /// indexes -1.
        /// </summary>
        private string GetDateEntete(int indice)
        {
            if (_datesEntete.Count <= indice - 1) return null;
            else return _datesEntete[indice - 1];
        }

        /// <summary>
        /// indice counts from 0. An index past the list or a null entry returns 0, so callers
        /// cannot tell an empty month from a zero amount. A negative indice passes the Count test
        /// and fails on indexing.
        /// </summary>
        public decimal GetMontant(int indice)
        {
            if (_montants != null && _montants.Count > indice)
            {
                if (_montants[indice].HasValue)
                {
                    return _montants[indice].Value;
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns the French month name for 1 to 12 and null for any other value. pourTitre
        /// changes only months 9 to 12 (full versus abbreviated form); months 1 to 8 are the same
        /// either way.
        /// </summary>
        public static string GetMoisLettre(int mois, bool pourTitre)
        {
            string retour = null;
            switch (mois)
            {
                case 1:
                    retour = "Janvier";
                    break;
                case 2:
                    retour = "Février";
                    break;
                case 3:
                    retour = "Mars";
                    break;
                case 4:
                    retour = "Avril";
                    break;
                case 5:
                    retour = "Mai";
                    break;
                case 6:
                    retour = "Juin";
                    break;
                case 7:
                    retour = "Juillet";
                    break;
                case 8:
                    retour = "Août";
                    break;
                case 9:
                    if (pourTitre) retour = "Septembre";
                    else retour = "Sept.";
                    break;
                case 10:
                    if (pourTitre) retour = "Octobre";
                    else retour = "Oct.";
                    break;
                case 11:
                    if (pourTitre) retour = "Novembre";
                    else retour = "Nov.";
                    break;
                case 12:
                    if (pourTitre) retour = "Décembre";
                    else retour = "Déc.";
                    break;
            }

            return retour;
        }

        /// <summary>
        /// Only amounts are merged; headers, labels and IdEtablissementDeclare of this row are kept
        /// as they are. Example: this [5, null] plus detail [2, null, 3] gives [7, null, 3].
        /// </summary>
        public void AddDetailCotisation(VersementCotisationDetail detail)
        {
            // An empty row takes all of the other row's entries as they are, nulls included, with
            // no addition.
            if (_montants.Count == 0)
            {
                _montants.AddRange(detail._montants);
            }
            else
            {
                // Positions are matched by index, so both rows are expected to describe the same
                // month columns in the same order.
                for (int position = 0; position < detail._montants.Count; position++)
                {
                    decimal? montant = detail._montants[position];
                    // A position this row does not have yet is appended, so after the merge the
                    // length is that of the longer list.
                    if (position >= this._montants.Count)
                    {
                        this._montants.Add(montant);
                        continue;
                    }
                    // A null on one side counts as 0; the month stays null only when both sides
                    // are null, and GetMontant then reads it as 0.
                    if (this._montants[position].HasValue || montant.HasValue)
                        this._montants[position] = (this._montants[position] ?? 0) + (montant ?? 0);
                }
            }

        }

        #endregion

    }

}
