/*
 * Styles a button from a few design properties and, when its action is the help action, opens a
 * help dialog on click. The constructor, Load and every styling setter all call _designButton,
 * which reapplies the look from the current field values, so the look reflects whatever values
 * were set at the latest of those calls. _designButton runs a fixed chain: the drop-down and
 * big-size tweaks come first, then either a checkable look or one branch per PaieStyle. When no
 * custom text is given, the label text and image are picked from the inherited Action. The values
 * stored by SetNumeroRubrique, and NomZone, are read only when the help dialog is built.
 */
using System.ComponentModel;
using AlteTra.Desktop.Forms.Tools.Controls;
using AlteTra.Winforms.Controls;
using Janus.Windows.EditControls;
using
Janus
.
Windows
.
UI
;
namespace AlteTra.Desktop.Forms.Tools
{
  internal class PaieButton : UbiButton
  {
    /// <summary>
    /// Selects which branch of _designButton shapes the button. None leaves only the drop-down,
    /// big-size and DLS classic tweaks in place. Each Toolbar_* value other than Toolbar and
    /// Toolbar_Texte also sets a fixed icon and tooltip and clears the text.
    /// </summary>
    public enum PaieStyle
    {
      None = 0,
      Classic = 1,
      Link = 2,
      Image = 3,
      LinkAndImage = 4,
      ImageAndLink = 5,
      CellLink = 6,
      TextBoxTool = 7,
      Toolbar = 8,
      Toolbar_Actualiser = 9,
      Toolbar_Aide = 10,
      Toolbar_Ajouter = 11,
      Toolbar_Rechercher = 12,
      Toolbar_Remplacer = 13,
      Toolbar_Reinitialiser = 14,
      Toolbar_Texte = 15,
      Ribbon_Action = 16,
      Onglet_Niveau1 = 17,
      Onglet_Niveau2 = 18
    }
    /// <summary>
    /// Help-dialog context written by SetNumeroRubrique and passed unchanged to the help page in
    /// AfficherAide; it stays null until SetNumeroRubrique is called.
    /// </summary>
    private string _noRubriqueDADSU;
    private string _versionDADSU;
    /// <summary>
    /// Backing fields for the designer-visible properties. Each setter except CustomText's writes
    /// its field and then re-runs _designButton.
    /// </summary>
    private PaieStyle _customStyle;
    private bool _bigSize;
    private string _customText;
    private float? _customFontSize;
    private int? _toolBarWidth;
    private bool _checkable;
    private bool _checked;
    /// <summary>
    /// Spacer panel created once, the first time the Onglet_Niveau1 look is applied, and kept so
    /// that later redesigns do not add another.
    /// </summary>
    private PaiePanelNew _pnEspace;
    /// <summary>
    /// Styles the button right away. Properties assigned afterwards trigger their own redesign
    /// through their setters.
    /// </summary>
    public PaieButton()
    {
      _designButton();
    }
    /// <summary>
    /// Re-runs the styling after the base load, so the look also takes into account Action and any
    /// other values set before Load that have no setter hook here.
    /// </summary>
    public override void Load()
    {
      base.Load();
      _designButton();
    }
    public void SetNumeroRubrique(string versionDADSU, string noRubriqueDADSU)
    {
      _versionDADSU = versionDADSU;
      _noRubriqueDADSU = noRubriqueDADSU;
    }
    
/// <summary>
/// Zone name shown in the help dialog title. Its ShouldSerialize/Reset pair follows the
/// component-model convention, so a null value is left out of designer code.
/// </summary>
[Category("Paie Configuration")
       ]
    [Description("Nom de la zone pour laquelle afficher l'aide.")
       ]
    public string NomZone { get; set; }

    public bool ShouldSerializeNomZone()
    {
      return NomZone != null;
    }

    public void ResetNomZone()
    {
      NomZone = null;
    }
    /// <summary>
    /// The base click runs first, so handlers attached through the base class fire before the help
    /// dialog opens modally.
    /// </summary>
    protected override void OnClick(System.EventArgs e)
    {
      base.OnClick(e);
      if (Action == UbiUIRulesHelper.UIAction.Tool_ShowAide)
        AfficherAide();
    }
    /// <summary>
    /// Builds a new help page on each call. With NomZone null, the title is formatted as "DADSU - "
    /// followed by nothing. The page is shown modally, owned by the form that contains the button.
    /// </summary>
    internal void AfficherAide()
    {
      PaieAidePage paieAidePage = new PaieAidePage();
      paieAidePage.SetNumeroRubrique(_versionDADSU, _noRubriqueDADSU);
      paieAidePage.Titre = string.Format("DADSU - {0}", NomZone);
      paieAidePage.ShowDialog(FindForm());
    }
    
/// <summary>
/// Changing the style restyles the button immediately. Earlier settings are not undone, only
/// overwritten by whatever the new branch assigns.
/// </summary>
[Category("Paie Configuration")
       ]
    [DefaultValue(PaieStyle.None)
       ]
    [Description("Style Paie à appliquer au bouton.")
       ]
    public PaieStyle CustomStyle
    {
      get { return _customStyle; }
      set
      {
        _customStyle = value;
        _designButton();
      }
    }
    
[Category("Paie Configuration")
       ]
    [DefaultValue(false)
       ]
    [Description("Taille du bouton.")
       ]
    public bool BigSize
    {
      get { return _bigSize; }
      set
      {
        _bigSize = value;
        _designButton();
      }
    }
    /// <summary>
    /// Writes Text directly and skips _designButton. A non-null value stops _designButton from
    /// replacing the label with the Action-based default text.
    /// </summary>
    public string CustomText
    {
      get { return _customText; }
      set
      {
        _customText = value;
        Text = value;
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeCustomText()
    {
      return CustomText != null;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public void ResetCustomText()
    {
      CustomText = null;
    }
    public float? CustomFontSize
    {
      get { return _customFontSize; }
      set
      {
        _customFontSize = value;
        _designButton();
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeCustomFontSize()
    {
      return CustomFontSize.HasValue;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public void ResetCustomFontSize()
    {
      // Assigning an empty nullable goes through the setter, so the reset also redesigns, and the
      // fonts fall back to the helper's default size.
      CustomFontSize = new float?();
    }
    public int? ToolBarWidth
    {
      get { return _toolBarWidth; }
      set
      {
        _toolBarWidth = value;
        _designButton();
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeToolBarWidth()
    {
      return ToolBarWidth.HasValue;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public void ResetToolBarWidth()
    {
      ToolBarWidth = new int?();
    }
    
[Category("Paie Configuration")
       ]
    [DefaultValue(false)
       ]
    [Description("Peut être activé.")
       ]
    public bool Checkable
    {
      get { return _checkable; }
      set
      {
        _checkable = value;
        _designButton();
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeCheckable()
    {
      return Checkable;
    }

    [EditorBrowsable(EditorBrowsableState.Never)]
    public void ResetCheckable()
    {
      Checkable = false;
    }
    /// <summary>
    /// Hidden from the property grid, and ShouldSerializeChecked always returns false, so this
    /// runtime state is never written by the designer. Setting it restyles the button: orange for
    /// checkable buttons, the selected colours for tabs.
    /// </summary>
    [Browsable(false)
       ]
    public bool Checked
    {
      get { return _checked; }
      set
      {
        _checked = value;
        _designButton();
      }
    }
    [EditorBrowsable(EditorBrowsableState.Never)]
    public bool ShouldSerializeChecked()
    {
      return false;
    }

    /// <summary>
    /// Applies the look described by the current fields. Nothing here resets earlier assignments,
    /// so switching styles keeps whatever the new branch leaves untouched. Later steps can override
    /// earlier ones; for example, a BigSize toolbar button first gets Height 50, then the toolbar
    /// height.
    /// </summary>
    private void _designButton()
    {
      // In design mode nothing is restyled, so the designer shows the plain base appearance and
      // only the stored property values.
      if (DesignMode)
        return;
      // Any attached context menu switches the button to drop-down mode before styling. It is
      // never switched back when the menu is later removed.
      if (DropDownContextMenu != null)
        ButtonStyle = ButtonStyle.Dropdown;
      if (BigSize)
      {
        Height = 50;
        StateStyles.FormatStyle.ForeColor = CstColors.Button_Big_ForeColor;
        StateStyles.FormatStyle.Font = PaieFontHelper.NewPaieFont_BigButton(CustomFontSize);
      }
      // A checkable button that is not a tab gets the checkable look and skips every CustomStyle
      // branch below. Tabs ignore Checkable and use Checked inside their own branch instead.
      if (Checkable && CustomStyle != PaieStyle.Onglet_Niveau1 && CustomStyle != PaieStyle.Onglet_Niveau2)
      {
        VisualStyle = VisualStyle.Office2007;
        Office2007ColorScheme = Office2007ColorScheme.Custom;
        // Checked shows as dark orange. Unchecked uses the ribbon custom colour, and each toggle
        // of Checked re-runs this assignment.
        Office2007CustomColor = Checked ? System.Drawing.Color.DarkOrange : CstColors.PaieRibbon_CustomColor;
        HighlightActiveButton = true;
        ShowFocusRectangle = false;
      }
      else
      {
        // Classic and None share the flat look when the DLS design flag is on. Classic then
        // continues to the per-style code, while None stops right after this block.
        if (CustomStyle == PaieStyle.Classic || CustomStyle == PaieStyle.None)
        {
          if (CstDesign.StyleDLS)
          {
            Appearance = Appearance.Flat;
            FlatBorderColor = CstColors.PaieButtonSelectedDLS;
            UseThemes = false;
            VisualStyle = VisualStyle.Office2010;
            StateStyles.HotFormatStyle.BackColor = CstColors.PaieButtonHotStyleDLS;
            StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            StateStyles.SelectedFormatStyle.BackColor = CstColors.PaieButtonSelectedDLS;
            StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
            StateStyles.FormatStyle.BackColor = CstColors.PaieOnglet_Niveau1_BackColor;
            // The enter and leave handlers swap the flat border colour between the hot and
            // selected DLS colours to give a hover effect.
            MouseEnter += PaieButton_MouseEnter;
            MouseLeave += PaieButton_MouseLeave;
          }
        }
        if (CustomStyle == PaieStyle.None)
          return;
        if (CustomStyle == PaieStyle.TextBoxTool)
        {
          Height = 20;
          Width = 20;
          VisualStyle = VisualStyle.Office2007;
          Office2007CustomColor = CstColors.Paie_Office2007CustomColor;
          Office2007ColorScheme = Office2007ColorScheme.Custom;
          ShowFocusRectangle = false;
          HighlightActiveButton = false;
        }
        else
        {
          // Covers every toolbar variant. These all get the same font, height and width rules and
          // end inside this block, never reaching the link, ribbon or tab code below.
          if (CustomStyle == PaieStyle.Toolbar || CustomStyle == PaieStyle.Toolbar_Actualiser || CustomStyle == PaieStyle.Toolbar_Aide || CustomStyle == PaieStyle.Toolbar_Ajouter || CustomStyle == PaieStyle.Toolbar_Rechercher || CustomStyle == PaieStyle.Toolbar_Remplacer || CustomStyle == PaieStyle.Toolbar_Texte ||
              CustomStyle == PaieStyle.Toolbar_Reinitialiser)
          {
            UseThemes = false;
            ActiveFormatStyle.BackColor = CstColors.Button_ActiveBackColor;
            // Only the text toolbar variant under DLS takes the DLS hover and selected colours.
            // Every other toolbar button gets the standard hover, pressed and active colours plus
            // the toolbar fore colour.
            if (CustomStyle == PaieStyle.Toolbar_Texte && CstDesign.StyleDLS)
            {
              StateStyles.HotFormatStyle.BackColor = CstColors.PaieButtonSelectedDLS;
              StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
              StateStyles.SelectedFormatStyle.BackColor = CstColors.PaieButtonSelectedDLS;
              StateStyles.SelectedFormatStyle.ForeColor = System.Drawing.Color.White;
              StateStyles.FormatStyle.BackColor = CstColors.PaieOnglet_Niveau1_BackColor;
            }
            else
            {
              StateStyles.HotFormatStyle.BackColor = CstColors.Button_HoverBackColor;
              StateStyles.PressedFormatStyle.BackColor = CstColors.Button_HoverBackColor;
              StateStyles.SelectedFormatStyle.BackColor = CstColors.Button_ActiveBackColor;
              StateStyles.FormatStyle.ForeColor = CstColors.Button_Toolbar_ForeColor;
            }
            StateStyles.FormatStyle.Font = PaieFontHelper.NewPaieFont_Button(CustomFontSize);
            ShowFocusRectangle = false;
            HighlightActiveButton = false;
            // The height always comes from the shared constant. The width is left alone for
            // Toolbar_Texte, so a text button keeps its own width, for example one fitted to its
            // label.
            Height = CstDesign.ToolbarButtonHeight;
            // ToolBarWidth overrides the default width when set. For example, ToolBarWidth 40
            // gives Width 40, and a null value gives CstDesign.ToolbarButtonWidth.
            if (CustomStyle != PaieStyle.Toolbar_Texte)
              Width = ToolBarWidth.HasValue ? ToolBarWidth.Value : CstDesign.ToolbarButtonWidth;
            if (CustomStyle == PaieStyle.Toolbar_Actualiser)
            {
              ToolTipText = "Actualisation des données";
              Text = null;
              Icon = CstIcons.Actualiser_Grille;
            }
            if (CustomStyle == PaieStyle.Toolbar_Aide)
            {
              ToolTipText = "Aide";
              Text = null;
              Icon = CstIcons.Aide_Grille;
            }
            if (CustomStyle == PaieStyle.Toolbar_Ajouter)
            {
              ToolTipText = "Ajouter";
              Text = null;
              Icon = CstIcons.Creer;
            }
            if (CustomStyle == PaieStyle.Toolbar_Rechercher)
            {
              ToolTipText = "Rechercher";
              Text = null;
              Icon = CstIcons.Rechercher;
            }
            if (CustomStyle == PaieStyle.Toolbar_Remplacer)
            {
              ToolTipText = "Remplacer";
              Text = null;
              Icon = CstIcons.Remplacer;
            }
            // Every toolbar style other than Reinitialiser leaves here with its icon already set
            // above. Plain Toolbar and Toolbar_Texte keep their text and have no icon assigned.
            if (CustomStyle != PaieStyle.Toolbar_Reinitialiser)
              return;
            ToolTipText = "Réinitialiser";
            Text = null;
            Icon = CstIcons.Reinitialiser;
          }
          else
          {
            // Reached by Link, Image, LinkAndImage, ImageAndLink and CellLink. They get a
            // transparent hyperlink look with a hand cursor. Classic, Ribbon_Action and the two
            // tab styles instead get the classic fore colour.
            if (CustomStyle != PaieStyle.Classic && CustomStyle != PaieStyle.Ribbon_Action && CustomStyle != PaieStyle.Onglet_Niveau1 && CustomStyle != PaieStyle.Onglet_Niveau2)
            {
              // The colour follows Enabled as it is at this call. Changing Enabled later does not
              // recolour the text until something triggers _designButton again.
              StateStyles.FormatStyle.ForeColor = Enabled
                ? CstColors.BoutonLinkForeColor
                : CstColors.BoutonLinkForeColorDisabled;
              UseThemes = false;
              Cursor = System.Windows.Forms.Cursors.Hand;
              Appearance =
                Appearance
                  .
                  Custom;
              HighlightActiveButton = false;
              ShowFocusRectangle = false;
              StateStyles.FormatStyle.BackColor =
                System.Drawing.Color
                .
                Transparent
                  ;
              StateStyles.FormatStyle.Font = PaieFontHelper.NewPaieFont_LinkButton(CustomFontSize);
              TextHorizontalAlignment = TextAlignment.Near;
            }
            else
            {
              // A button still at width 75 is widened to 100, for example a default-sized Classic
              // button. Any other width is kept.
              if (Width == 75)
                Width = 100;
              StateStyles.FormatStyle.ForeColor = CstColors.CHARTE_FORECOLOR_BUTTON_CLASSIC;
            }
            // ImageAndLink overrides the link font and colour chosen just above with its own.
            // CellLink and Ribbon_Action below likewise replace parts of the earlier link or
            // classic styling.
            if (CustomStyle == PaieStyle.ImageAndLink)
            {
              StateStyles.FormatStyle.Font = PaieFontHelper.NewPaieFont_ImageAndLinkButton(CustomFontSize);
              StateStyles.FormatStyle.ForeColor = CstColors.Button_ImageAndLink_ForeColor;
            }
            if (CustomStyle == PaieStyle.CellLink)
            {
              StateStyles.FormatStyle.ForeColor = CstColors.ForeColor_CellButton;
              UseThemes = false;
              Cursor = System.Windows.Forms.Cursors.Hand;
              Appearance =
                Appearance
                  .
                  Custom;
              HighlightActiveButton = false;
              ShowFocusRectangle = false;
              StateStyles.FormatStyle.BackColor = CstColors.TableauEnteteBackColor;
              StateStyles.FormatStyle.Font = PaieFontHelper.NewPaieFont_LinkButton(CustomFontSize);
              StateStyles.FormatStyle.FontBold = Janus.Windows.UI.TriState.True;
              TextHorizontalAlignment = TextAlignment.Center;
              WordWrap = false;
            }
            if (CustomStyle == PaieStyle.LinkAndImage)
              ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            if (CustomStyle == PaieStyle.ImageAndLink)
            {
              ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
              TextHorizontalAlignment = TextAlignment.Near;
            }
            // Ribbon action: docked left with a fixed width of 65 and a 24×24 image centred above
            // centred text, using the ribbon colours for the normal, hover, pressed and selected
            // states.
            if (CustomStyle == PaieStyle.Ribbon_Action)
            {
              UseThemes = false;
              Appearance =
                Appearance
                  .
                  Custom;
              Dock = System.Windows.Forms.DockStyle.Left;
              Width = 65;
              ImageSize = new System.Drawing.Size(24, 24);
              StateStyles.FormatStyle.BackColor = CstColors.PaieRibbon_BackColor;
              StateStyles.FormatStyle.ForeColor = CstColors.PaieRibbon_ForeColor;
              StateStyles.HotFormatStyle.BackColor = CstColors.PaieRibbon_HoverBackColor;
              StateStyles.PressedFormatStyle.BackColor = CstColors.PaieRibbon_HoverBackColor;
              StateStyles.SelectedFormatStyle.BackColor = CstColors.PaieRibbon_HoverBackColor;
              HighlightActiveButton = false;
              ShowFocusRectangle = false;
              TextHorizontalAlignment =
                TextAlignment
                  .
                  Center;
              this.ImageHorizontalAlignment =
                ImageHorizontalAlignment
                  .
                  Center;
              ImageVerticalAlignment =
                ImageVerticalAlignment
                  .
                  Top;
            }
            // First-level tab: docked left, with Checked choosing the selected colours and regular
            // weight, and unchecked tabs in bold. The DLS flag changes the selected and hover
            // colours.
            if (CustomStyle == PaieStyle.Onglet_Niveau1)
            {
              UseThemes = false;
              VisualStyle = VisualStyle.Office2010;
              Appearance =
                Appearance
                  .
                  Custom;
              Dock = System.Windows.Forms.DockStyle.Left;
              HighlightActiveButton = false;
              ShowFocusRectangle = false;
              StateStyles.FormatStyle.FontSize = 9.5f;
              StateStyles.HotFormatStyle.BackColor = CstColors.PaieOnglet_HoverBackColor;
              if (CstDesign.StyleDLS)
              {
                StateStyles.HotFormatStyle.ForeColor = CstColors.HoverForeColorOngletDLS;
                StateStyles.SelectedFormatStyle.BackColor = CstColors.PaieOngletSelectedBackColorDLS;
              }
              else
                StateStyles.SelectedFormatStyle.BackColor = CstColors.PaieOnglet_HoverBackColor;
              if (Checked)
              {
                if (CstDesign.StyleDLS)
                  StateStyles.FormatStyle.BackColor = CstColors.PaieOngletSelectedBackColorDLS;
                else
                  StateStyles.FormatStyle.BackColor = CstColors.PaieOnglet_HoverBackColor;
                StateStyles.FormatStyle.ForeColor = CstColors.PaieOnglet_CheckedForeColor;
                StateStyles.FormatStyle.FontBold = Janus.Windows.UI.TriState.False;
              }
              else
              {
                StateStyles.FormatStyle.BackColor = CstColors.PaieOnglet_Niveau1_BackColor;
                StateStyles.FormatStyle.ForeColor = CstColors.PaieOnglet_ForeColor;
                StateStyles.FormatStyle.FontBold = Janus.Windows.UI.TriState.True;
              }
              // The spacer goes into the same parent as the button, so this branch needs the
              // button to be parented already. It is created only once, guarded by the null check.
              if (_pnEspace == null)
              {
                _pnEspace = new PaiePanelNew();
                Parent.Controls.Add(_pnEspace);
                // Inserting the spacer at the button's index moves the button one place later in
                // the collection. Since left docking is laid out from the end of the collection,
                // the button docks first and the 3-pixel spacer sits just to its right, leaving a
                // gap between neighbouring tabs.
                Parent.Controls.SetChildIndex(_pnEspace, Parent.Controls.IndexOf(this));
                _pnEspace.Dock = System.Windows.Forms.DockStyle.Left;
                _pnEspace.Width = 3;
                _pnEspace.BackColor = CstColors.GetParentBackColor(this);
              }
            }
            else
            {
              if (CustomStyle == PaieStyle.Onglet_Niveau2)
              {
                UseThemes = false;
                VisualStyle = VisualStyle.Office2010;
                Appearance =
                  Appearance
                    .
                    Custom;
                AutoSize = true;
                HighlightActiveButton = false;
                ShowFocusRectangle = false;
                StateStyles.FormatStyle.FontSize = 9.5f;
                // Second-level tab: the back colour starts from the parent's colour. The non-DLS
                // cases then pass the current base format back colour, together with level 2, to
                // GetButtonOngletBackColor to derive the tab colour.
                StateStyles.FormatStyle.BackColor = CstColors.GetParentBackColor(this);
                StateStyles.HotFormatStyle.BackColor = CstColors.PaieOnglet_HoverBackColor;
                if (CstDesign.StyleDLS)
                  StateStyles.HotFormatStyle.ForeColor = CstColors.HoverForeColorOngletDLS;
                if (Checked)
                {
                  if (CstDesign.StyleDLS)
                    StateStyles.FormatStyle.BackColor = CstColors.PaieOngletSelectedBackColorDLS;
                  else
                    StateStyles.FormatStyle.BackColor = CstColors.GetButtonOngletBackColor(2,base.StateStyles.FormatStyle.BackColor);
                  StateStyles.FormatStyle.ForeColor = CstColors.PaieOnglet_CheckedForeColor;
                  StateStyles.FormatStyle.FontBold = Janus.Windows.UI.TriState.False;
                  // A checked second-level tab is underlined only under DLS. Unchecked tabs are
                  // always bold and underlined.
                  StateStyles.FormatStyle.FontUnderline = CstDesign.StyleDLS ? Janus.Windows.UI.TriState.True : Janus.Windows.UI.TriState.False;
                }
                else
                {
                  StateStyles.FormatStyle.BackColor = CstColors.GetButtonOngletBackColor(2,base.StateStyles.FormatStyle.BackColor);
                  StateStyles.FormatStyle.ForeColor = CstColors.PaieOnglet_ForeColor;
                  StateStyles.FormatStyle.FontBold = Janus.Windows.UI.TriState.True;
                  StateStyles.FormatStyle.FontUnderline = Janus.Windows.UI.TriState.True;
                }
              }
              else
              {
                // Default label text is chosen only when no custom text was given and the style is
                // Link, ImageAndLink, LinkAndImage or Classic. An action missing from the switch
                // leaves Text unchanged.
                if (
                  CustomText
                  ==
                  null
                  )
                {
                  if (CustomStyle == PaieStyle.Link || CustomStyle == PaieStyle.ImageAndLink || CustomStyle == PaieStyle.LinkAndImage || CustomStyle == PaieStyle.Classic)
                  {
                    switch (Action)
                    {
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Creer:
                        case UbiUIRulesHelper.UIAction.Ajouter:
                          Text = Tools.Bouton_Valider_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Annuler:
                        case UbiUIRulesHelper.UIAction.Retour:
                          Text = Tools.Bouton_Annuler_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Supprimer:
                          Text = Tools.Bouton_Supprimer_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Editer:
                          Text = Tools.Bouton_Modifier_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Nouveau:
                          Text = Tools.Bouton_Ajouter_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Tool_ShowAide:
                          Text = Tools.
                                     Bouton_Aide_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        DialogueOk:
                          Text = Tools.
                                     Bouton_OK_Text;
                          break;
                      case UbiUIRulesHelper
                        .
                        UIAction
                        .
                        Fermer:
                          Text = Tools.
                                     Bouton_Fermer_Text;
                          break;
                    }
                  }
                }
                // A pure image button has its text cleared. When it is the help button it also
                // gets a fixed 20×23 size, overriding any BigSize height.
                if (CustomStyle == PaieStyle.Image)
                {
                  Text = null;
                  if (Action == UbiUIRulesHelper.UIAction.Tool_ShowAide)
                  {
                    Height = 23;
                    Width = 20;
                  }
                }
                // Image styles pick the image from Action. Unlike the text switch, DialogueOk
                // shares the Valider image, and Fermer has no image case, so it keeps any existing
                // image.
                if (CustomStyle == PaieStyle.Image || CustomStyle == PaieStyle.ImageAndLink || CustomStyle == PaieStyle.LinkAndImage)
                {
                  switch (Action)
                  {
                    case UbiUIRulesHelper
                      .
                      UIAction
                      .
                      Creer:
                      case UbiUIRulesHelper.UIAction.Ajouter:
                        case UbiUIRulesHelper.UIAction.DialogueOk:
                          Image = Tools.Bouton_Valider_Image;
                          break;
                    case UbiUIRulesHelper
                      .
                      UIAction
                      .
                      Annuler:
                      case UbiUIRulesHelper.UIAction.Retour:
                        Image = Tools.Bouton_Annuler_Image;
                        break;
                    case UbiUIRulesHelper
                      .
                      UIAction
                      .
                      Supprimer:
                        Image = Tools.Bouton_Supprimer_Image;
                        break;
                    case UbiUIRulesHelper
                      .
                      UIAction
                      .
                      Editer:
                        Image = Tools.Bouton_Modifier_Image;
                        break;
                    case UbiUIRulesHelper
                      .
                      UIAction
                      .
                      Nouveau:
                        Image = Tools.Bouton_Ajouter_Image;
                        break;
                    case UbiUIRulesHelper
                      .
                      UIAction
                      .
                      Tool_ShowAide:
                        Image = Tools.
                                    Bouton_Aide_Image;
                        break;
                  }
                }
                // Text-only styles drop any image, including one left over from an earlier image
                // style on this button.
                if (CustomStyle == PaieStyle.Link || CustomStyle == PaieStyle.Classic)
                  Image = null;
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Mouse leave and enter are attached only under the DLS classic look. They toggle the flat
    /// border between the selected colour and the hot colour.
    /// </summary>
    private void PaieButton_MouseLeave(object sender, System.EventArgs e)
    {
      FlatBorderColor = CstColors.PaieButtonSelectedDLS;
    }
    private void PaieButton_MouseEnter(object sender, System.EventArgs e)
    {
      FlatBorderColor = CstColors.PaieButtonHotStyleDLS;
    }
  }
}
