namespace CalneLia.Kernel.Core.Gui.Renderer.Armonye
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Palette de couleurs Armonye
	/// 
	/// A) Palette de base
	///    #3C424F   #E6E8EC   #C5C8D1   #757986   #1E2228   #FFFFFF
	/// 
	/// B) Boutons d'action
	///    Primaire   #255BC7 / #1D479C / #183C85 / texte #FFFFFF
	///    Secondaire #F4F5F8 / #E0E1E2 / #CFD0D1 / texte #1E2228 / bordure #9598A3
	///    Section bouton #B9BAB7
	///    Accent     #E51457 / #B80F45 / #980C39
	///    Désactivé  bg #E6E8EC / texte #C5C8D1
	/// 
	/// C) Listes
	///    Ligne impaire #E6E8EC
	///    Ligne paire   #FFFFFF
	///    Hover         #CCECF8
	///    Actif         #A4DAFF  (texte #1E2228)
	/// 
	/// D) Icônes (UI chromée)
	///    Actif / hover              #A4DAFF
	///    Bordure actif              #007B9B
	/// 
	/// E) Menu
	///    Menu bg #F4F5F8 | MenuItem hover #1D479C | Menu border #3C424F
	/// 
	/// F) Erreurs / validation
	///    Erreur #FF1E00
	/// </summary>
	public class ArmonyeColorTable : SageColorTable
	{
		/// <summary>
		/// These fields back the overrides below; the constructor sets them once and nothing in
		/// this class changes them afterwards.
		/// </summary>
		Color menuBorder;
		Color menuCheckBackground;
		Color windowBackground;
		Color textColor;
		Color windowCaptionBarBackground;
		Color windowBorder;
		Color inactiveWindowCaptionBarBackground;
		Color inactiveWindowCaptionBarForeColor;
		Color errorBoderColor;
		/// <summary>
		/// Order matters here. Color is a struct, so each assignment copies a value. A source
		/// colour must be set before any line that copies it, and later edits to the source do not
		/// reach the copies.
		/// </summary>
		public ArmonyeColorTable()
		{
			errorBoderColor = ColorTranslator.FromHtml("#FF1E00");
			inactiveWindowCaptionBarForeColor = ColorTranslator.FromHtml("#757986");
			inactiveWindowCaptionBarBackground = ColorTranslator.FromHtml("#E6E8EC");
			windowCaptionBarBackground = ColorTranslator.FromHtml("#3C424F");
			// The border takes the caption bar colour. It has to follow the line above, or it
			// would copy Color.Empty.
			windowBorder = windowCaptionBarBackground;
			windowBackground = ColorTranslator.FromHtml("#E6E8EC");
			textColor = ColorTranslator.FromHtml("#1E2228");

			// All three button families share the disabled pair: text #C5C8D1 on background
			// #E6E8EC.
			ButtonExPrimaryForeColor = Color.White;
			ButtonExPrimaryHoverForeColor = Color.White;
			ButtonExPrimaryDisabledForeColor = ColorTranslator.FromHtml("#C5C8D1");

			ButtonExPrimaryBackColor = ColorTranslator.FromHtml("#255BC7");
			ButtonExPrimaryHoverBackColor = ColorTranslator.FromHtml("#1D479C");
			ButtonExPrimaryPressedBackColor = ColorTranslator.FromHtml("#183C85");
			ButtonExPrimaryDisabledBackColor = ColorTranslator.FromHtml("#E6E8EC");


			// This relies on textColor being set above. Moving these lines earlier would give the
			// secondary text Color.Empty.
			ButtonExSecondaryForeColor = textColor;
			ButtonExSecondaryHoverForeColor = textColor;
			ButtonExSecondaryDisabledForeColor = ColorTranslator.FromHtml("#C5C8D1");

			ButtonExSecondaryBackColor = ColorTranslator.FromHtml("#F4F5F8");
			ButtonExSecondaryHoverBackColor = ColorTranslator.FromHtml("#E0E1E2");
			ButtonExSecondaryPressedBackColor = ColorTranslator.FromHtml("#CFD0D1");
			ButtonExSecondaryDisabledBackColor = ColorTranslator.FromHtml("#E6E8EC");

			ButtonExAccentForeColor = Color.White;
			ButtonExAccentHoverForeColor = Color.White;
			ButtonExAccentDisabledForeColor = ColorTranslator.FromHtml("#C5C8D1");

			ButtonExAccentBackColor = ColorTranslator.FromHtml("#E51457");
			ButtonExAccentHoverBackColor = ColorTranslator.FromHtml("#B80F45");
			ButtonExAccentPressedBackColor = ColorTranslator.FromHtml("#980C39");
			ButtonExAccentDisabledBackColor = ColorTranslator.FromHtml("#E6E8EC");

			// The plain ButtonEx colours are copies of the secondary ones taken at this point. If
			// a secondary value changes after this block, the default does not follow.
			ButtonExForeColor = ButtonExSecondaryForeColor;
			ButtonExHoverForeColor = ButtonExSecondaryHoverForeColor;
			ButtonExDisabledForeColor = ButtonExSecondaryDisabledForeColor;


			ButtonExBackColor = ButtonExSecondaryBackColor;
			ButtonExHoverBackColor = ButtonExSecondaryHoverBackColor;
			ButtonExPressedBackColor = ButtonExSecondaryPressedBackColor;
			ButtonExDisabledBackColor = ButtonExSecondaryDisabledBackColor;


			// Primary and accent borders repeat their background for each state, so the border
			// blends into the fill. Only the disabled and dotted borders stand out.
			ButtonExPrimaryBorderColor = ColorTranslator.FromHtml("#255BC7");
			ButtonExPrimaryHoverBorderColor = ColorTranslator.FromHtml("#1D479C");
			ButtonExPrimaryPressedBorderColor = ColorTranslator.FromHtml("#183C85");
			ButtonExPrimaryDisabledBorderColor = ColorTranslator.FromHtml("#C5C8D1");
			ButtonExPrimaryDottedBorderColor = ColorTranslator.FromHtml("#B9BAB7");
			ButtonExSecondaryBorderColor = ColorTranslator.FromHtml("#9598A3");
			ButtonExSecondaryHoverBorderColor = ColorTranslator.FromHtml("#AEB1BB");
			ButtonExSecondaryPressedBorderColor = ColorTranslator.FromHtml("#AEB1BB");
			ButtonExSecondaryDisabledBorderColor = ColorTranslator.FromHtml("#C5C8D1");
			ButtonExSecondaryDottedBorderColor = ColorTranslator.FromHtml("#AEB1BB");
			ButtonExAccentBorderColor = ColorTranslator.FromHtml("#E51457");
			ButtonExAccentHoverBorderColor = ColorTranslator.FromHtml("#B80F45");
			// For the accent button, the pressed border reuses the hover shade rather than the
			// pressed background #980C39.
			ButtonExAccentPressedBorderColor = ColorTranslator.FromHtml("#B80F45");
			ButtonExAccentDisabledBorderColor = ColorTranslator.FromHtml("#C5C8D1");
			ButtonExAccentDottedBorderColor = ColorTranslator.FromHtml("#AEB1BB");


			// Same copy rule as the fore and back defaults: this block must stay after the
			// secondary borders are set.
			ButtonExBorderColor = ButtonExSecondaryBorderColor;
			ButtonExHoverBorderColor = ButtonExSecondaryHoverBorderColor;
			ButtonExPressedBorderColor = ButtonExSecondaryPressedBorderColor;
			ButtonExDisabledBorderColor = ButtonExSecondaryDisabledBorderColor;

			ListBoxItemBackColor = ColorTranslator.FromHtml("#F4F5F8");
			ListBoxItemSelectedBackColor = ColorTranslator.FromHtml("#A4DAFF");
			ListBoxItemHotBackColor = ColorTranslator.FromHtml("#CCECF8");
			ListBoxItemForeColor = ColorTranslator.FromHtml("#1E2228");
			ListBoxItemSelectedForeColor = ListBoxItemForeColor;

			TableOddRowBack = ColorTranslator.FromHtml("#E6E8EC");
			TableEvenRowBack = Color.White;
			// This reuses the list selection colour, so it has to come after
			// ListBoxItemSelectedBackColor is set.
			TableSelectedRowBack = ListBoxItemSelectedBackColor;
			TableHeaderBackColor = ColorTranslator.FromHtml("#585D69");
			TableForeColor = textColor;
			TableHeaderLeftCellBorder = ColorTranslator.FromHtml("#C5C8D1"); ;
			// The right cell border matches the header background, which leaves only the left
			// border visible between header cells. It must follow TableHeaderBackColor.
			TableHeaderRightCellBorder = TableHeaderBackColor;
			TableFilterBack = Color.White;
			TableGridColor = ColorTranslator.FromHtml("#C5C8D1");

			TabBackColor = Color.White;
			TabItemBackColor = ColorTranslator.FromHtml("#E6E8EC");
			TabItemSelectedBackColor = Color.White;
			TabItemForeColor = textColor;
			TabItemSelectedForeColor = textColor;
			TabItemBorderColor = Color.White;
			TabItemSelectedBorderColor = ColorTranslator.FromHtml("#C5C8D1");
			TabItemSelectedTopBorderColor = ColorTranslator.FromHtml("#255BC7");

			HeaderLabelBackColor = ColorTranslator.FromHtml("#3C424F");
			HeaderLabelForeColor = Color.White;

			// The menu and toolbar background uses the same #F4F5F8 as secondary buttons and list
			// items.
			MenuAndToolBarBackground = ColorTranslator.FromHtml("#F4F5F8"); ;
			IconSelectedBackground = ColorTranslator.FromHtml("#A4DAFF"); ;
			MenuSelectedBackground = ColorTranslator.FromHtml("#1D479C");
			MenuIconSelectedBorder = ColorTranslator.FromHtml("#007B9B");
			menuBorder = ColorTranslator.FromHtml("#3C424F");
			menuCheckBackground = ColorTranslator.FromHtml("#A4DAFF");
			GroupBoxHeaderSelectedBackColor = ColorTranslator.FromHtml("#A4DAFF");
			SplitLabelMouseOverBackColor = ColorTranslator.FromHtml("#1D479C");
			ToolStripBackColor = ColorTranslator.FromHtml("#3C424F");
			// ColorTranslator.FromHtml ignores the case of hex digits, so the lower-case value
			// parses like the others.
			ToolStripInactiveBackColor = ColorTranslator.FromHtml("#cbcdd0");
			ToolStripSelectedTextColor = Color.White;
			ToolStripTextColor = ColorTranslator.FromHtml("#1E2228");
			ToolStripInactiveTextColor = ColorTranslator.FromHtml("#757986");
			ToolStripItemCheckBackColor = ColorTranslator.FromHtml("#3C424F");
			ToolStripSelectedColor = Color.White;
			ToolStripItemCheckBackColor = ColorTranslator.FromHtml("#A4DAFF");
		}


		#region éléments requis par le renderer
		/// <summary>
		/// Gets the error border color.
		/// </summary>
		/// <value>The error border color.</value>
		public override Color ErrorBorderColor { get { return errorBoderColor; } }

		/// <summary>
		/// Gets the menu border.
		/// </summary>
		/// <value>The menu border.</value>
		public override Color MenuBorder { get { return menuBorder; } }

		/// <summary>
		/// Gets the menu item border.
		/// </summary>
		/// <value>The menu item border.</value>
		public override Color MenuItemBorder { get { return menuBorder; } }

		/// <summary>
		/// Gets the color of the check background.
		/// </summary>
		/// <value>The color of the check background.</value>
		public override Color CheckBackground { get { return menuCheckBackground; } }

		/// <summary>
		/// Gets the background color of the window.
		/// </summary>
		/// <value>The background color of the window.</value>
		public override Color WindowBackColor { get { return windowBackground; } }
		#endregion

		#region ImageMargin
		/// <summary>
		/// All three stops are the same, so the image margin is drawn as flat white.
		/// </summary>
		public override Color ImageMarginGradientBegin { get { return Color.White; } }
		public override Color ImageMarginGradientMiddle { get { return Color.White; } }
		public override Color ImageMarginGradientEnd { get { return Color.White; } }
		#endregion

		#region SageWindowFrameColor

		/// <summary>
		/// Gets the color of the window caption bar background.
		/// </summary>
		public override Color WindowCaptionBarBackColor { get { return windowCaptionBarBackground; } }

		/// <summary>
		/// Gets the color of the inactive window caption bar background.
		/// </summary>
		public override Color InactiveWindowCaptionBarBackColor { get { return inactiveWindowCaptionBarBackground; } }

		/// <summary>
		/// Gets the fore color of the inactive window caption bar.
		/// </summary>
		public override Color InactiveWindowCaptionBarForeColor { get { return inactiveWindowCaptionBarForeColor; } }
		
		/// <summary>
		/// Gets the color of the window border.
		/// </summary>
		public override Color WindowBorderColor { get { return windowBorder; } }

		/// <summary>
		/// Gets Command box hot button back color.
		/// </summary>
		public override Color WindowFrameHotButton { get { return this.UIntToColor(0xff757575u); } }

		/// <summary>
		/// Gets Command box hot inactive button back color.
		/// </summary>
		public override Color WindowFrameInactiveHotButton { get { return this.UIntToColor(0xffF0F0F1u); } }

		/// <summary>
		/// Gets Command box hi light button back color.
		/// </summary>
		public override Color WindowFrameHiLightButton { get { return this.UIntToColor(0xff757575u); } }

		/// <summary>
		/// Gets Command box hi light close button back color.
		/// </summary>
		public override Color WindowFrameHiLightCloseButton { get { return this.UIntToColor(0xffFF2500u); } }

		/// <summary>
		/// Gets Command box active back color.
		/// </summary>
		public override Color WindowFrameActiveBack { get { return this.UIntToColor(0xff3C424Fu); } }

		/// <summary>
		/// Gets Command box inactive back color.
		/// </summary>
		public override Color WindowFrameInactiveBack { get { return this.UIntToColor(0xffCBCDD0u); } }

		/// <summary>
		/// Gets Command box active border color.
		/// </summary>
		public override Color WindowFrameActiveBorder { get { return this.UIntToColor(0xff3C424Fu); } }

		/// <summary>
		/// Gets Command box inactive border color.
		/// </summary>
		public override Color WindowFrameInactiveBorder { get { return this.UIntToColor(0xffE0E1E2u); } }

		/// <summary>
		/// Gets Command box active text color.
		/// </summary>
		public override Color WindowFrameActiveText { get { return Color.White; } }

		/// <summary>
		/// Gets Command box inactive text color.
		/// </summary>
		public override Color WindowFrameInactiveText { get { return this.UIntToColor(0xff7D7D7Du); } }

		/// <summary>
		/// Gets background color, for icons.
		/// </summary>
		public override Color DialogBack { get { return Color.White; } }

		/// <summary>
		/// Gets text, for icons.
		/// </summary>
		public override Color DialogText { get { return this.UIntToColor(0xff232323u); } }

		/// <summary>
		/// Gets text, for disabled icons.
		/// </summary>
		public override Color DialogDisabledText { get { return this.UIntToColor(0xffA4A4A4u); } }
		#endregion

		/// <summary>
		/// Converts the int color to a regular Color object.
		/// </summary>
		/// <param name="color">The color.</param>
		/// <returns>converted color, stored in 'color' parameter</returns>
		protected Color UIntToColor(uint color)
		{
			// The value is read as 0xAARRGGBB. Each byte cast keeps only the low 8 bits of the
			// shifted value. For example, 0xff757575u gives A=255 and R=G=B=117.
			byte alpha = (byte)(color >> 24);
			byte red = (byte)(color >> 16);
			byte green = (byte)(color >> 8);
			byte blue = (byte)color;
			return Color.FromArgb(alpha, red, green, blue);
		}
	}
}
