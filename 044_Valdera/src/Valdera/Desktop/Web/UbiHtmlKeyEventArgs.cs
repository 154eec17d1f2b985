namespace Valdera.Desktop.Web {
  /// <summary>
  /// A key pressed in an HTML component, by its Windows key code.
  /// </summary>
  public class UbiHtmlKeyEventArgs : System.EventArgs {
    public UbiHtmlKeyEventArgs(int keyCode) {
      KeyCode = keyCode;
    }

    public int KeyCode { get; private set; }
  }
}
