/*
 * Wraps assorted MiscResources images: a loader, plus checkmark and high-priority images. The
 * checkmark and high-priority images each come as a base entry and a _24 entry, exposed as a plain
 * property and one with a 24 suffix.
 */
namespace CalneLia.Resources
{
  using System.Drawing; // Bitmap

  public static class MiscIcons
  {
    public static Bitmap Loader
    {
      get
      {
        return MiscResources.loader;
      }
    }

    public static Bitmap Checkmark
    {
      get
      {
        return MiscResources.checkmark;
      }
    }

    public static Bitmap Checkmark24
    {
      get
      {
        return MiscResources.checkmark_24;
      }
    }

    public static Bitmap HighPriority
    {
      get
      {
        return MiscResources.high_priority;
      }
    }

    public static Bitmap HighPriority24
    {
      get
      {
        return MiscResources.high_priority_24;
      }
    }
  }
}
