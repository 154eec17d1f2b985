namespace Valdera.Kernel.DateTime {
  using System;
  
  
  /// <summary>
  ///   A strongly-typed resource class, for looking up localized strings, etc.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public class UbiDateTimeStringsBase {
    
    private static global::System.Resources.ResourceManager resourceMan;
    
    private static object internalSyncObject;
    
    private static global::System.Globalization.CultureInfo resourceCulture;
    
    [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
    internal UbiDateTimeStringsBase() {
    }
    
    /// <summary>
    ///   Gets the internal lock-object.
    /// </summary>
    public static object InternalSyncObject {
      get {
        if ((internalSyncObject == null)) {
          global::System.Threading.Interlocked.CompareExchange(ref internalSyncObject, new object(), null);
        }
        return internalSyncObject;
      }
    }
    
    /// <summary>
    ///   Returns the cached ResourceManager instance used by this class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Resources.ResourceManager ResourceManager {
      get {
        if (object.ReferenceEquals(resourceMan, null)) {
          global::System.Threading.Monitor.Enter(InternalSyncObject);
          try {
            if (object.ReferenceEquals(resourceMan, null)) {
              global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Valdera.Kernel.DateTime.UbiDateTimeStringsBase", typeof(UbiDateTimeStringsBase).Assembly);
              global::System.Threading.Interlocked.Exchange(ref resourceMan, temp);
            }
          } finally {
            global::System.Threading.Monitor.Exit(InternalSyncObject);
          }
        }
        return resourceMan;
      }
    }
    
    /// <summary>
    ///   Overrides the current thread's CurrentUICulture property for all
    ///   resource lookups using this strongly typed resource class.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    public static global::System.Globalization.CultureInfo Culture {
      get {
        return resourceCulture;
      }
      set {
        resourceCulture = value;
      }
    }
    
    internal static string DateEditFormat {
      get {
        return ResourceManager.GetString("DateEditFormat", resourceCulture);
      }
    }
    
    public static string DateFormat {
      get {
        return ResourceManager.GetString("DateFormat", resourceCulture);
      }
    }
    
    internal static string DateShortEditFormat {
      get {
        return ResourceManager.GetString("DateShortEditFormat", resourceCulture);
      }
    }
    
    internal static string Day {
      get {
        return ResourceManager.GetString("Day", resourceCulture);
      }
    }
    
    internal static string Days {
      get {
        return ResourceManager.GetString("Days", resourceCulture);
      }
    }
    
    internal static string InvalidDateFormat {
      get {
        return ResourceManager.GetString("InvalidDateFormat", resourceCulture);
      }
    }
    
    internal static string InvalidDateTimeFormat {
      get {
        return ResourceManager.GetString("InvalidDateTimeFormat", resourceCulture);
      }
    }
    
    internal static string Month {
      get {
        return ResourceManager.GetString("Month", resourceCulture);
      }
    }
    
    internal static string Months {
      get {
        return ResourceManager.GetString("Months", resourceCulture);
      }
    }
    
    internal static string TimestampDayAtTime {
      get {
        return ResourceManager.GetString("TimestampDayAtTime", resourceCulture);
      }
    }
    
    internal static string TimestampDayAtTimeWithoutGmt {
      get {
        return ResourceManager.GetString("TimestampDayAtTimeWithoutGmt", resourceCulture);
      }
    }
    
    internal static string TimestampEditFormat {
      get {
        return ResourceManager.GetString("TimestampEditFormat", resourceCulture);
      }
    }
    
    internal static string TimestampFormat {
      get {
        return ResourceManager.GetString("TimestampFormat", resourceCulture);
      }
    }
    
    internal static string TimestampShortEditFormat {
      get {
        return ResourceManager.GetString("TimestampShortEditFormat", resourceCulture);
      }
    }
    
    internal static string UnitHour {
      get {
        return ResourceManager.GetString("UnitHour", resourceCulture);
      }
    }
    
    internal static string UnitMillisecond {
      get {
        return ResourceManager.GetString("UnitMillisecond", resourceCulture);
      }
    }
    
    internal static string UnitMinute {
      get {
        return ResourceManager.GetString("UnitMinute", resourceCulture);
      }
    }
    
    internal static string UnitSecond {
      get {
        return ResourceManager.GetString("UnitSecond", resourceCulture);
      }
    }
    
    internal static string Week {
      get {
        return ResourceManager.GetString("Week", resourceCulture);
      }
    }
    
    internal static string Weeks {
      get {
        return ResourceManager.GetString("Weeks", resourceCulture);
      }
    }
    
    internal static string Year {
      get {
        return ResourceManager.GetString("Year", resourceCulture);
      }
    }
    
    internal static string Years {
      get {
        return ResourceManager.GetString("Years", resourceCulture);
      }
    }
  }
}
