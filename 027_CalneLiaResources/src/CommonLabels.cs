/*
 * Forwards the Yes and No captions to CommonResources, the same source that ActionLabels reads.
 */
namespace CalneLia.Resources
{
  public static class CommonLabels
  {
    public static string Yes
    {
      get
      {
        return CommonResources.Yes;
      }
    }

    public static string No
    {
      get
      {
        return CommonResources.No;
      }
    }
  }
}
