namespace CalneLia.Kernel.Gui.Dialog
{
  /** 
   * CDFileNavigatorClass
   */
  public sealed class CDFileNavigatorClass: CDCommonDialogClass 
  {
    /// <summary>
    /// Gives each request a fresh navigator, so filters and mode never carry over between uses.
    /// </summary>
    public override object NewInstance()
    {
      return new CDFileNavigator();
    }
    
  } /** End of [CDFileNavigatorClass] Class Definition */
}
