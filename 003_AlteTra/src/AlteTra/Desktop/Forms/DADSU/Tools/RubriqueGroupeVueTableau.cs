/*
 * Wraps one RubriqueGroupe as a flat grid row. The constructor snapshots the group's data items
 * for the message under evaluation, the subsets marked for grouping and for showing their table
 * label, the group-by switch and, for DSN groups, the row status. Sixteen fixed ColonneN and
 * LibelleN properties give the grid bindable names for the first sixteen items. Index- and
 * key-based methods expose each column's metadata and fall back to null, false, 0 or Inconnu past
 * the end. NotifyChange lets an owner tell bound views that the row changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using AlteTra.Model.DeclarationDSN;
using AlteTra.Model.DeclarationDSN.LienCalculsDSN.Donnees;

namespace AlteTra.Desktop.Forms.DADSU.Tools
{
    /// <summary>
    /// Vue externe sur un groupe, directement en correspondance avec la ligne affichée dans la grille de cahiers
    /// </summary>
    internal class RubriqueGroupeVueTableau:INotifyPropertyChanged
    {
        public RubriqueGroupe Groupe { get; }
        /// <summary>
        /// Column order is the enumeration order at construction and the list is never changed
        /// afterwards. Items added to the group later do not appear, while ValeurEdition and
        /// LibelleTable are read afresh on every get.
        /// </summary>
        readonly List<RubriqueDonnee> _colonnes;

        public const string PrefixeColonne = "Colonne";
        /// <summary>
        /// Builds the binding name of a value column, e.g. 3 gives "Colonne3"; GetColonne parses
        /// this form back.
        /// </summary>
        static public string GetNomColonne(int i)
        {
            return string.Format("{0}{1}", PrefixeColonne, i);
        }
        
        /// <summary>
        /// Each ColonneN getter indexes _colonnes directly and throws when the group has N or fewer
        /// items, so only the first NbColonnes of these names may be bound; items from the
        /// seventeenth on have no property.
        /// </summary>
        public string Colonne0
        {
            get { return _colonnes[0].ValeurEdition; }
        }
        public string Colonne1
        {
            get { return _colonnes[1].ValeurEdition; }
        }
        public string Colonne2
        {
            get { return _colonnes[2].ValeurEdition; }
        }
        public string Colonne3
        {
            get { return _colonnes[3].ValeurEdition; }
        }
        public string Colonne4
        {
            get { return _colonnes[4].ValeurEdition; }
        }
        public string Colonne5
        {
            get { return _colonnes[5].ValeurEdition; }
        }
        public string Colonne6
        {
            get { return _colonnes[6].ValeurEdition; }
        }
        public string Colonne7
        {
            get { return _colonnes[7].ValeurEdition; }
        }
        public string Colonne8
        {
            get { return _colonnes[8].ValeurEdition; }
        }
        public string Colonne9
        {
            get { return _colonnes[9].ValeurEdition; }
        }
        public string Colonne10
        {
            get { return _colonnes[10].ValeurEdition; }
        }
        public string Colonne11
        {
            get { return _colonnes[11].ValeurEdition; }
        }
        public string Colonne12
        {
            get { return _colonnes[12].ValeurEdition; }
        }
        public string Colonne13
        {
            get { return _colonnes[13].ValeurEdition; }
        }
        public string Colonne14
        {
            get { return _colonnes[14].ValeurEdition; }
        }
        public string Colonne15
        {
            get { return _colonnes[15].ValeurEdition; }
        }

        //Libelle de section

        public const string PrefixeLibelle = "Libelle";
        /// <summary>
        /// Same naming scheme for the table-label properties, e.g. 2 gives "Libelle2"; GetColonne
        /// returns null for these names.
        /// </summary>
        static public string GetNomLibelle(int i)
        {
            return string.Format("{0}{1}", PrefixeLibelle, i);
        }

        public string Libelle0
        {
            get { return _colonnes[0].LibelleTable; }
        }
        public string Libelle1
        {
            get { return _colonnes[1].LibelleTable; }
        }
        public string Libelle2
        {
            get { return _colonnes[2].LibelleTable; }
        }
        public string Libelle3
        {
            get { return _colonnes[3].LibelleTable; }
        }
        public string Libelle4
        {
            get { return _colonnes[4].LibelleTable; }
        }
        public string Libelle5
        {
            get { return _colonnes[5].LibelleTable; }
        }
        public string Libelle6
        {
            get { return _colonnes[6].LibelleTable; }
        }
        public string Libelle7
        {
            get { return _colonnes[7].LibelleTable; }
        }
        public string Libelle8
        {
            get { return _colonnes[8].LibelleTable; }
        }
        public string Libelle9
        {
            get { return _colonnes[9].LibelleTable; }
        }
        public string Libelle10
        {
            get { return _colonnes[10].LibelleTable; }
        }
        public string Libelle11
        {
            get { return _colonnes[11].LibelleTable; }
        }
        public string Libelle12
        {
            get { return _colonnes[12].LibelleTable; }
        }
        public string Libelle13
        {
            get { return _colonnes[13].LibelleTable; }
        }
        public string Libelle14
        {
            get { return _colonnes[14].LibelleTable; }
        }
        public string Libelle15
        {
            get { return _colonnes[15].LibelleTable; }
        }

        public int NbColonnes
        {
            get { return _colonnes.Count; }
        }

        /// <summary>
        /// Only indices at or past the end are turned into null; smaller indices go straight to the
        /// list indexer.
        /// </summary>
        private RubriqueDonnee _getColonne(int i)
        {
            if (i >= _colonnes.Count)
                return null;

            return _colonnes[i];
        }

        /// <summary>
        /// Reverses GetNomColonne: "Colonne12" loses its prefix, parses to 12 and yields the
        /// thirteenth item, or null when there are fewer than 13. A key without the prefix gives
        /// null, and a suffix that is not a number makes Convert.ToInt32 throw.
        /// </summary>
        public RubriqueDonnee GetColonne(string keyColonne)
        {
            if (!keyColonne.StartsWith(PrefixeColonne))
                return null;

            int iColonne = Convert.ToInt32(keyColonne.Replace(PrefixeColonne, ""));
            return _getColonne(iColonne);
        }

        public string LibelleCourt(int i)
        {
            if (i >= _colonnes.Count)
                return null;

            return _colonnes[i].LibelleCourt;
        }

        public string Libelle(int i)
        {
            if (i >= _colonnes.Count)
                return null;

            return _colonnes[i].NumeroEtLabel;
        }

        public TypeNature Nature(int i)
        {
            if (i >= _colonnes.Count)
                return TypeNature.Inconnu;

            return _colonnes[i].Nature;
        }

        public bool EstSomme(int i)
        {
            if (i >= _colonnes.Count)
                return false;

            return _colonnes[i].EstSomme;
        }

        public bool EstCodeTable(int i)
        {
            if (i >= _colonnes.Count)
                return false;

            return _colonnes[i].TableAssociee != null;
        }

        /// <summary>
        /// A tooltip is offered only for code-table columns whose table label is not already shown,
        /// e.g. a column with an associated table that is not in the table-label subset.
        /// </summary>
        public bool AvecLibelleTableToolTip(int i)
        {
            if (i >= _colonnes.Count)
                return false;

            if (AfficheLibelleTable(i))
                return false;
                        
            return EstCodeTable(i);
        }

        public string LibelleTable(int i)
        {
            if (i >= _colonnes.Count)
                return null;

            return _colonnes[i].LibelleTable;
        }

        public Int16 LargeurColonne(int i)
        {
            if (i >= _colonnes.Count)
                return 0;

            return _colonnes[i].RubriqueCahierTechnique.LargeurZoneSaisie;
        }

        /// <summary>
        /// Membership is tested against the group-by subset built in the constructor; an index past
        /// the end, or an empty subset, gives false.
        /// </summary>
        public bool EstGroupBy(int i)
        {
            if (i >= _colonnes.Count || _colonnesGroupBy.Count == 0)
                return false;

            return _colonnesGroupBy.Contains(_colonnes[i]);
        }

        /// <summary>
        /// The key is resolved through GetColonne first, so a Libelle key or an out-of-range column
        /// gives false.
        /// </summary>
        public bool EstGroupBy(string keyColonne)
        {
            if (_colonnesGroupBy.Count == 0)
                return false;

            RubriqueDonnee colonne = GetColonne(keyColonne);
            if (colonne == null)
                return false;

            return _colonnesGroupBy.Contains(colonne);
        }

        public string TitreGroupBy
        {
            get
            {
                return Groupe.TitreGroupByValeur;
            }
        }

        readonly List<RubriqueDonnee> _colonnesGroupBy;
        /// <summary>
        /// Binding name matching the TitreGroupBy property, whose text comes from the group rather
        /// than from any column.
        /// </summary>
        public static string NomColonneGroupBy = "TitreGroupBy";

        public string GroupBySwitch { get; private set; }

        public bool AvecGroupBy
        {
            get
            {
                return _colonnesGroupBy.Count > 0;
            }
        }

        public bool AvecSwitch
        {
            get { return !string.IsNullOrEmpty(GroupBySwitch); }
        }

        public bool AfficheLibelleTable(int i)
        {
            if (i >= _colonnes.Count || _colonnesInclureLibelleTable.Count == 0)
                return false;

            return _colonnesInclureLibelleTable.Contains(_colonnes[i]);
        }

        /// <summary>
        /// Set once in the constructor, and 0 for any group that is not a DSNRubriqueGroupePaie;
        /// SaisieManuelle derives its answer from this value.
        /// </summary>
        public StatutGroupeDSN StatutLigne { get; private set; }
        public bool SaisieManuelle
        {
            get { return DSNRubriqueGroupePaie.SaisieManuelle(StatutLigne); }
        }


        readonly List<RubriqueDonnee> _colonnesInclureLibelleTable;

        /// <summary>
        /// Each item always goes into _colonnes and, independently, into the group-by and
        /// table-label subsets when the group lists its Numero there, so one item can sit in both.
        /// </summary>
        public RubriqueGroupeVueTableau(RubriqueGroupe groupe)
        {
            Groupe = groupe;
            _colonnes = new List<RubriqueDonnee>();
            _colonnesGroupBy = new List<RubriqueDonnee>();
            _colonnesInclureLibelleTable = new List<RubriqueDonnee>();
            foreach (RubriqueDonnee r in groupe.DonneesEnfantsMessageEnCoursEvaluation)
            {
                _colonnes.Add(r);
                if (groupe.EstNumeroRubriqueGroupBy(r.Numero))
                    _colonnesGroupBy.Add(r);
                if (groupe.EstNumeroRubriqueInclureLibelleTable(r.Numero))
                    _colonnesInclureLibelleTable.Add(r);
            }

            GroupBySwitch = groupe.GroupBySwitch;

            DSNRubriqueGroupePaie dsnRubriqueGroupe = groupe as DSNRubriqueGroupePaie;
            if (dsnRubriqueGroupe != null)
            {
                StatutLigne = dsnRubriqueGroupe.StatutGroupe;
            }
            else
            {
                StatutLigne = 0;
            }
        }

        #region Gestion des mises à jour

        /// <summary>
        /// The field target applies NonSerialized to the event's backing delegate, so subscribers
        /// are left out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyProperty(string propertyName)
        {
            // Raise the event, to indicate that the property has changed
            if (PropertyChanged != null)
            {
                PropertyChanged(this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Raises PropertyChanged with the name Colonne0 only, whatever column changed;
        /// NotifyProperty skips raising it when nobody subscribes.
        /// </summary>
        public void NotifyChange()
        {
            NotifyProperty("Colonne0");
        }
        #endregion


    }
}
