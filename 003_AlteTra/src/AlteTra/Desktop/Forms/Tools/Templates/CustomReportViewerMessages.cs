using Microsoft.Reporting.WinForms;

namespace AlteTra.Desktop.Forms.Tools.Templates
{
  /// <summary>
  /// libéllés pour le reportViewer
  /// </summary>
  public class CustomReportViewerMessages : IReportViewerMessages
  {
    #region Implementation of IReportViewerMessages

    /// <summary>
    /// Text for the Back button ToolTip.
    /// </summary>
    public string BackButtonToolTip { get { return "?BackButtonToolTip"; } }
    /// <summary>
    /// Text for the Back menu item.
    /// </summary>
    public string BackMenuItemText { get { return "?BackMenuItemText"; } }
    /// <summary>
    /// Text for the Change Credentials control.
    /// </summary>
    public string ChangeCredentialsText { get { return "?ChangeCredentialsText"; } }
    /// <summary>
    /// Text for the current page textbox's ToolTip.
    /// </summary>
    public string CurrentPageTextBoxToolTip { get { return "Page en cours"; } }
    /// <summary>
    /// Text for the document map button ToolTip.
    /// </summary>
    public string DocumentMapButtonToolTip { get { return "?DocumentMapButtonToolTip"; } }
    /// <summary>
    /// Text for the document map menu item.
    /// </summary>
    public string DocumentMapMenuItemText { get { return "?DocumentMapMenuItemText"; } }
    /// <summary>
    /// Text for the export button ToolTip.
    /// </summary>
    public string ExportButtonToolTip { get { return "Enregistrer"; } }
    /// <summary>
    /// Text for the export menu item.
    /// </summary>
    public string ExportMenuItemText { get { return "Export"; } }
    /// <summary>
    /// Text for false.
    /// </summary>
    public string FalseValueText { get { return "?FalseValueText"; } }
    /// <summary>
    /// Text for the find button.
    /// </summary>
    public string FindButtonText { get { return "Rechercher"; } }
    /// <summary>
    /// Text for the find button's tooltip.
    /// </summary>
    public string FindButtonToolTip { get { return "Rechercher"; } }
    /// <summary>
    /// Text for the next button.
    /// </summary>
    public string FindNextButtonText { get { return "Suivant"; } }
    /// <summary>
    /// Text for the next button's tooltip.
    /// </summary>
    public string FindNextButtonToolTip { get { return "Texte suivant"; } }
    /// <summary>
    /// Text for the first page button ToolTip.
    /// </summary>
    public string FirstPageButtonToolTip { get { return "Première page"; } }
    /// <summary>
    /// Text for the last page button ToolTip.
    /// </summary>
    public string LastPageButtonToolTip { get { return "Dernière page"; } }
    /// <summary>
    /// Text for the next page button ToolTip.
    /// </summary>
    public string NextPageButtonToolTip { get { return "Page suivante"; } }
    /// <summary>
    /// Text to indicate a search found no more matches.
    /// </summary>
    public string NoMoreMatches { get { return "Recherche terminée"; } }
    /// <summary>
    /// Text for the null checkbox.
    /// </summary>
    public string NullCheckBoxText { get { return "?NullCheckBoxText"; } }
    /// <summary>
    /// Text for the null checkbox's tooltip.
    /// </summary>
    public string NullCheckBoxToolTip { get { return "?NullCheckBoxToolTip"; } }
    /// <summary>
    /// Text for the null value (in parameters).
    /// </summary>
    public string NullValueText { get { return "?NullValueText"; } }
    /// <summary>
    /// Text for 'Page (current) of (total)'.
    /// </summary>
    public string PageOf { get { return "/"; } }
    /// <summary>
    /// Text for the page setup button ToolTip.
    /// </summary>
    public string PageSetupButtonToolTip { get { return "Mise en page"; } }
    /// <summary>
    /// Text for the page setup menu item.
    /// </summary>
    public string PageSetupMenuItemText { get { return "Mise en page"; } }
    /// <summary>
    /// Text for the parameters button ToolTip.
    /// </summary>
    public string ParameterAreaButtonToolTip { get { return "?ParameterAreaButtonToolTip"; } }
    /// <summary>
    /// Text for the password button ToolTip.
    /// </summary>
    public string PasswordPrompt { get { return "?PasswordPrompt"; } }
    /// <summary>
    /// Text for the previous page button ToolTip.
    /// </summary>
    public string PreviousPageButtonToolTip { get { return "Page précédente"; } }
    /// <summary>
    /// Text for the print button ToolTip.
    /// </summary>
    public string PrintButtonToolTip { get { return "Imprimer"; } }
    /// <summary>
    /// Text for the print layout button ToolTip.
    /// </summary>
    public string PrintLayoutButtonToolTip { get { return "Aperçu"; } }
    /// <summary>
    /// Text for the print layout menu item.
    /// </summary>
    public string PrintLayoutMenuItemText { get { return "Aperçu impression"; } }
    /// <summary>
    /// Text for the print menu item.
    /// </summary>
    public string PrintMenuItemText { get { return "Imprimer"; } }
    /// <summary>
    /// Text for the wait control displayed during report processing.
    /// </summary>
    public string ProgressText { get { return "Edition en cours ..."; } }
    /// <summary>
    /// Text for the refresh button ToolTip.
    /// </summary>
    public string RefreshButtonToolTip { get { return "Actualiser"; } }
    /// <summary>
    /// Text for the refresh menu item.
    /// </summary>
    public string RefreshMenuItemText { get { return "Actualiser"; } }
    /// <summary>
    /// Text for the search text box's ToolTip.
    /// </summary>
    public string SearchTextBoxToolTip { get { return "Texte à rechercher"; } }
    /// <summary>
    /// Text for the select a value (for null value).
    /// </summary>
    public string SelectAValue { get { return "?SelectAValue"; } }
    /// <summary>
    /// Text for the select all (for null values list).
    /// </summary>
    public string SelectAll { get { return "?SelectAll"; } }
    /// <summary>
    /// Text for the stop button ToolTip.
    /// </summary>
    public string StopButtonToolTip { get { return "Arrêter"; } }
    /// <summary>
    /// Text for the stop menu item.
    /// </summary>
    public string StopMenuItemText { get { return "Arrêter"; } }
    /// <summary>
    /// Text indicating no matches were found.
    /// </summary>
    public string TextNotFound { get { return "Texte non trouvé"; } }
    /// <summary>
    /// Text for the total pages ToolTip.
    /// </summary>
    public string TotalPagesToolTip { get { return "Nombre de pages"; } }
    /// <summary>
    /// Text for true.
    /// </summary>
    public string TrueValueText { get { return "?TrueValueText"; } }
    /// <summary>
    /// Text for the username text box's prompt.
    /// </summary>
    public string UserNamePrompt { get { return "?UserNamePrompt"; } }
    /// <summary>
    /// Text for the view report button.
    /// </summary>
    public string ViewReportButtonText { get { return "?ViewReportButtonText"; } }
    /// <summary>
    /// Text for the view report button's ToolTip.
    /// </summary>
    public string ViewReportButtonToolTip { get { return "?ViewReportButtonToolTip"; } }
    /// <summary>
    /// Text for the zoom control ToolTip.
    /// </summary>
    public string ZoomControlToolTip { get { return "Zoomer"; } }
    /// <summary>
    /// Text for the zoom menu item.
    /// </summary>
    public string ZoomMenuItemText { get { return "Zoomer"; } }
    /// <summary>
    /// Text for the zoom percent control's zoom to page width setting.
    /// </summary>
    public string ZoomToPageWidth { get { return "Pleine largeur"; } }
    /// <summary>
    /// Text for the zoom percent control's zoom to whole page setting.
    /// </summary>
    public string ZoomToWholePage { get { return "Page entière"; } }

    #endregion


  }
}
