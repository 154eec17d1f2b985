/*
 * Displays a set of DSN declarations as an editable Janus grid, with one row per establishment or
 * employee record, or one row per matching repeated group beneath that record. Each row (_ligne)
 * builds a list of _cellule objects from the grid column definitions. A numbered column is matched
 * to a RubriqueDonnee found along a path of groups running from the chosen sub-group up to the
 * record's root group. The row exposes its cells to data binding as properties named "Colonne1",
 * "Colonne2" and so on through ICustomTypeDescriptor. DSN_GridTableau.RemplitTableau builds or
 * refreshes the rows, then _updateColonnes recreates the visible columns and skips any column no
 * row fills. Cell edits go through a DADSU_Edit created in _getDADSUEdit and read back in
 * _getValueFromDADSUEdit, and each edited row is recorded per DSNPaieManager in
 * _declarationModifiee, which ReloadAllModifiedDSN walks.
 */
namespace AlteTra.Desktop.Forms.DSN.Pages {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using AlteTra.Velnefen.ImportPaie.FlatFileImport;
    using AlteTra.CalculsDADSU.Cahier;
    using AlteTra.CalculsDADSU.Donnees;
    using AlteTra.CalculsDADSU.Fiches;
    using AlteTra.CalculsDADSU.Fiches.DSN;
    using AlteTra.CalculsDADSU.Main;
    using AlteTra.CalculsDADSU.Main.DSN;
    using AlteTra.Desktop.Forms.DADSU.Tools;
    using AlteTra.Desktop.Forms.Tools;
    using AlteTra.Desktop.Forms.Tools.Controls;
    using AlteTra.Desktop.Forms.Tools.Helpers;
    using AlteTra.Model.DeclarationDSN;
    using AlteTra.Model.DeclarationDSN.LienCalculsDSN;
    using AlteTra.Model.Main;
    using AlteTra.Outils;
    using Valdera.Kernel.DateTime;
    using PaieOutils = AlteTra.Model.Main.PaieOutils;

    #region cellule

    /// <summary>
    /// One grid cell: either a wrapper around a RubriqueDonnee from a numbered column, or a fixed
    /// text value for an unnumbered column such as the declaration label, the period or an employee
    /// or establishment identifier.
    /// </summary>
    class _cellule
    {
        /// <summary>
        /// Only consulted when Rubrique is set; cells without a rubrique are read-only whatever
        /// this flag holds.
        /// </summary>
        readonly bool _readOnly;
        /// <summary>
        /// Snapshot returned by Valeur only when there is no rubrique; rubrique cells read their
        /// value live instead.
        /// </summary>
        readonly string _valeur;

        public RubriqueDonnee Rubrique { get; }

        public bool IsReadOnly
        {
            get
            {
                // A cell with no rubrique is never editable, which covers every text cell and
                // every numbered column for which no data was found.
                return Rubrique == null ||
                       _readOnly; //doit prevaloire sur le test ||Rubrique.Erreur != null veut dire qui il y a eu une erreur antérieur mais autoriser a modifier
            }
        }

        public string Titre { get; }
        public string ToolTip { get; }
        public TypeNature Nature { get; }
        /// <summary>
        /// Date rubriques parse the stored string Rubrique.Valeur into an UbiDate so the grid can
        /// handle the column as a date. Other rubriques return ValeurEdition at each read, so edits
        /// made after construction show up. Text cells return the _valeur captured at construction.
        /// </summary>
        public object Valeur
        {
            get
            {
                if (Rubrique != null)
                {
                    if (Nature == TypeNature.Date)
                    {
                        UbiDate date = UbiDate.FromNullableDateTime(DADSUDateHelper.StringToNullableDateTime(Rubrique.Valeur));
                        return date;
                    }

                    return Rubrique.ValeurEdition;
                }

                return _valeur;
            }
        }

        /// <summary>
        /// Must agree with the runtime type of Valeur, because the row's property descriptor
        /// reports this type to the grid; DateLibre and every other nature stay string.
        /// </summary>
        public Type PropertyType
        {
            get
            {
                if (Nature == TypeNature.Date)
                {
                    return typeof (UbiDate);
                }

                return typeof (string);
            }
        }

        public string NumeroRubrique { get; }

        public bool Mandatory { get; }

        /// <summary>
        /// Builds a cell for a numbered column. When rubrique is null (no data under the row's
        /// groups), the tooltip joins the column number and label with " - ", the nature is Inconnu
        /// and the cell is forced read-only whatever readOnly says.
        /// </summary>
        public _cellule(GridColumn gridColumn, RubriqueDonnee rubrique, bool readOnly)
        {
            Rubrique = rubrique;
            Titre = gridColumn.Label;
            if (Rubrique != null)
            {
                ToolTip = Rubrique.NumeroEtLabel;
                Nature = Rubrique.Nature;
                NumeroRubrique = Rubrique.Numero;
                _valeur = Rubrique.ValeurEdition;
                _readOnly = readOnly;
            }
            else
            {
                ToolTip = $"{gridColumn.Numero} - {gridColumn.Label}";
                Nature = TypeNature.Inconnu;
                NumeroRubrique = null;
                _valeur = null;
                _readOnly = true;
            }

            Mandatory = false;
        }

        /// <summary>
        /// Builds a text cell. Mandatory is true only here, which makes _colonneInutile keep such a
        /// column even though no row has a rubrique in it.
        /// </summary>
        public _cellule(GridColumn gridColumn, string valeur)
        {
            Rubrique = null;
            Titre = gridColumn.Label;
            ToolTip = gridColumn.Label;
            Nature = TypeNature.Inconnu;
            _valeur = valeur;
            NumeroRubrique = null;
            Mandatory = true;
            _readOnly = true;
        }
    }

    #endregion

    /// <summary>
    /// One bound grid row for a single declaration record and optional sub-group; the grid reads
    /// its cells through the ICustomTypeDescriptor members at the end of the class.
    /// </summary>
    class _ligne : ICustomTypeDescriptor
    {
        public DSNPaieManager DsnPaieManager { get; }
        /// <summary>
        /// Holds either an establishment or an employee record; the two typed accessors below
        /// return null for the other kind.
        /// </summary>
        private readonly FDSNAncetre _fiche;
        public List<_cellule> Cells { get; private set; }
        /// <summary>
        /// Groups searched for rubriques, ordered from the requested sub-group upward, with the
        /// record's root group always last.
        /// </summary>
        private List<RubriqueGroupe> _pathGroupes;
        private string _natureLibelle;
        private string _periodeLibelle;

        private FDSNEtablissement _ficheEtablissement {
            get { return _fiche as FDSNEtablissement; }
        }

        private FDSNSalarie _ficheSalarie {
            get { return _fiche as FDSNSalarie; }
        }

        /// <summary>
        /// This accessor and the ones after it read the cell at position i, the same 0-based index
        /// used in the "ColonneN" property names. Each returns a neutral fallback (null, Inconnu,
        /// read-only true or Mandatory false) when i exceeds Cells.Count.
        /// </summary>
        public string GetTitreColonne(int i)
        {
            if (i > Cells.Count)
            {
                return null;
            }

            return Cells[i].Titre;
        }

        public string GetToolTipColonne(int i)
        {
            if (i > Cells.Count)
            {
                return null;
            }

            return Cells[i].ToolTip;
        }

        public TypeNature GetNatureColonne(int i)
        {
            if (i > Cells.Count)
            {
                return TypeNature.Inconnu;
            }

            return Cells[i].Nature;
        }

        public object GetValeurColonne(int i)
        {
            if (i > Cells.Count)
            {
                return null;
            }

            return Cells[i].Valeur;
        }

        public bool IsReadOnly(int i)
        {
            if (i > Cells.Count)
            {
                return true;
            }

            return Cells[i].IsReadOnly;
        }

        public string GetNumeroRubriqueColonne(int i)
        {
            if (i > Cells.Count)
            {
                return null;
            }

            return Cells[i].NumeroRubrique;
        }

        public bool GetMandatoryColonne(int i)
        {
            if (i > Cells.Count)
            {
                return false;
            }

            return Cells[i].Mandatory;
        }

        public RubriqueDonnee GetRubriqueDonneeColonne(int i)
        {
            if (i > Cells.Count)
            {
                return null;
            }

            return Cells[i].Rubrique;
        }

        /// <summary>
        /// Yields the technical-spec rubrique, which _updateColonnes stores in the column Tag; null
        /// when the cell has no rubrique.
        /// </summary>
        public SxxBase GetRubriqueCahierTechniqueColonne(int i)
        {
            RubriqueDonnee rubriqueDonnee = GetRubriqueDonneeColonne(i);
            if (rubriqueDonnee != null)
            {
                return rubriqueDonnee.RubriqueCahierTechnique;
            }

            return null;
        }

        /// <summary>
        /// Maps a grid column key back to its cell by generating each name with GetNomColonne and
        /// comparing it, e.g. key "Colonne3" matches index 2; null when the key names no cell of
        /// this row.
        /// </summary>
        public _cellule _getCell(string keyColumn)
        {
            for (int i = 0; i < Cells.Count; i++)
            {
                if (GetNomColonne(i) == keyColumn)
                {
                    return Cells[i];
                }
            }

            return null;
        }

        public RubriqueDonnee _getRubriqueDonnee(string keyColumn)
        {
            _cellule cellule = _getCell(keyColumn);
            if (cellule != null)
            {
                return cellule.Rubrique;
            }

            return null;
        }

        /// <summary>
        /// The group path must be built before SetGrid, because _findRubriqueDonnee reads
        /// _pathGroupes while the cells are created.
        /// </summary>
        public _ligne(DSNPaieManager dsnPaieManager, FDSNAncetre fiche, RubriqueGroupe sousGroupe, Grid grid)
        {
            DsnPaieManager = dsnPaieManager;
            _fiche = fiche;
            _natureLibelle = PaieUbiquisHelper.GetLabelFromEnum(DsnPaieManager.Dsn.DSNNature);

            // The period label stays empty for other natures and whenever one of the lookups below
            // finds nothing.
            _periodeLibelle = "";
            // Monthly and RDS-rectifying declarations use the stored DSN date in short form.
            if (DsnPaieManager.Dsn.DSNNature == NatureDSN.DSNMensuelle || DsnPaieManager.Dsn.DSNNature == NatureDSN.RectificativeRDS)
                _periodeLibelle = PaieOutils.DateCourte(DsnPaieManager.Dsn.DSNStockee.Date.ToDateTime());
            else if (DsnPaieManager.Dsn.DSNNature == NatureDSN.FinContrat || DsnPaieManager.Dsn.DSNNature == NatureDSN.RectificativeFinContrat)
            {
                // End-of-contract natures go from the event employee to the employment contract
                // and use its rupture date; the label stays empty if the contract or that date is
                // missing.
                IDSNFinContrat finContratDSN = DsnPaieManager.Dsn.DSNStockee as IDSNFinContrat;
                if (finContratDSN != null)
                {
                    ISalarieFinContratDSN salarieFinContratDSN = finContratDSN.MainManager.DeclarationDSNManager
                        .GetSalarieFinContratDSNByPK(finContratDSN.IdSalarieEvenementDSN);
                    if (salarieFinContratDSN != null)
                    {
                        // on cherche le CTT, car la date de rupture n'est pas immuable (dans le cas d'un antécrit, la date de rupture correspond à la date du couperet)
                        ISalarieContratTravailDSN salarieContratTravailDSN = finContratDSN.MainManager.DeclarationDSNManager
                            .GetSalarieContratTravailDSNByPK(salarieFinContratDSN.IdSalarieContratTravailDSN);
                        if (salarieContratTravailDSN != null && salarieContratTravailDSN.DateRupture != null)
                            _periodeLibelle = PaieOutils.DateCourte(salarieContratTravailDSN.DateRupture.ToDateTime());
                    }
                }
            }
            else if (DsnPaieManager.Dsn.DSNNature == NatureDSN.ArretTravail || DsnPaieManager.Dsn.DSNNature == NatureDSN.RectificativeArretTravail)
            {
                // A sick-leave declaration shows "start - planned end", while its rectifying
                // variant shows only the return-to-work date.
                IDSNArretTravail arretTravailDSN = DsnPaieManager.Dsn.DSNStockee as IDSNArretTravail;
                if (arretTravailDSN != null)
                {
                    ISalarieArretTravailDSN salarieArretTravailDSN = arretTravailDSN.MainManager.DeclarationDSNManager
                        .GetSalarieArretTravailDSNByPK(arretTravailDSN.IdSalarieEvenementDSN);
                    if (salarieArretTravailDSN != null)
                    {
                        if (DsnPaieManager.Dsn.DSNNature == NatureDSN.ArretTravail)
                            _periodeLibelle = $"{PaieOutils.DateCourte(salarieArretTravailDSN.DateDebut.ToDateTime())} - {PaieOutils.DateCourte(salarieArretTravailDSN.DateFinPrevisionnelle.ToDateTime())}";
                        else if (DsnPaieManager.Dsn.DSNNature == NatureDSN.RectificativeArretTravail)
                            _periodeLibelle = PaieOutils.DateCourte(salarieArretTravailDSN.DateReprise.ToDateTime());
                    }
                }
            }

            _creeListeGroupes(fiche.Groupe, sousGroupe);
            SetGrid(grid);
        }

        /// <summary>
        /// Rebuilds the cell list from scratch against a grid definition, and is also called on
        /// kept rows when RemplitTableau skips a full rebuild. Numbered columns resolve their
        /// rubrique and become read-only when the stored DSN has status Envoyee. Unnumbered columns
        /// are recognised by Property, and an unknown Property adds no cell, so cell indices can
        /// differ from grid column positions.
        /// </summary>
        public void SetGrid(Grid grid)
        {
            Cells = new List<_cellule>();
            foreach (GridColumn gridColumn in grid.GridColumns)
            {
                if (!string.IsNullOrEmpty(gridColumn.Numero))
                {
                    Cells.Add(new _cellule(gridColumn, _findRubriqueDonnee(gridColumn), DsnPaieManager.Dsn.DSNStockee.Statut == StatutDSN.Envoyee));
                }
                else
                {
                    // A separate test: a "Declaration" column matches none of the branches of the
                    // chain below, so it still yields exactly one cell.
                    if (gridColumn.Property == "Declaration")
                    {
                        Cells.Add(new _cellule(gridColumn, _natureLibelle));
                    }

                    if (gridColumn.Property == "Periode")
                    {
                        Cells.Add(new _cellule(gridColumn, _periodeLibelle));
                    }
                    else if (gridColumn.Property == "Code")
                    {
                        // The Code, Nom and Prenom branches read _ficheSalarie and the Nic and
                        // RaisonSociale branches read _ficheEtablissement, so each column kind
                        // needs a row of the matching record kind.
                        Cells.Add(new _cellule(gridColumn, _ficheSalarie.Code));
                    }
                    else if (gridColumn.Property == "Nom")
                    {
                        Cells.Add(new _cellule(gridColumn, _ficheSalarie.Nom));
                    }
                    else if (gridColumn.Property == "Prenom")
                    {
                        Cells.Add(new _cellule(gridColumn, _ficheSalarie.Prenom));
                    }
                    else if (gridColumn.Property == "Nic")
                    {
                        Cells.Add(new _cellule(gridColumn, _ficheEtablissement.Nic));
                    }
                    else if (gridColumn.Property == "RaisonSociale")
                    {
                        Cells.Add(new _cellule(gridColumn, _ficheEtablissement.RaisonSociale));
                    }
                }
            }
        }

        /// <summary>
        /// On stocke la liste des groupes jusqu'à l'élément demandé
        /// </summary>
        private void _creeListeGroupes(RubriqueGroupe groupeParent, RubriqueGroupe dernierGroupe)
        {
            // The recursion adds the target first and then each ancestor as it unwinds, and the
            // root is appended last. With root R, child A and grandchild target B, the list is [B,
            // A, R]. With a null or unfound target it is just [R].
            _pathGroupes = new List<RubriqueGroupe>();
            _creeListeGroupesRecursif(groupeParent, dernierGroupe);
            _pathGroupes.Add(groupeParent);
        }

        /// <summary>
        /// Depth-first search through the duplicated or saved child groups; returns true as soon as
        /// dernierGroupe has been added, which tells every caller up the stack to add its own
        /// child.
        /// </summary>
        private bool _creeListeGroupesRecursif(RubriqueGroupe groupeParent, RubriqueGroupe dernierGroupe)
        {
            if (dernierGroupe != null)
            {
                foreach (RubriqueGroupe groupeChild in groupeParent.GroupesEnfantsDuplicationOuSauvegarde)
                {
                    if (groupeChild == dernierGroupe)
                    {
                        _pathGroupes.Add(groupeChild);
                        return true;
                    }

                    bool res = _creeListeGroupesRecursif(groupeChild, dernierGroupe);
                    if (res == true)
                    {
                        _pathGroupes.Add(groupeChild);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Path order makes the group closest to the sub-group win: for [B, A, R], a rubrique found
        /// under B hides one with the same number reachable only from R.
        /// </summary>
        private RubriqueDonnee _findRubriqueDonnee(GridColumn gridColumn)
        {
            foreach (RubriqueGroupe groupe in _pathGroupes)
            {
                RubriqueDonnee rubriqueDonnee = findRubriqueDonneeDansGroupe(gridColumn, groupe);
                if (rubriqueDonnee != null)
                {
                    return rubriqueDonnee;
                }
            }

            return null;
        }

        private RubriqueDonnee findRubriqueDonneeDansGroupe(GridColumn gridColumn, RubriqueGroupe groupe)
        {
            // When the group sits under an ancestor numbered "S21.G00.30", LoadChargementPartiel
            // is called on that ancestor before its descendants are searched.
            RubriqueGroupe contratGroupAncestor = groupe.FindAncetre("S21.G00.30");
            if (contratGroupAncestor != null)
            {
                contratGroupAncestor.LoadChargementPartiel();
            }

            return _findRubriqueDonneeDansGroupe(gridColumn, groupe);
        }

        /// <summary>
        /// Direct child rubriques come first, then child groups are searched recursively. A child
        /// group whose Numero equals that of any path group is skipped, which keeps the search out
        /// of other occurrences of a repeated group on the path; the path groups themselves are
        /// searched in their own turn by _findRubriqueDonnee.
        /// </summary>
        private RubriqueDonnee _findRubriqueDonneeDansGroupe(GridColumn gridColumn, RubriqueGroupe groupe)
        {
            foreach (RubriqueDonnee rubrique in groupe.DonneesEnfantsDuplicationOuSauvegarde)
            {
                if (rubrique.Numero == gridColumn.Numero)
                {
                    return rubrique;
                }
            }

            foreach (RubriqueGroupe sousGroupe in groupe.GroupesEnfantsDuplicationOuSauvegarde)
            {
                bool found = false;
                foreach (RubriqueGroupe groupePath in _pathGroupes)
                {
                    if (sousGroupe.Numero == groupePath.Numero)
                    {
                        found = true;
                        break;
                    }
                }

                if (found == false)
                {
                    RubriqueDonnee rubriqueDonnee = _findRubriqueDonneeDansGroupe(gridColumn, sousGroupe);
                    if (rubriqueDonnee != null)
                    {
                        return rubriqueDonnee;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Index 0 gives "Colonne1". GetIndiceColonne returns the 1-based number, so "Colonne3"
        /// gives 3 rather than the index 2, and a name of any other shape makes Convert.ToInt32
        /// throw.
        /// </summary>
        public static string GetNomColonne(int i)
        {
            return $"Colonne{i + 1}";
        }

        public static int GetIndiceColonne(string nomColonne)
        {
            return Convert.ToInt32(nomColonne.Replace("Colonne", ""));
        }

        #region Not supported

        /// <summary>
        /// These members defer to the default TypeDescriptor with noCustomTypeDesc set to true, so
        /// the framework does not call back into this descriptor and recurse.
        /// </summary>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        public string GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        public TypeConverter GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return TypeDescriptor.GetDefaultProperty(this, true);
        }

        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        /// <summary>
        /// Exposes one cell index as a bindable property named by GetNomColonne. GetValue reads the
        /// cell afresh on each call, while SetValue and ResetValue do nothing, so edits reach the
        /// data only through DADSU_Edit and RubriqueDonnee.
        /// </summary>
        private class ColonnePropertyDescriptor : PropertyDescriptor
        {
            private readonly int _indice;

            public ColonnePropertyDescriptor(int indice, Type propertyType) : base(GetNomColonne(indice), new Attribute[0])
            {
                _indice = indice;
                PropertyType = propertyType;
            }

            #region implemented

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override Type ComponentType
            {
                get { return null; }
            }

            public override object GetValue(object component)
            {
                _ligne ligne = component as _ligne;
                if (ligne != null)
                {
                    return ligne.GetValeurColonne(_indice);
                }

                return null;
            }

            public override bool IsReadOnly
            {
                get { return false; }
            }

            public override Type PropertyType { get; }

            public override void ResetValue(object component)
            {
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            #endregion
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The reflected properties come first, followed by one ColonnePropertyDescriptor per
            // cell, typed from this row's cell. A row with three cells therefore adds Colonne1 to
            // Colonne3 after its ordinary public properties.
            PropertyDescriptorCollection standardValues = TypeDescriptor.GetProperties(this, attributes, true);
            PropertyDescriptor[] newProperties = new PropertyDescriptor[Cells.Count + standardValues.Count];
            int i = 0;
            for (int stdIdx = 0; stdIdx < standardValues.Count; ++stdIdx)
            {
                newProperties[i++] = standardValues[stdIdx];
            }

            for (int custIdx = 0; custIdx < Cells.Count; ++custIdx)
            {
                ColonnePropertyDescriptor newProp = new ColonnePropertyDescriptor(custIdx, Cells[custIdx].PropertyType);
                newProperties[i++] = newProp;
            }

            return new PropertyDescriptorCollection(newProperties);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(new Attribute[0]);
        }

        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }
        #endregion

    }



    /// <summary>
    /// User control hosting the DSN grid, its error label and the search and replace dialog; it
    /// also tracks which declarations have been edited.
    /// </summary>
    internal class DSN_GridTableau : PaieUserControl
    {
        /// <summary>
        /// Background colour given to non-editable cells by _tableau_FormatCell, parsed once in the
        /// constructor.
        /// </summary>
        private readonly Color ReadonlyColor;

        #region SELECTION

        /// <summary>
        /// _currentGrid and the two employee-code bounds record the last load, and RemplitTableau
        /// compares them to decide whether rows must be rebuilt.
        /// </summary>
        Grid _currentGrid = null;
        string _currentBorneSalarieInf = null;
        string _currentBorneSalarieSup = null;

        /// <summary>
        /// Null until the first edit. The key is the edited declaration's manager and the value is
        /// the row last edited for it.
        /// </summary>
        private Dictionary<DSNPaieManager, _ligne> _declarationModifiee;

        internal void SetAucuneDeclarationModifiee()
        {
            _declarationModifiee = null;
        }

        internal bool GetAuMoinsUneDeclarationModifiee()
        {
            return _declarationModifiee != null && _declarationModifiee.Count > 0;
        }

        /// <summary>
        /// True only when a non-null row was recorded for this manager.
        /// </summary>
        internal bool GetDeclarationModifiee(DSNPaieManager dsnPaieManager)
        {
            return _declarationModifiee != null && _declarationModifiee.ContainsKey(dsnPaieManager) &&
                   _declarationModifiee[dsnPaieManager] != null;
        }

        #endregion

        #region REMPLIT TABLEAU

        /// <summary>
        /// Creates the dictionary lazily and overwrites an existing entry, so each manager keeps
        /// only its most recently edited row.
        /// </summary>
        private void SetDeclarationModifiee(DSNPaieManager dsnPaieManager, _ligne ligne)
        {
            if (_declarationModifiee == null)
            {
                _declarationModifiee = new Dictionary<DSNPaieManager, _ligne>();
            }

            if (_declarationModifiee.ContainsKey(dsnPaieManager))
            {
                _declarationModifiee[dsnPaieManager] = ligne;
            }
            else
            {
                _declarationModifiee.Add(dsnPaieManager, ligne);
            }
        }

        #endregion

        /// <summary>
        /// Ajoute les colonnes Declaration et Periode en début de liste pour le cas multiDSN
        /// </summary>
        private void _addColonnesMultiDeclarations()
        {
            // These two columns have no Numero, so _ligne.SetGrid turns them into text cells using
            // its declaration and period labels. Inserting at 0 and then 1 keeps them first and in
            // that order.
            GridColumn gridColumnDeclaration = new GridColumn(null);
            gridColumnDeclaration.Label = "Déclaration";
            gridColumnDeclaration.Property = "Declaration";
            gridColumnDeclaration.Mandatory = true;
            _currentGrid.GridColumns.Insert(0, gridColumnDeclaration);

            GridColumn gridColumnPeriode = new GridColumn(null);
            gridColumnPeriode.Label = "Période";
            gridColumnPeriode.Property = "Periode";
            gridColumnPeriode.Mandatory = true;
            _currentGrid.GridColumns.Insert(1, gridColumnPeriode);
        }
        
        /// <summary>
        /// Rows are rebuilt when nothing is bound yet, on the first call, when either employee
        /// bound changes, when the multiple-cardinality group differs from the last grid, or when
        /// forced. Otherwise the existing rows keep their RubriqueDonnee objects and only recompute
        /// their cells against the new grid definition.
        /// </summary>
        internal void RemplitTableau(MainImportHelper.ClassToImport classType, DSNPaieManager[] dsnPaieManagers, string borneSalarieInf, string borneSalarieSup, Grid selectedGrid, bool forcerRechargementGrille = false)
        {
            SuspendLayout();
            bool newGrid = false;
            if (_grille.DataSource == null ||
                _currentGrid == null ||
                borneSalarieInf != _currentBorneSalarieInf ||
                borneSalarieSup != _currentBorneSalarieSup ||
                (_currentGrid != null && selectedGrid.GroupLinkedToMultipleCardinality != _currentGrid.GroupLinkedToMultipleCardinality) ||
                forcerRechargementGrille)
            {
                newGrid = true;
            }

            // Clones the definition at each call, so the multi-declaration columns are inserted
            // into a fresh copy once per call and never into the caller's grid.
            _currentGrid = selectedGrid.Clone();

            if (dsnPaieManagers.Length > 1)
            {
                _addColonnesMultiDeclarations();
            }

            if (newGrid)
            {
                // Unbinds the grid before the list is replaced, then rebinds it once every row has
                // been added.
                _grille.DataSource = null;
                _lignes = new List<_ligne>();

                foreach (DSNPaieManager dsnPaieManager in dsnPaieManagers)
                {
                    if (classType == MainImportHelper.ClassToImport.DSNEtablissement)
                    {
                        foreach (FDSNEtablissement ficheEtablissement in dsnPaieManager.Dsn.GetAllEtablissements())
                        {
                            _remplitTableauPourFiche(dsnPaieManager, ficheEtablissement, _currentGrid);
                        }
                    }
                    else if (classType == MainImportHelper.ClassToImport.DSNSalarie)
                    {
                        foreach (FDSNSalarie ficheSalarie in dsnPaieManager.Dsn.GetAllSalaries())
                        {
                            // Both bounds are inclusive, a null bound leaves that side open, and
                            // the test is a string CompareTo rather than a numeric one. With
                            // bounds "100" and "200", code "150" is kept, but "2000" is dropped
                            // because "2000" sorts after "200".
                            if (borneSalarieInf == null || ficheSalarie.Code.CompareTo(borneSalarieInf) >= 0)
                            {
                                if (borneSalarieSup == null || ficheSalarie.Code.CompareTo(borneSalarieSup) <= 0)
                                {
                                    _remplitTableauPourFiche(dsnPaieManager, ficheSalarie, _currentGrid);
                                }
                            }
                        }
                    }
                }

                _grille.DataSource = _lignes;

                // The bounds are stored only after a rebuild, as the reference for the next
                // comparison.
                _currentBorneSalarieInf = borneSalarieInf;
                _currentBorneSalarieSup = borneSalarieSup;
            }
            else
            {
                foreach (_ligne ligne in _lignes)
                {
                    ligne.SetGrid(_currentGrid);
                }
            }

            // Columns and the search dialog are refreshed after both paths, since the definition
            // may have changed even when the rows were kept.
            _updateColonnes(_currentGrid);
            _updateSearchDialog();
            ResumeLayout();
        }

        /// <summary>
        /// Creates one row for each group beneath the record that carries the grid's
        /// multiple-cardinality group number. With no such group, or none found, a single row with
        /// a null sub-group is created, and its path is then only the root group.
        /// </summary>
        private void _remplitTableauPourFiche(DSNPaieManager dsnPaieManager, FDSNAncetre fiche, Grid selectedGrid)
        {
            List<RubriqueGroupe> listGroupes = null;
            if (selectedGrid.GroupLinkedToMultipleCardinality != null)
            {
                _findGroupesLinked(fiche.Groupe, selectedGrid.GroupLinkedToMultipleCardinality.Numero, ref listGroupes);
            }

            if (listGroupes != null && listGroupes.Count > 0)
            {
                // Des groupes liées ont été trouvés

                foreach (RubriqueGroupe groupe in listGroupes)
                {
                    _lignes.Add(new _ligne(dsnPaieManager, fiche, groupe, selectedGrid));
                }
            }
            else
            {
                // Aucun groupe lié trouvé
                _lignes.Add(new _ligne(dsnPaieManager, fiche, null, selectedGrid));
            }
        }

        /// <summary>
        /// Trouve les groupes dont l'un des enfants correspond à numeroGroupeRecherche
        /// </summary>
        private void _findGroupesLinked(RubriqueGroupe groupeParent,
            string numeroGroupeRecherche,
            ref List<RubriqueGroupe> groupesTrouves)
        {
            // Collects every child whose Numero matches. Once a match is found at a level, later
            // non-matching siblings are not descended into, although later matching siblings are
            // still added. With children [X, G, Y, G] and target G, X is searched before the first
            // match, both G are added and Y is skipped. Matched groups are never descended into.
            // The list comes back empty rather than null whenever the parent is non-null and the
            // number non-empty.
            if (groupeParent == null || String.IsNullOrEmpty(numeroGroupeRecherche))
            {
                return;
            }

            if (groupesTrouves == null)
            {
                groupesTrouves = new List<RubriqueGroupe>();
            }

            bool found = false;
            foreach (RubriqueGroupe groupeChild in groupeParent.GroupesEnfantsDuplicationOuSauvegarde)
            {
                if (groupeChild.Numero == numeroGroupeRecherche)
                {
                    groupesTrouves.Add(groupeChild);
                    found = true;

                    // Test tous les enfants : un même groupe peut être présent plusieurs fois,
                    // et le premier identifié ne sera pas nécessairement le bon.
                }
                else if (!found)
                {
                    _findGroupesLinked(groupeChild, numeroGroupeRecherche, ref groupesTrouves);
                }
            }
        }

        #region AFFICHE TABLEAU

        List<_ligne> _lignes;

        #endregion

        #region GESTIONS CELLULES

        /// <summary>
        /// Resolves a column key against the bound row object; null when the row is not a _ligne or
        /// has no such column.
        /// </summary>
        private _cellule _getCell(string keyColumn, object dataRow)
        {
            _ligne ligne = dataRow as _ligne;
            if (ligne != null)
            {
                return ligne._getCell(keyColumn);
            }

            return null;
        }

        private RubriqueDonnee _getRubriqueDonnee(string keyColumn, object dataRow)
        {
            _cellule cellule = _getCell(keyColumn, dataRow);
            if (cellule == null)
            {
                return null;
            }

            return cellule.Rubrique;
        }

        #endregion

        const string _keyColonneCalculette = "Calculette";

        /// <summary>
        /// Editor for the cell being edited. It is set by _getDADSUEdit and cleared by
        /// _getValueFromDADSUEdit, which relies on it still being set.
        /// </summary>
        private DADSU_Edit _currentDADSUEdit = null;

        #region Controles Customisés

        /// <summary>
        /// Registered on each column as its custom-edit factory. It returns null, meaning no
        /// editor, for read-only cells, cells without a rubrique and rubriques marked LectureSeule.
        /// Otherwise it shows the rubrique's error in the label, or clears the label text. A
        /// DateLibre rubrique gets the whole DADSU_Edit, and any other nature gets only its inner
        /// CurrentControl.
        /// </summary>
        private System.Windows.Forms.Control _getDADSUEdit(string keyColumn, object dataRow)
        {
            _currentDADSUEdit = null;
            _cellule cellule = _getCell(keyColumn, dataRow);
            if (cellule == null || cellule.IsReadOnly)
            {
                return null;
            }

            RubriqueDonnee rubrique = cellule.Rubrique;
            if (rubrique == null || rubrique.LectureSeule == true)
            {
                return null;
            }

            DADSU_Edit.StyleEdit style = DADSU_Edit.StyleEdit.Grille;

            _currentDADSUEdit = new DADSU_Edit(PaieParentForm, null, null, rubrique, style);

            if (rubrique != null)
            {
                if (rubrique.Erreur != null)
                {
                    SetError(_currentDADSUEdit.Rubrique.Erreur.MessageErreur);
                }
                else
                {
                    SetError("");
                }
            }

            // En cas de controles ubiquis dans le DADSU_Edit, il faut les calculer pour les intialiser ici
            _currentDADSUEdit.ReloadControls();

            if (rubrique.Nature == TypeNature.DateLibre)
            {
                return _currentDADSUEdit;
            }

            return _currentDADSUEdit.CurrentControl;
        }

        /// <summary>
        /// Called by the grid when editing ends. It finalises the input into the rubrique, returns
        /// the stored Valeur as the cell value and reapplies the rubrique's formatting to the
        /// current row's cell under that key.
        /// </summary>
        private object _getValueFromDADSUEdit(string keyColonne, object dataRow, System.Windows.Forms.Control control)
        {
            // On finalise la saisie dans le DADSU_Edit
            DADSU_Edit.FinaliseSaisie(_currentDADSUEdit);

            string val = _currentDADSUEdit.Rubrique.Valeur;
            if (_grille.RootTable.Columns.Count > 0)
            {
                // lors du réaffichage de la grille, il arrive que des cellules n'existent pas du tout
                GridEXCell cell = _grille.CurrentRow.Cells[keyColonne];
                if (cell != null)
                {
                    DADSU_Edit.SetFormat(_currentDADSUEdit.Rubrique, cell, _currentDADSUEdit.Rubrique.Valeur,
                        _currentDADSUEdit.Rubrique.EstObligatoireMessageEnCoursEvaluation(), false);
                }
            }

            // On garde le moins possible d'élément créé par le main.DSN en référence, car le destroy via le main n'est pas transmis aux éléments du DADSU_Edit 
            _currentDADSUEdit = null;
            return val;
        }

        #endregion

        /// <summary>
        /// Every column is later set to CustomEdit, so editing permission is decided cell by cell
        /// by _getDADSUEdit rather than by the grid; rows cannot be added from the grid.
        /// </summary>
        internal DSN_GridTableau()
        {
            InitializeComponent();

            _grille.RootTable = new GridEXTable();
            _grille.Actions = PaieGrille.PaieAction.ExportExcel | PaieGrille.PaieAction.Filtre;

            _grille.AllowEdit = InheritableBoolean.True;
            _grille.AllowAddNew = InheritableBoolean.False;
            _grille.EnterKeyBehavior = EnterKeyBehavior.None;
            _grille.OnFormatCell = _tableau_FormatCell;

            ReadonlyColor = (Color) new ColorConverter().ConvertFromString("#EEEEEE");
        }

        /// <summary>
        /// Makes the label visible on first use; an empty message leaves it visible with no text.
        /// </summary>
        internal void SetError(string message)
        {
            if (!_lbError.Visible)
            {
                _lbError.Visible = true;
            }

            _lbError.Text = message;
        }

        #region MISE EN FORME

        private void _tableau_FormattingRow(object sender, RowLoadEventArgs e)
        {
            
        }

        /// <summary>
        /// Mirrors the first test of _getDADSUEdit: false when the key names no cell or the cell is
        /// read-only.
        /// </summary>
        public bool IsCellCustomEditTableauEditable(string keyColumn, object dataRow)
        {
            _cellule cellule = _getCell(keyColumn, dataRow);
            if (cellule == null || cellule.IsReadOnly)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Called for each cell the grid formats. Cells that are read-only or have no rubrique get
        /// a new style with ReadonlyColor as background. Editable ones are styled by
        /// DADSU_Edit.SetFormat from the rubrique and whether it is mandatory.
        /// </summary>
        private void _tableau_FormatCell(GridEXCell cell, object value)
        {
            _cellule cellule = _getCell(cell.Column.Key, cell.Row.DataRow);
            RubriqueDonnee rubriqueDonnee = cellule?.Rubrique;

            if (cellule == null || cellule.IsReadOnly || rubriqueDonnee == null)
            {
                cell.FormatStyle = new GridEXFormatStyle();
                cell.FormatStyle.BackColor = ReadonlyColor;
                return;
            }

            DADSU_Edit.SetFormat(rubriqueDonnee, cell, value, rubriqueDonnee.EstObligatoireMessageEnCoursEvaluation(), false);
        }

        #endregion

        #region COLONNES & LIGNES

        /// <summary>
        /// A column is kept when any row has a mandatory text cell or a rubrique at that index, and
        /// every column counts as unused when there are no rows. The test is positional, so it
        /// relies on all rows having been built from the same grid definition.
        /// </summary>
        private bool _colonneInutile(int numColonne)
        {
            foreach (_ligne ligne in _lignes)
            {
                if (ligne.GetMandatoryColonne(numColonne))
                {
                    return false;
                }

                if (ligne.GetRubriqueDonneeColonne(numColonne) != null)
                {
                    return false;
                }
            }

            return true;
        }

        private void ClearAllGridColumns()
        {
            // Keys are copied first because removing columns while enumerating the same collection
            // would break the enumeration.
            List<string> colKeyList = new List<string>();
            foreach (GridEXColumn col in _grille.RootTable.Columns)
            {
                colKeyList.Add(col.Key);
            }

            foreach (string key in colKeyList)
            {
                _grille.RootTable.Columns.Remove(key);
            }
        }

        /// <summary>
        /// Titles, tooltips, spec tags and natures all come from the first row only. Each column
        /// key is "ColonneN" with N = i + 1, which binds it to the matching property of every row's
        /// descriptor.
        /// </summary>
        private void _updateColonnes(Grid selectedGrid)
        {
            ClearAllGridColumns();

            // Cleared before columns are added so no stale column stays current.
            _grille.CurrentColumn = null;
            if (_lignes.Count > 0)
            {
                _ligne ligne0 = _lignes[0];
                for (int i = 0; i < ligne0.Cells.Count; i++)
                {
                    if (_colonneInutile(i))
                    {
                        continue;
                    }

                    GridEXColumn col = _grille.ColumnAdd(_ligne.GetNomColonne(i), ligne0.GetTitreColonne(i), 100, true);
                    col.HeaderToolTip = ligne0.GetToolTipColonne(i);
                    col.FilterEditType = FilterEditType.AutoComplete;
                    col.Tag = ligne0.GetRubriqueCahierTechniqueColonne(i);

                    // Date and DateLibre columns display as dd/MM/yyyy and numeric columns are
                    // right-aligned; other natures keep the grid defaults.
                    TypeNature? nature = ligne0.GetNatureColonne(i);
                    switch (nature)
                    {
                        case TypeNature.Date:
                        case TypeNature.DateLibre:
                            col.FormatString = "dd/MM/yyyy";
                            break;
                        case TypeNature.Numerique:
                            col.TextAlignment = TextAlignment.Far;
                            break;
                    }

                    // Both delegates are registered per column key, so every visible column edits
                    // through DADSU_Edit.
                    col.EditType = EditType.CustomEdit;
                    _grille.AddGetControlForCustomEditList(col.Key, _getDADSUEdit);
                    _grille.AddGetValueFromCustomEditList(col.Key, _getValueFromDADSUEdit);
                }
            }
        }

        #region Gestion de l'appui Tab
        /// <summary>
        /// Value the cell held when editing began. It is compared in _grille_CellEdited and used to
        /// seed the search text when the dialog opens.
        /// </summary>
        private object _currentCellValue = null;
        private void _grille_EditingCell(object sender, EditingCellEventArgs e)
        {
            _currentCellValue = e.Value;
        }

        /// <summary>
        /// When the grid's edit control is a DADSU_Edit, focus moves to its inner control so typing
        /// reaches it; the open search dialog follows the current column.
        /// </summary>
        private void _grille_CurrentCellChanged(object sender, EventArgs e)
        {
            DADSU_Edit dadsuEdit = _grille.CurrentEditControl as DADSU_Edit;
            if (dadsuEdit != null)
            {
                dadsuEdit.CurrentControl.Focus();
            }

            _updateSearchDialog();
        }

        /// <summary>
        /// Marks the row as modified only when the value actually changed. A change from or to null
        /// counts, and otherwise the two ToString forms are compared, so "12" edited to "12" marks
        /// nothing.
        /// </summary>
        private void _grille_CellEdited(object sender, ColumnActionEventArgs e)
        {
            GridEXCell cell = _grille.CurrentRow.Cells[e.Column];
            if (cell != null)
            {
                if (cell.Value != null || _currentCellValue != null)
                {
                    if (_currentCellValue == null && cell.Value != null)
                    {
                        _cellModifiee(cell);
                    }
                    else if (_currentCellValue != null && cell.Value == null)
                    {
                        _cellModifiee(cell);
                    }
                    else if (_currentCellValue.ToString() != cell.Value.ToString())
                    {
                        _cellModifiee(cell);
                    }
                }
            }
        }

        /// <summary>
        /// Records the row under its own manager; rows not bound as _ligne are ignored.
        /// </summary>
        private void _cellModifiee(GridEXCell cell)
        {
            _ligne ligneModifiee = cell.Row.DataRow as _ligne;
            if (ligneModifiee != null)
            {
                this.SetDeclarationModifiee(ligneModifiee.DsnPaieManager, ligneModifiee);
            }
        }
        #endregion

        #endregion

        #region DIALOG REMPLACEMENT

        /// <summary>
        /// The flag is cleared on FormClosing, so the next request creates a new dialog instead of
        /// focusing the closed one.
        /// </summary>
        DSN_GridSearch _search = null;
        bool _searchDialogOpened = false;

        /// <summary>
        /// Reuses the open dialog when there is one. Otherwise it creates a modeless dialog owned
        /// by this control, on the current column, and seeds the search text from the value
        /// captured when editing last started, but only when items are selected.
        /// </summary>
        internal void ShowSearchReplaceDialog()
        {
            if (_searchDialogOpened && _search != null)
            {
                _search.Focus();
                return;
            }

            _search = new DSN_GridSearch((PaieForm) ParentForm, _grille.CurrentColumn);
            _search.ClickSearchButton += new DSN_GridSearch.ButtonClickEventHandler(_clickSearch);
            _search.FormClosing += _closeSearchForm;

            if (_grille.SelectedItems.Count > 0)
            {
                _search.SearchText = _currentCellValue?.ToString() ?? "";
            }

            _search.Show(this);
            _searchDialogOpened = true;
        }

        private void _closeSearchForm(object sender, EventArgs e)
        {
            _searchDialogOpened = false;
        }

        private void _updateSearchDialog()
        {
            if (_searchDialogOpened && _search != null)
            {
                _search.SelectedColumn = _grille.CurrentColumn;
            }
        }

        private void _clickSearch(object sender, EventArgs e)
        {
            // The clicked button's Tag string chooses the action, and nothing happens without a
            // selected column. Afterwards the open editor rereads its rubrique so that it shows
            // any replaced value.
            string tag = ((PaieButton) sender).Tag as string;
            if (_search.SelectedColumn != null)
            {
                if (tag == "FindNext")
                {
                    _chercheTexte(_search.SelectedColumn.Position, _search.SearchText);
                }
                else if (tag == "Replace")
                {
                    _remplaceTexte(_search.SelectedColumn.Position, _search.SearchText, _search.ReplaceWith);
                }
                else if (tag == "ReplaceAll")
                {
                    _remplaceToutTexte(_search.SelectedColumn.Position, _search.SearchText, _search.ReplaceWith);
                }

                DADSU_Edit dadsuEdit = _grille.CurrentEditControl as DADSU_Edit;
                if (dadsuEdit != null)
                {
                    dadsuEdit.RelitRubrique();
                }
            }
        }

        private void _chercheTexte(int col, string occurrence2Search)
        {
            // The search starts on the row after the current one, and a miss offers one restart
            // from row 0 before reporting that the text was not found.
            int startRow = _grille.CurrentRow == null ? 0 : _grille.CurrentRow.Position + 1;

            if (!_chercheTexte(col, startRow, occurrence2Search, true))
            {
                if (PaieMessageBoxHelper.PaieMessageBoxYesNo(PaieParentForm,
                        "Vous avez atteint la fin de la liste. Voulez-vous recommencer depuis le début ?", "Recherche") ==
                    DialogResult.Yes)
                {
                    if (!_chercheTexte(col, 0, occurrence2Search, true))
                    {
                        PaieMessageBoxHelper.PaieMessageBox(PaieParentForm,
                            $"Occurrence '{(string.IsNullOrEmpty(occurrence2Search) ? "Vide" : occurrence2Search)}' non trouvée");
                    }
                }
            }
        }

        private void _remplaceTexte(int col, string occurrence2Search, string replaceBy)
        {
            // The search starts on the current row itself, so a match there is replaced first;
            // only the first match from that row is handled.
            int startRow = _grille.CurrentRow == null ? 0 : _grille.CurrentRow.Position;
            int nbChangement = 0;

            if (!_chercheRemplaceTexte(col, startRow, occurrence2Search, replaceBy, true, true, ref nbChangement))
            {
                PaieMessageBoxHelper.PaieMessageBox(PaieParentForm,
                    $"Occurrence '{(string.IsNullOrEmpty(occurrence2Search) ? "Vide" : occurrence2Search)}' non trouvée");
            }

            _grille.Refresh();
        }

        /// <summary>
        /// Each pass moves the current row to the match it finds, so the next pass starts on the
        /// row after it; the loop stops when no more matches remain. Matches in read-only cells are
        /// visited but not counted. The final message reports the count with French plural endings,
        /// e.g. 2 gives "2 occurences remplacées".
        /// </summary>
        private void _remplaceToutTexte(int col, string occurrence2Search, string replaceBy)
        {
            int nbChangement = 0;
            int startRow = 0;

            while (_chercheRemplaceTexte(col, startRow, occurrence2Search, replaceBy, true, false, ref nbChangement))
            {
                startRow = _grille.CurrentRow == null ? 0 : _grille.CurrentRow.Position + 1;
            }

            _grille.Refresh();

            if (nbChangement > 0)
            {
                PaieMessageBoxHelper.PaieMessageBox(PaieParentForm,
                    $"{nbChangement} occurence{(nbChangement > 1 ? "s" : "")} remplacée{(nbChangement > 1 ? "s" : "")}");
            }
            else
            {
                PaieMessageBoxHelper.PaieMessageBox(PaieParentForm,
                    $"Occurrence '{(string.IsNullOrEmpty(occurrence2Search) ? "Vide" : occurrence2Search)}' non trouvée");
            }
        }

        private bool _chercheTexte(int col, int startRow, string occurrence2Search, bool setFocus)
        {
            int nbChangement = 0;
            // Search without replacement; the local counter is discarded.
            return _chercheRemplaceTexte(col, startRow, occurrence2Search, null, false, setFocus, ref nbChangement);
        }

        /// <summary>
        /// Scans record rows only, comparing the text of cell col with
        /// PaieOutils.StringPropertEquality. The first match becomes the current row and column,
        /// and is replaced when remplace is set. True is returned on any match, whether or not the
        /// replacement succeeded.
        /// </summary>
        private bool _chercheRemplaceTexte(int col, int startRow, string occurrence2Search, string replaceBy, bool remplace, bool setFocus, ref int nbChangement)
        {
            for (int row = startRow; row < _grille.RowCount; row++)
            {
                GridEXRow ligne = _grille.GetRow(row);
                if (ligne.RowType == RowType.Record)
                {
                    GridEXCell cell = ligne.Cells[col];
                    if (PaieOutils.StringPropertEquality(cell.Text, occurrence2Search, true))
                    {
                        _grille.MoveTo(ligne);

                        // Il faut aller hors de la cellule pour modifier dedans
                        if (_grille.Col == col)
                        {
                            _grille.Col = 0;
                        }

                        _grille.Col = col;

                        if (setFocus)
                        {
                            _grille.Focus();
                        }

                        if (remplace)
                        {
                            if (_changeTexteCell(cell, occurrence2Search, replaceBy))
                            {
                                nbChangement++;
                            }
                        }

                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Rechecks the match, then writes the formatted replacement into the rubrique and the grid
        /// and marks the row modified. It returns false for read-only cells, cells without a
        /// rubrique and text that no longer matches.
        /// </summary>
        private bool _changeTexteCell(GridEXCell cell, string occurrence2Search, string replaceBy)
        {
            if (PaieOutils.StringPropertEquality(cell.Text, occurrence2Search, true))
            {
                _cellule cellule = _getCell(cell.Column.Key, cell.Row.DataRow);
                if (cellule != null && cellule.IsReadOnly == false)
                {
                    RubriqueDonnee rubriqueDonnee = cellule.Rubrique;
                    if (rubriqueDonnee != null)
                    {
                        rubriqueDonnee.Valeur = rubriqueDonnee.FormatValue(replaceBy);
                        _grille.SetValue(cell.Column, rubriqueDonnee.Valeur);
                        _cellModifiee(cell);
                        return true;
                    }
                }
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Requires _declarationModifiee to be non-null, since it is enumerated directly. For each
        /// recorded row with a manager and a DSN, the cached employee and establishment lists are
        /// cleared and Charger("Sage") is called on that DSN.
        /// </summary>
        public void ReloadAllModifiedDSN(MainImportHelper.ClassToImport classType)
        {
            // On bidouille pour chaque dsnPaieManager (unique donc), forçant son dsn.Ancetre à chargé ses salariés et etablissements depuis la base
            // afin de ne pas avoir à recharger la totalité de ses champs (cf optim quand on importe autre chose que des salaries ou des établissements)
            foreach (KeyValuePair<DSNPaieManager, _ligne> keyValuePair in _declarationModifiee)
            {
                _ligne currentLigne = keyValuePair.Value;
                if (currentLigne != null)
                {
                    if (currentLigne.DsnPaieManager?.Dsn != null)
                    {
                        currentLigne.DsnPaieManager.Dsn.GetAllSalaries().Clear();
                        currentLigne.DsnPaieManager.Dsn.GetAllEtablissements().Clear();
                        currentLigne.DsnPaieManager.Dsn.Charger("Sage");
                    }
                }
            }
        }

        #region Designer

        /// <summary>
        /// Disposes the designer container along with the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the panel holding the grid and, docked at the bottom, an error label hidden until
        /// SetError, and wires the EditingCell, CellEdited and CurrentCellChanged handlers that the
        /// change tracking relies on.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DSN_GridTableau));
            Janus.Windows.GridEX.GridEXLayout _grille_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this._pnGrille = new AlteTra.Desktop.Forms.Tools.Controls.PaiePanelNew();
            this._grille = new AlteTra.Desktop.Forms.Tools.PaieGrille();
            this._lbError = new AlteTra.Winforms.Controls.UbiLabel();
            this._pnGrille.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grille)).BeginInit();
            this.SuspendLayout();
            // 
            // _pnGrille
            // 
            this._pnGrille.Controls.Add(this._grille);
            this._pnGrille.Controls.Add(this._lbError);
            this._pnGrille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pnGrille.Location = new System.Drawing.Point(0, 0);
            this._pnGrille.Name = "_pnGrille";
            this._pnGrille.Size = new System.Drawing.Size(537, 250);
            this._pnGrille.TabIndex = 19;
            // 
            // _grille
            // 
            this._grille.AutoEdit = true;
            this._grille.AutoFit = false;
            this._grille.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            this._grille.BuiltInTextsData = resources.GetString("_grille.BuiltInTextsData");
            this._grille.CellSelectionMode = Janus.Windows.GridEX.CellSelectionMode.SingleCell;
            this._grille.CellToolTip = Janus.Windows.GridEX.CellToolTip.UseValueTruncation;
            this._grille.CustomStyle = AlteTra.Desktop.Forms.Tools.PaieGrille.PaieStyle.Saisie;
            this._grille.DefaultFilterRowComparison = Janus.Windows.GridEX.FilterConditionOperator.BeginsWith;
            this._grille.DelayEditionOnClick = true;
            _grille_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><AllowAddNew>False</AllowAddNew><AllowDelete>False" +
    "</AllowDelete><GroupCondition /><RowHeight>25</RowHeight><TableHeader>True</Tab" +
    "leHeader></RootTable></GridEXLayoutData>";
            this._grille.DesignTimeLayout = _grille_DesignTimeLayout;
            this._grille.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grille.FilterRowUpdateMode = Janus.Windows.GridEX.FilterRowUpdateMode.WhenValueChanges;
            this._grille.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this._grille.KeepRowSettings = true;
            this._grille.Location = new System.Drawing.Point(0, 0);
            this._grille.Name = "_grille";
            this._grille.SettingsKey = "PaieGridMode";
            this._grille.Size = new System.Drawing.Size(537, 210);
            this._grille.TabIndex = 17;
            this._grille.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this._grille_EditingCell);
            this._grille.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this._grille_CellEdited);
            this._grille.CurrentCellChanged += new System.EventHandler(this._grille_CurrentCellChanged);
            // 
            // _lbError
            // 
            this._lbError.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._lbError.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this._lbError.Location = new System.Drawing.Point(0, 210);
            this._lbError.Name = "_lbError";
            this._lbError.Size = new System.Drawing.Size(537, 40);
            this._lbError.TabIndex = 18;
            this._lbError.Text = "Error Message";
            this._lbError.Visible = false;
            // 
            // DSN_GridTableau
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._pnGrille);
            this.Name = "DSN_GridTableau";
            this.Size = new System.Drawing.Size(537, 250);
            this._pnGrille.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grille)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PaiePanelNew _pnGrille;
        private PaieGrille _grille;
        private AlteTra.Winforms.Controls.UbiLabel _lbError;
        #endregion
    }
}
