/*
 * Gives access to alert images in six kinds: negative, neutral, positive, question, caution and
 * information. Each kind comes in a 16 and a 24 variant, marked by the name suffix, and every
 * getter forwards to the AlertResources entry of the same name.
 */
namespace CalneLia.Resources
{
  using System.Drawing; // Bitmap

  /// <summary>
  /// Nothing is cached here. Each read goes straight through to AlertResources, and the caller gets
  /// whatever that member returns.
  /// </summary>
  public static class AlertIcons
  {
    /// <summary>
    /// Pairs with Negative24, and the two differ only in which resource entry they return.
    /// </summary>
    public static Bitmap Negative16
    {
      get
      {
        return AlertResources.negative_16;
      }
    }

    public static Bitmap Negative24
    {
      get
      {
        return AlertResources.negative_24;
      }
    }

    public static Bitmap Neutral16
    {
      get
      {
        return AlertResources.neutral_16;
      }
    }

    public static Bitmap Neutral24
    {
      get
      {
        return AlertResources.neutral_24;
      }
    }

    public static Bitmap Positive16
    {
      get
      {
        return AlertResources.positive_16;
      }
    }

    public static Bitmap Positive24
    {
      get
      {
        return AlertResources.positive_24;
      }
    }

    public static Bitmap Question16
    {
      get
      {
        return AlertResources.question_16;
      }
    }

    public static Bitmap Question24
    {
      get
      {
        return AlertResources.question_24;
      }
    }

    public static Bitmap Caution16
    {
      get
      {
        return AlertResources.caution_16;
      }
    }

    public static Bitmap Caution24
    {
      get
      {
        return AlertResources.caution_24;
      }
    }

    public static Bitmap Information16
    {
      get
      {
        return AlertResources.information_16;
      }
    }

    public static Bitmap Information24
    {
      get
      {
        return AlertResources.information_24;
      }
    }
  }
}
