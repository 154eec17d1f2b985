namespace Valdera.Desktop.Web.Chromium {
  using CefSharp;

  /// <summary>
  /// The request handler a Chromium component gets when its caller gives none: it leaves every
  /// request to the browser.
  /// </summary>
  public class CefSharpRequestHandler : IRequestHandler {
  }
}
