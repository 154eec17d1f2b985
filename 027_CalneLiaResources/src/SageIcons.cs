/*
 * Returns Logo as a Bitmap and GeApp as an Icon, both taken from Resources.
 */
namespace CalneLia.Resources
{
  using System.Drawing; // Bitmap, Icon

  public static class SageIcons
  {
    public static Bitmap Logo
    {
      get
      {
        return Resources.sage;
      }
    }

    public static Icon GeApp
    {
      get
      {
        return Resources.App;
      }
    }
  }
}
