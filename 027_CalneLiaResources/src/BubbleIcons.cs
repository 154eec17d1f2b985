/*
 * Collects the bubble images, one stay-compliant entry and four with the sfa_ prefix, and returns
 * each from the shared Resources class, where SageIcons also reads its images.
 */
namespace CalneLia.Resources
{
  using System.Drawing; // Bitmap

  public static class BubbleIcons
  {
    public static Bitmap StayCompliant
    {
      get
      {
        return Resources.stay_compliant;
      }
    }

    public static Bitmap Activated
    {
      get
      {
        return Resources.sfa_activated;
      }
    }

    public static Bitmap Contact
    {
      get
      {
        return Resources.sfa_contact;
      }
    }

    public static Bitmap Info
    {
      get
      {
        return Resources.sfa_info;
      }
    }

    public static Bitmap Maintenance
    {
      get
      {
        return Resources.sfa_maintenance;
      }
    }
  }
}
