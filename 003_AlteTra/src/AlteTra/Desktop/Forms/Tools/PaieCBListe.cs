/*
 * A multi-column combo that lists payroll model objects and binds one of their properties. Classe
 * chooses what the common helper loads into the drop-down. Together with ProprieteLiee and
 * ProprieteAffichee, it also chooses which member names become ValueMember and DisplayMember. Load
 * fills the list once, sets those members, makes the binding push on each change and restyles the
 * control. Selection changes are then copied to the linked PaieTextBox controls and, through
 * SetColumnAssociee, into columns of a linked grid. The list can also be filled from a table of a
 * DADSU or DSN technical book.
 */
using Janus.Windows.GridEX;
using log4net;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.VueCahierTechnique;
using AlteTra.CalculsDADSU.VueCahierTechnique.DSN;
using AlteTra.Desktop.Main;
using AlteTra.Model.Dossier;
using AlteTra.Model.InfosGlobales;
using AlteTra.Model.PlanPaie;
using AlteTra.Model.Salaries;
using AlteTra.Orchestra.Model.Administration;
using AlteTra.Report.BindingObjects;
using AlteTra.Winforms.Controls;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Valdera.Winforms.Binding;
using AlteTra.Model.DeclarationDADSU;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Main.DSN;
using static AlteTra.Model.DeclarationDSN.DSNListeHelper;

namespace AlteTra.Desktop.Forms.Tools
{
    class PaieCBListe : UbiJanusMultiColumnCombo
    {
        #region CommonCheckAndCB

        /// <summary>
        /// Classe contenant les méthodes commnues à PaieCheck & PaieCBListe
        /// </summary>
        protected CommonCheckAndCBList HelperCommon;

        /// <summary>
        /// Backing fields for CustomStyle and Style. Changing either through its property reruns
        /// _designCBListe.
        /// </summary>
        private PaieStyle _customStyle = PaieStyle.None;
        private FontStyle _style = FontStyle.Regular;

        /// <summary>
        /// Permet de filtrer la DataSource liée (PaieGrille ou autre)
        /// </summary>
        public delegate void FiltreDataSource(object dataSource);
        /// <summary>
        /// Handed unchanged to the common helper on every ReloadDataSource.
        /// </summary>
        public FiltreDataSource FiltreDataSourceMethod;

        /// <summary>
        /// Permet de filtrer la liste en fonction d'un ou de plusieurs type(s) d'organisme bien particulier(s)
        /// </summary>
        /// <param name="liste"></param>
        /// <returns></returns>
        public delegate List<CaisseExterneBindingObject> FiltreTypeOrganisme(List<CaisseExterneBindingObject> liste);
        public FiltreTypeOrganisme FiltreTypeOrganismeMethod;

        /// <summary>
        /// BindingSource utilisé pour les chargements de CBListe
        /// </summary>
        protected UbiBindingSource _listeBindingSource;

        /// <summary>
        /// When true, OnDataSourceChanged sizes the drop-down columns to their content before it
        /// widens the last one.
        /// </summary>
        private readonly bool _autoSizeColumns;

        /// <summary>
        /// Liste des TextBox liées à la CBListe. Si la CBListe change sa SelectedItem (ValueChanged), on leur applique automatiquement la valeur de l'item 
        /// </summary>
        internal List<PaieTextBox> ListeTextBoxAssociees { get; } = new List<PaieTextBox>();
        #endregion

        #region Constructeurs
        public PaieCBListe()
        {
            // The helper loads the drop-down and rebuilds DataSource. _listeBindingSource, which
            // the helper fills, stays null until LoadCB first runs.
            HelperCommon = new CommonCheckAndCBList();
            this.AutoComplete = true;
            // Dispose removes this handler and the BindingComplete one. The new delegate instances
            // match because they wrap the same methods.
            this.DataBindings.CollectionChanged += new CollectionChangeEventHandler(PaieDataBindingsHelper.CollectionChangedEvent);
            // Once binding completes, the selected item is copied into the linked text boxes.
            this.BindingComplete += new EventHandler(_bindingComplete);
            this.ContextMenuStrip = new ContextMenuStrip();

            _designCBListe();
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Chargement de la CBListe
        /// </summary>
        public override void Load()
        {
            // The base load runs first. LoadCB then fills the list and sets the member names, the
            // binding is switched to push on change, and the design is applied last.
            base.Load();
            LoadCB();

            if (this.FieldBinding != null)
            {
                // The bound property is written as soon as the selected value changes, instead of
                // on validation.
                this.FieldBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }

            _designCBListe();
        }

        public void SetEditWidth(int width)
        {
            // Only the edit box is resized; the control's own Width is not touched here.
            this.EditControl.Width = width;
        }
        #endregion

        #region Propriété et styles

        /// <summary>
        /// The control's width is also what OnDataSourceChanged compares the drop-down columns
        /// against.
        /// </summary>
        protected override Size DefaultSize { get { return new Size(84, 22); } }

        [Category("Paie Configuration")]
        [Description("Style Paie à appliquer à la TextBox.")]
        [DefaultValue(PaieTextBox.PaieStyle.None)]
        public PaieStyle CustomStyle
        {
            get { return this._customStyle; }
            set
            {
                // Reapplies the design even when the value is unchanged, unlike Style.
                this._customStyle = value;
                _designCBListe();
            }
        }

        /// <summary>
        /// Label comes before Cell here, so the numbers are Label = 1 and Cell = 2, the reverse of
        /// PaieCBDate.PaieStyle. Casting one enum to the other by number swaps the two styles.
        /// </summary>
        public enum PaieStyle
        {
            None,
            Label,
            Cell
        };
        /// <summary>
        /// Couleur de la bordure et couleur dans laquelle elle sera dessinée
        /// </summary>
        private Color _borderColor = CstColors.EmptyColor;
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
            set
            {
                if (_borderColor != value)
                {
                    _borderColor = value;
                    // Refresh repaints at once, so OnPaint draws the new border.
                    Refresh();
                }
            }
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeBorderColor()
        {
            return (BorderColor != CstColors.EmptyColor);
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBorderColor()
        {
            BorderColor = CstColors.EmptyColor;
        }

        /// <summary>
        /// Style de la font
        /// </summary>
        public FontStyle Style
        {
            get { return this._style; }
            set
            {
                if (this._style != value)
                {
                    this._style = value;
                    _designCBListe();
                }
            }
        }

        /// <summary>
        /// The designer writes Style only when it is not Regular.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeStyle()
        {
            return this._style != FontStyle.Regular;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetBorderStyle()
        {
            // Going through the setter reapplies the design with a plain font.
            this.Style = FontStyle.Regular;
        }

        /// <summary>
        /// Hides Control.DefaultForeColor inside this class. That is why ShouldSerializeForeColor
        /// names the base value explicitly.
        /// </summary>
        public static Color DefaultForeColor
        {
            get { return CstColors.ForeColor_Input; }
        }

        // Whether a fore colour was given to the combo (the control's own default is the system one).
        private bool ShouldSerializeForeColor()
        {
            // For example, a combo left at the system colour returns false here, so _designCBListe
            // replaces that colour with the input colour.
            return ForeColor != System.Windows.Forms.Control.DefaultForeColor;
        }
        #endregion

        #region Méthodes de stylage

        /// <summary>
        /// Applique le style Paie et le designe visuel à la CBListe
        /// </summary>
        private void _designCBListe()
        {
            // In the designer nothing is restyled, so the values set there stay visible.
            if (DesignMode)
            {
                return;
            }

            this.VisualStyle = CstDesign.StylePaieCBListe;
            this.Office2007CustomColor = CstColors.Paie_Office2007CustomColor;
            this.Office2007ColorScheme = Office2007ColorScheme.Custom;

            // Gestion du style spécifique
            PaieGrille.DesignGrille(this.DropDownList, PaieGrille.PaieStyle.DropDownForCombo);

            #region Gestion du ForeColor
            if (!ShouldSerializeForeColor())
            {
                this.ForeColor = CstColors.ForeColor_Input;
            }
            #endregion
            // Each run starts from a fresh input font, so Style is layered on a clean font instead
            // of piling up over runs. For example, switching Style from Bold to Italic gives
            // Italic alone.
            this.Font = PaieFontHelper.NewPaieFont_Input();

            #region Gestion du gras et italique et souligné
            if (this.Style != FontStyle.Regular)
            {
                this.Font = new Font(this.Font, this.Style);
            }
            #endregion
            // None keeps the look set so far. Label and Cell each remove the border.
            if (this.CustomStyle == PaieStyle.None)
            {
                return;
            }

            if (this.CustomStyle == PaieStyle.Label)
            {
                // The parent colour is taken once the control has a parent; Load applies the design again.
                if (this.Parent != null)
                {
                    this.BackColor = this.Parent.BackColor;
                }
                this.ForeColor = CstColors.TextBoxForeColorLabel;
                this.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
                // Label is always bold, in addition to any Style applied above.
                this.Font = new Font(this.Font, FontStyle.Bold);
                this.ReadOnly = true;
            }
            if (this.CustomStyle == PaieStyle.Cell)
            {
                this.Font = PaieFontHelper.FontResize(this.Font, CstDesign.FontSize_Cell);
                this.BorderStyle = Janus.Windows.GridEX.BorderStyle.None;
            }
        }
        #endregion

        #region Dessin de la bordure
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The border is drawn after the base paint so it lies on top of it.
            if (this.BorderColor != Color.Empty)
            {
                using (Pen penBorder = new Pen(this.BorderColor, 1))
                {
                    Rectangle border = new Rectangle(this.ClientRectangle.X, this.ClientRectangle.Y, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                    e.Graphics.DrawRectangle(penBorder, border);
                }
            }
        }
        #endregion

        #region Gestion de la CBListe

        #region Déclaration des classes

        public class DataItem
        {
            public string Code { get; }
            public string Libelle { get; }

            public DataItem(string code, string libelle)
            {
                Code = code;
                Libelle = libelle;
            }
        }
        #endregion

        #region Gestion de la classe

        /// <summary>
        /// Besides choosing what the helper loads, a few values change the member names picked in
        /// LienProprieteLiee and LienProprieteAffichee. For example, SalarieDADSU binds CodeSalarie
        /// instead of Code.
        /// </summary>
        public enum ClasseType
        {
            None,
            APE,
            ConventionCollective,
            Etablissement,
            EtablissementDADSU,
            SalarieDADSU,
            Beneficiaire,
            Pays,
            Salarie,
            SituationFamiliale,
            StatutConventionnel,
            DADSU,
            CICE,
            CICESalarie,
            CICEEtablissement,
            Rubrique,
            Variable,
            MotifChangementSituation,
            MotifAbsence,
            MotifContratExterneEvenement,
            RapportCICESalarie,
            RapportCICEEtablissement,
            CalculsCICEPredefinis,
            CalculsDTSMSA,
            SalarieContratTravailDSN,
            SxxTable,
            IPreference,
            CaisseExterne,
            ContratExterneValeurs,
            DSIJ
        }

        // Méthode pour renseigner et associer automatiquement la classe et la valeur à binder (code,..) dans le Combo en fonction du paieObject
        public virtual void SetClasseTypeFromPaieObject(Type paieObject)
        {
            // Both members are reset to Code first. A type that matches nothing below still loses
            // any earlier Alias or Libelle setting, while Classe keeps its previous value.
            this.ProprieteLiee = ProprieteType.Code;
            this.ProprieteAffichee = ProprieteType.Code;
            // Matching uses exact Type equality, so only the types named here match. A concrete
            // class that implements, say, IApe leaves Classe unchanged.
            if (paieObject == typeof(IApe))
            {
                this.Classe = ClasseType.APE;
            }
            else if (paieObject == typeof(IConventionCollective))
            {
                this.Classe = ClasseType.ConventionCollective;
            }
            else if (paieObject == typeof(IEtablissement))
            {
                this.Classe = ClasseType.Etablissement;
            }
            else if (paieObject == typeof(IEtablissementDADSU))
            {
                this.Classe = ClasseType.EtablissementDADSU;
            }
            else if (paieObject == typeof(ISalarieDADSU))
            {
                this.Classe = ClasseType.SalarieDADSU;
            }
            else if (paieObject == typeof(IBeneficiaireDADSU))
            {
                this.Classe = ClasseType.Beneficiaire;
            }
            else if (paieObject == typeof(IPays))
            {
                this.Classe = ClasseType.Pays;
            }
            else if (paieObject == typeof(ISalarie))
            {
                this.Classe = ClasseType.Salarie;
            }
            else if (paieObject == typeof(ISituationFamiliale))
            {
                this.Classe = ClasseType.SituationFamiliale;
            }
            else if (paieObject == typeof(IStatutConventionnel))
            {
                this.Classe = ClasseType.StatutConventionnel;
            }
            else if (paieObject == typeof(IDADSU))
            {
                this.Classe = ClasseType.DADSU;
            }
            else if (paieObject == typeof(AlteTra.Model.DeclarationCICE.ICICE))
            {
                this.Classe = ClasseType.CICE;
            }
            else if (paieObject == typeof(AlteTra.Model.DeclarationCICE.ICICESalarie))
            {
                this.Classe = ClasseType.CICESalarie;
            }
            else if (paieObject == typeof(AlteTra.Model.DeclarationCICE.ICICEEtablissement))
            {
                this.Classe = ClasseType.CICEEtablissement;
            }
            else if (paieObject == typeof(IRubrique))
            {
                this.Classe = ClasseType.Rubrique;
            }
            else if (paieObject == typeof(IVariable))
            {
                this.Classe = ClasseType.Variable;
                // Variables are the only case bound and shown by AliasUnique instead of Code.
                this.ProprieteLiee = ProprieteType.Alias;
                this.ProprieteAffichee = ProprieteType.Alias;
            }
            else if (paieObject == typeof(VueContratTravail))
            {
                this.Classe = ClasseType.SalarieContratTravailDSN;
            }
            else if (paieObject == typeof(IMotifChangementSituationDADSU))
            {
                this.Classe = ClasseType.MotifChangementSituation;
            }
            else if (paieObject == typeof(IMotifAbsenceDADSU))
            {
                this.Classe = ClasseType.MotifAbsence;
            }
            else if (paieObject == typeof(AlteTra.Model.LienPaieExterne.IMotifContratExterneEvenement))
            {
                this.Classe = ClasseType.MotifContratExterneEvenement;
            }
            else if (paieObject == typeof(SxxTable))
            {
                this.Classe = ClasseType.SxxTable;
            }
            else if (paieObject == typeof(IPreference))
            {
                this.Classe = ClasseType.IPreference;
            }
            else if (paieObject == typeof(AlteTra.Model.DeclarationMSA.ICalculMSA))
            {
                this.Classe = ClasseType.CalculsDTSMSA;
            }
        }

        public void InitFromDADSUCahierTechnique(ref DADSUBase cahierTechnique, string numeroRubrique)
        {
            // The DADSU path always reads the current DADSU book. The DSN version passed here is
            // read only on the DSN path.
            _initFromCahierTechnique(ref cahierTechnique, numeroRubrique, true, VersionDSN_Cahier.P02V01);
        }

        public void InitFromDSNCahierTechnique(ref DADSUBase cahierTechnique, string numeroRubrique, VersionDSN_Cahier versionDsnCahier)
        {
            _initFromCahierTechnique(ref cahierTechnique, numeroRubrique, false, versionDsnCahier);
        }

        private void _initFromCahierTechnique(ref DADSUBase cahierTechnique, string numeroRubrique, bool dadsu, VersionDSN_Cahier versionDsnCahier)
        {
            // A missing book is built and read here and handed back through ref. A caller that
            // keeps the variable can reuse it for the next combo without reading the XML again.
            if (cahierTechnique == null)
            {
                if (dadsu)
                {
                    cahierTechnique = new DADSUCahierTechnique(DADSUVersion.CurrentCahierVersion);
                    cahierTechnique.LectureXMLs(null, MessageDADSU_Cahier.Complete);
                }
                else
                {
                    cahierTechnique = new DSNCahierTechnique(versionDsnCahier);
                    (cahierTechnique as DSNBase).LectureXMLs(null, NatureDSN_Cahier.DSNMensuelle);
                }
            }
            // A missing table, or one with no values, leaves the combo untouched. For example, a
            // table with three values loads those three rows, bound and shown by Code.
            SxxTable table = cahierTechnique.GetTableByNumero(numeroRubrique);
            if (table != null && table.Valeurs.Count > 0)
            {
                this.SetClasseTypeFromPaieObject(typeof(SxxTable));
                this.DataSourceExterne = table.Valeurs;
                // The values only appear on a combo whose list isn't loaded yet, because LoadCB
                // fills the list only while _listeBindingSource is null.
                this.Load();
            }
        }

        [Category("Paie Configuration")]
        [Description("Classe affichée dans la liste.")]
        [DefaultValue(ClasseType.None)]
        public ClasseType Classe { get; set; }
        #endregion

        #region Gestion de la propriété liée à la CBListe

        public enum ProprieteType
        {
            Id,
            Code,
            Alias,
            Libelle,
            Libelle2,
            CodeLibelle
        }

        /// <summary>
        /// The property has no initializer, so it starts at Id, which matches its DefaultValue.
        /// ProprieteAffichee starts at Code.
        /// </summary>
        [Category("Paie Configuration")]
        [Description("Propriété liée dans la classe appelante.")]
        [DefaultValue(ProprieteType.Id)]
        public ProprieteType ProprieteLiee { get; set; }

        [Category("Paie Configuration")]
        [Description("Propriété affichée dans la zone de saisie.")]
        [DefaultValue(ProprieteType.Code)]
        public ProprieteType ProprieteAffichee { get; set; } = ProprieteType.Code;
        #endregion

        #region Gestion des confidentialités pour les calculs DADSU
        /// <summary>
        /// Hidden from the property grid and never written by the designer, since its
        /// ShouldSerialize method returns false. It is set in code and passed on each
        /// ReloadDataSource.
        /// </summary>
        [Browsable(false)]
        public TypeDeclarationConfidentialite Confidentialite { get; set; }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeConfidentialite()
        {
            return false;
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// Source de données externe utilisée pour alimenter la liste
        /// </summary>
        public object DataSourceExterne { get; set; }

        /// <summary>
        /// Sert à binder à la propriété DataSource de la CBListe une liste
        /// </summary>
        public void ReloadDataSource()
        {
            // DataSource is rebuilt through the helper from the external source, the list's
            // binding source, the filter delegate and Confidentialite. LoadCB calls this after the
            // member names are set.
            this.DataSource = HelperCommon.ReloadDataSource(DataSourceExterne, _listeBindingSource, FiltreDataSourceMethod, Confidentialite);
        }

        /// <summary>
        /// Sert à lier la propriété liée à la CBListe
        /// </summary>
        protected virtual void LienProprieteLiee()
        {
            // Libelle, Libelle2 and CodeLibelle leave ValueMember as it was, so only Id, Code and
            // Alias choose what is bound. For example, Classe SalarieContratTravailDSN with Id
            // binds IdContrat, and any other class binds InstanceId.
            switch (this.ProprieteLiee)
            {
                case ProprieteType.Id:
                    // Gestion de l'exception avec le contrat de travail DSN
                    if (this.Classe == ClasseType.SalarieContratTravailDSN)
                    {
                        this.ValueMember = "IdContrat";
                    }
                    else
                    {
                        this.ValueMember = "InstanceId";
                    }
                    break;
                // With Code, a DSN work contract binds Code, while LienProprieteAffichee shows
                // CodeSalarie for the same class.
                case ProprieteType.Code:
                    // On récupère le code du salarié
                    if (this.Classe == ClasseType.RapportCICESalarie || this.Classe == ClasseType.SalarieDADSU)
                    {
                        this.ValueMember = "CodeSalarie";
                    }
                    else
                    {
                        this.ValueMember = "Code";
                    }
                    break;
                case ProprieteType.Alias:
                    this.ValueMember = "AliasUnique";
                    break;
            }
        }

        /// <summary>
        /// Sert à lier la propriété affichée à la CBListe
        /// </summary>
        protected virtual void LienProprieteAffichee()
        {
            // Each ProprieteType picks a DisplayMember, and Libelle depends most on Classe. For
            // example, Etablissement shows RaisonSociale, Beneficiaire shows Label, CICE shows
            // Titre, and any class not listed shows Libelle.
            switch (this.ProprieteAffichee)
            {
                case ProprieteType.Id:
                    this.DisplayMember = "InstanceId";
                    break;
                case ProprieteType.Code:
                    // On récupère le code du salarié
                    if (this.Classe == ClasseType.RapportCICESalarie || this.Classe == ClasseType.SalarieDADSU || this.Classe == ClasseType.SalarieContratTravailDSN)
                    {
                        this.DisplayMember = "CodeSalarie";
                    }
                    else
                    {
                        this.DisplayMember = "Code";
                    }
                    break;
                case ProprieteType.Alias:
                    this.DisplayMember = "AliasUnique";
                    break;
                case ProprieteType.Libelle:
                    // On récupère le nom du salarié
                    if (this.Classe == ClasseType.Etablissement || this.Classe == ClasseType.EtablissementDADSU || this.Classe == ClasseType.RapportCICEEtablissement)
                    {
                        this.DisplayMember = "RaisonSociale";
                    }
                    else if (this.Classe == ClasseType.Beneficiaire)
                    {
                        this.DisplayMember = "Label";
                    }
                    else if (this.Classe == ClasseType.CICE)
                    {
                        this.DisplayMember = "Titre";
                    }
                    else if (this.Classe == ClasseType.RapportCICESalarie || this.Classe == ClasseType.SalarieDADSU)
                    {
                        this.DisplayMember = "Nom";
                    }
                    else if (this.Classe == ClasseType.SalarieContratTravailDSN)
                    {
                        this.DisplayMember = "LabelSalarie";
                    }
                    else
                    {
                        this.DisplayMember = "Libelle";
                    }
                    break;
                case ProprieteType.Libelle2:
                    if (this.Classe == ClasseType.SalarieContratTravailDSN)
                    {
                        this.DisplayMember = "LabelContrat";
                    }
                    else
                    {
                        this.DisplayMember = "Libelle2";
                    }
                    break;
                // CodeLibelle shows the Label member for every class.
                case ProprieteType.CodeLibelle:
                    this.DisplayMember = "Label";
                    break;
            }
        }

        private void LoadCB()
        {
            // This branch covers a combo with no source yet, or one bound to an UbiBindingSource.
            // It loads only while _listeBindingSource is null; later calls change nothing here.
            if (this.DataSource == null || this.DataSource is UbiBindingSource)
            {
                //Alimentation de la CB
                if (_listeBindingSource == null)
                {
                    // The helper creates _listeBindingSource through ref and fills the drop-down
                    // grid, using Classe and DataSourceExterne.
                    HelperCommon.LoadDropDownList(ref _listeBindingSource, this.DropDownList, this.Classe, this.DataSourceExterne);

                    //Affichage de la colonne correspondant au code de la liste ou instance
                    this.LienProprieteLiee();
                    this.LienProprieteAffichee();

                    // A value that is already bound is looked up by primary key, so the linked
                    // text boxes show its row straight away. DBNull counts as no value.
                    if (this.Value != null && !(this.Value is DBNull) && ListeTextBoxAssociees.Count > 0)
                    {
                        this._majTextBoxAssociees(this._listeBindingSource.SelectByPK(this.Value));
                    }

                    ReloadDataSource();
                }
            }
            else
            {
                // Liste déjà chargée, on décale sur l'élément présent dans la liste
                if (this.Value != null && !(this.Value is DBNull))
                {
                    // Any other list set from outside is scanned in order. The first item whose
                    // ValueMember value equals Value feeds the text boxes; if nothing matches,
                    // none are updated.
                    foreach (object item in (IEnumerable)this.DataSource)
                    {
                        object valueToAffect = UbiBindingSourceHelper.GetValueFromItem(item, this.ValueMember);

                        if (this.Value.Equals(valueToAffect))
                        {
                            this._majTextBoxAssociees(item);
                            break;
                        }
                    }
                }
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            // Autosizing comes first, so the widening below works from the content widths.
            if (_autoSizeColumns)
            {
                this.DropDownList.ColumnAutoSizeMode = ColumnAutoSizeMode.None;
                this.DropDownList.AutoSizeColumns();
            }
            // For example, with a 200-pixel control and columns totalling 150, the last column
            // grows by 50 to fill the width. The drop-down is then widened to at least the total
            // column width.
            if (this.DropDownList.Columns.Count > 0 && this.DropDownListColumnsWidth < this.Width)
            {
                this.DropDownList.Columns[this.DropDownList.Columns.Count - 1].Width +=
                    this.Width - this.DropDownListColumnsWidth;
            }
            if (this.DropDownList.Width < this.DropDownListColumnsWidth)
            {
                this.DropDownList.Width = this.DropDownListColumnsWidth;
            }
        }
        #endregion

        #region Binding des TextBox associées

        /// <summary>
        /// Runs only when the drop-down has rows. Any exception from updating the text boxes is
        /// swallowed, so binding completion carries on.
        /// </summary>
        private void _bindingComplete(object sender, EventArgs e)
        {
            try
            {
                if (this.DropDownList.RowCount > 0)
                {
                    //On alimente les textesBox associées lors du databinding
                    this._majTextBoxAssociees(this.SelectedItem);
                }
            }
            catch
            { }
        }
        /// <summary>
        /// Each linked box receives the whole item; which of its values the box shows is decided by
        /// PaieTextBox.SetValue.
        /// </summary>
        protected void _majTextBoxAssociees(object selectedItem)
        {
            foreach (PaieTextBox textBoxAssociee in ListeTextBoxAssociees)
            {
                textBoxAssociee.SetValue(selectedItem);
            }
        }
        /// <summary>
        /// Alimente les TextBox associées
        /// </summary>
        public void MajTextBoxAssociees()
        {
            // Does nothing on an empty drop-down. Unlike the binding handler, exceptions from the
            // boxes reach the caller.
            if (this.DropDownList.RowCount > 0)
            {
                this._majTextBoxAssociees(this.SelectedItem);
            }
        }
        #endregion

        #region Gestion des colonnes associées auto
        /// <summary>
        /// Grille associée à l'item de la liste de sélection
        /// </summary>
        PaieGrille _grilleAssociee;
        /// <summary>
        /// Colonnes de la grille associée à l'item de la liste de sélection. Couple de chaînes [0] = Nom colonne grille, [1] = Nom propriété liée à la CBListe
        /// </summary>
        List<string[]> _colonneAssociees;
        /// <summary>
        /// Associe automatiquement la colonne de la grille avec la propriété de l'item sélectionné. Par exemple RaisonSocial à NumeroSIRET ou Actif à EstActif, avec 
        /// Column = NumeroSIRET
        /// labelProperty = RaisonSocial
        /// 
        /// et
        /// 
        /// Column = Actif
        /// labelProperty = EstActif
        /// </summary>
        /// <param name="grille"></param>
        /// <param name="column"></param>
        /// <param name="labelProperty"></param>
        internal void SetColumnAssociee(PaieGrille grille, string column, string labelProperty)
        {
            // Each call replaces the grid but appends a pair, so every pair writes into the last
            // grid passed. For example, SetColumnAssociee(g, "Actif", "EstActif") makes each new
            // selection copy its EstActif value into g's Actif column.
            _grilleAssociee = grille;
            if (_colonneAssociees == null)
            {
                _colonneAssociees = new List<string[]>();
            }
            _colonneAssociees.Add(new string[] { column, labelProperty });
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);

            //Update de la liste associée
            if (this._grilleAssociee != null && this._colonneAssociees != null && this._colonneAssociees.Count > 0 && this.SelectedItem != null)
            {
                // Edit is called only when the grid's source is in neither Edited nor AddNew mode.
                // A grid not bound to an UbiBindingSource still receives the values, without that
                // step.
                UbiBindingSource bindingSource = this._grilleAssociee.DataSource as UbiBindingSource;
                if (bindingSource != null && (bindingSource.EditMode != Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.Edited) && (bindingSource.EditMode != Valdera.Kernel.DataBinding.UbiDataBindingManager.EditMode.AddNew))
                {
                    bindingSource.Edit();
                }

                foreach (string[] item in _colonneAssociees)
                {
                    object value = UbiBindingSourceHelper.GetValueFromItem(this.SelectedItem, item[1]);
                    this._grilleAssociee.SetValue(item[0], value);
                }
            }
        }
        #endregion

        #region Autres

        /// <summary>
        /// Id de l'objet sélectionné (peut être null)
        /// </summary>
        public Guid? SelectedInstanceId
        {
            get
            {
                // Null when nothing is selected or the selected item isn't a
                // PaieDataBindingObject.
                PaieDataBindingObject item = this.SelectedItem as PaieDataBindingObject;
                return item != null ? item.InstanceId : null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers come off and the linked boxes are dropped before the base dispose, so
            // later value changes no longer reach those boxes.
            this.BindingComplete -= new EventHandler(_bindingComplete);
            this.DataBindings.CollectionChanged -= new CollectionChangeEventHandler(PaieDataBindingsHelper.CollectionChangedEvent);
            this.ListeTextBoxAssociees.Clear();
            base.Dispose(disposing);
        }
        #endregion
        #endregion
    }
}
