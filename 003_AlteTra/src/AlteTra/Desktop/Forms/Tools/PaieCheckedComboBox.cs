using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Desktop.Main;
using AlteTra.Model;
using AlteTra.Winforms.Controls;
using Valdera.Winforms.Binding;
using BorderStyle = Janus.Windows.GridEX.BorderStyle;

namespace AlteTra.Desktop.Forms.Tools
{
    /// <summary>
    ///     Represente le ComboCheckBox standard de l'UI paie.
    ///     -> label associé au watermark de la TextBox
    /// </summary>
    internal class PaieCheckedComboBox : UbiJanusCheckedComboBox
    {
        #region Constructor

        /// <summary>
        /// Filter handed to ReloadDataSource each time the list is filled. It is passed on even
        /// when null.
        /// </summary>
        public PaieCBListe.FiltreDataSource FiltreDataSourceMethod;
        private CommonCheckAndCBList _commonCheckAndCBList = null;
        private UbiBindingSource _listeBindingSource;

        public PaieCheckedComboBox()
        {
            #region ButtonCancelText

            ButtonCancelText = Tools.Bouton_Annuler_Text;

            #endregion

            #region ButtonOKText

            ButtonOKText = Tools.Bouton_OK_Text;

            #endregion

            // Helper commun Ubiquis
            this._commonCheckAndCBList = new CommonCheckAndCBList();

            _designCheckedComboBox();
        }

        #endregion

        #region Confidentialité
        /// <summary>
        /// Passed to ReloadDataSource together with the filter, and hidden from the property grid.
        /// </summary>
        [Browsable(false)]
        public Main.TypeDeclarationConfidentialite Confidentialite { get; set; }
        #endregion
        #region ShouldSerialize

        /// <summary>
        /// By the ShouldSerialize naming convention, the designer never writes
        /// AppliqueFiltreSalarie into generated code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool ShouldSerializeAppliqueFiltreSalarie()
        {
            return false;
        }

        /// <summary>
        /// Given to both LoadDropDownList and ReloadDataSource, so it has to be set before Load
        /// runs.
        /// </summary>
        public object DataSourceExterne { get; set; }

        #endregion

        public override void Load()
        {
            // Appel méthode parent
            base.Load();

            // Binding Data Source
            if (Classe != PaieCBListe.ClasseType.None)
            {
                // on alimente la ComboBox
                if (DropDownDataSource == null || DropDownDataSource is UbiBindingSource)
                {
                    // The list is built only once. It needs a Classe other than None, a drop-down
                    // source that is null or a UbiBindingSource, and no binding source loaded yet.
                    // A later Load, or a source of another type assigned beforehand, leaves the
                    // drop-down untouched.
                    if (_listeBindingSource == null)
                    {
                        // Alimentation du UbiBindingSource
                        this._commonCheckAndCBList.LoadDropDownList(ref _listeBindingSource, DropDownList, Classe,DataSourceExterne);

                        // ValueMember = Nom colonne du DropDownDataSource dont on veut récupérer la valeur stockée dans DataSource de la ComboBox (soit FieldName)
                        //     ex : dépendances ArticlesSalaire et Contexte
                        this.DropDownValueMember = "Code";

                        // DisplayMember = Nom colonne du DropDownDataSource dont on veut afficher la valeur dans la ComboBox (soit autre colonne constante)
                        this.DropDownDisplayMember = "Code";

                        // UbiJanusCheckedComboBox specific : DataMember = Nom colonne du DataSource obligatoire pour l'Ubiquis Control
                        this.ValueItemDataMember = "Code";

                        // On ajoute la colonne de checkbox en 1er
                        PaieGrille.AddSelectorColumn(DropDownList);

                        // on set la datasource de l'checkedcombobox
                        DropDownDataSource = this._commonCheckAndCBList.ReloadDataSource(DataSourceExterne, _listeBindingSource, FiltreDataSourceMethod, Confidentialite);
                    }
                }
            }

            if (FieldBinding != null)
            {
                // On surcharge la valeur par défaut de la propriété UbiBinding.DataSourceUpdateMode
                // => mise à jour datasource en temps réel (à chaque validation ligne par exemple)
                FieldBinding.DataSourceUpdateMode = DataSourceUpdateMode.OnPropertyChanged;
            }

            // Styled again after loading, so the paie look is the last one applied.
            _designCheckedComboBox();
        }

        #region Classe

        /// <summary>
        ///     Permet de définir le type d'objet à afficher dans la liste
        ///     </summary>
        [Category("Paie Configuration"),
        DefaultValue(PaieCBListe.ClasseType.None),
        Description("Classe affichée dans la liste.")]
        public PaieCBListe.ClasseType Classe { get; set; }

        #endregion

        #region CustomStyle

        private PaieStyle _customStyle;

        [Category("Paie Configuration"),
        DefaultValue(PaieTextBox.PaieStyle.None),
        Description("Style Paie à appliquer à la TextBox.")]
        public PaieStyle CustomStyle
        {
            get { return _customStyle; }
            // Restyles immediately at runtime. In the designer the value is stored but not shown.
            set
            {
                _customStyle = value;
                _designCheckedComboBox();
            }
        }

        public enum PaieStyle
        {
            None,
            Cell,
        }

        #endregion

        /// <summary>
        /// Called from the constructor, from Load and from the CustomStyle setter, so it must be
        /// repeatable. It always resets to the standard input look before CustomStyle is applied.
        /// </summary>
        private void _designCheckedComboBox()
        {
            // On passe en mode design => on sort
            if (DesignMode)
                return;

            // Style gestion des boutons OK / Annuler
            VisualStyle= CstDesign.StylePaieCheckedComboBox;

            // Office2007CustomColor
            Office2007CustomColor = CstColors.Paie_Office2007CustomColor;

            // Office2007ColorScheme
            Office2007ColorScheme = Office2007ColorScheme.Custom;

            // DropDownList
            PaieGrille.DesignGrille(DropDownList, PaieGrille.PaieStyle.DropDownForCkCB);

            // ForeColor
            ForeColor = CstColors.ForeColor_Input;

            // Font
            Font = PaieFontHelper.NewPaieFont_Input();

            if (CustomStyle == PaieStyle.None)
                return;
            // Cell replaces the input font with a copy resized to FontSize_Cell, keeping its
            // family and style, and removes the border.
            if (CustomStyle == PaieStyle.Cell)
            {
                Font = PaieFontHelper.FontResize(Font, CstDesign.FontSize_Cell);
                BorderStyle = BorderStyle.None;
            }

        }
    }
}
