/*
 * Exposes the captions for common dialog actions as read-only static properties. Each one forwards
 * straight to the matching CommonResources string, so callers never touch the resource class
 * themselves.
 */
namespace CalneLia.Resources
{
  public static class ActionLabels
  {
    public static string OK
    {
      get
      {
        return CommonResources.OK;
      }
    }

    public static string Cancel
    {
      get
      {
        return CommonResources.Cancel;
      }
    }

    public static string Close
    {
      get
      {
        return CommonResources.Close;
      }
    }

    public static string Finish
    {
      get
      {
        return CommonResources.Finish;
      }
    }

    public static string Select
    {
      get
      {
        return CommonResources.Select;
      }
    }

    public static string Save
    {
      get
      {
        return CommonResources.Save;
      }
    }
  }
}
