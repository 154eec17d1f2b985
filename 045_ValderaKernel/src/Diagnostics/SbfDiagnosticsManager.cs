using System;
using System.Data.SqlClient;
using Valdera.Kernel;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Util;
using Valdera.Kernel.Meta;
  using Valdera.Kernel.Diagnostics;


namespace Valdera.Kernel.Diagnostics
{
  //--------------------------------------------------------------------------
  [Serializable]
  public sealed class SbfDiagnosticsManager : UbiManagerObject
  {
    //------------------------------------------------------------------------
    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="factory">The factory.</param>
    /// <param name="mainMng">The main mng.</param>
    private SbfDiagnosticsManager(SbfDiagnosticsManager.Factory factory, UbiMainManager mainMng)
      : base (factory, mainMng)
    { }
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Gets the SBF diagnostics data object factory.
    /// </summary>
    /// <value>The SBF diagnostics data object factory.</value>
    public SbfDiagnosticsDataObject.Factory SbfDiagnosticsDataObjectFactory
    {
      get
      {
        // The factory properties read from the shared factory, so all managers built by it return
        // the same child factory objects.
        return Model().SbfDiagnosticsDataObjectFactory;
      }
    }
    //-----------------------------------------------------------------------------
    /// <summary>
    /// Gets the SBF diagnostics data group object factory.
    /// </summary>
    /// <value>The SBF diagnostics data group object factory.</value>
    public SbfDiagnosticsDataGroupObject.Factory SbfDiagnosticsDataGroupObjectFactory
    {
      get
      {
        return Model().SbfDiagnosticsDataGroupObjectFactory;
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Gets the SBF diagnostics chart object factory.
    /// </summary>
    /// <value>The SBF diagnostics chart object factory.</value>
    public SbfDiagnosticsChartObject.Factory SbfDiagnosticsChartObjectFactory
    {
      get
      {
        return Model().SbfDiagnosticsChartObjectFactory;
      }
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Gets all diagnostics charts.
    /// </summary>
    /// <returns>UbiCollection.</returns>
    public UbiCollection GetAllDiagnosticsCharts()
    {
      // The collection is read through the property defined on the factory, not built here.
      return CollectionPropertyValue(Model().ColDiagnosticsChartsProperty);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Gets all diagnostics data.
    /// </summary>
    /// <returns>UbiCollection.</returns>
    public UbiCollection GetAllDiagnosticsData()
    {
      return CollectionPropertyValue(Model().ColDiagnosticsDataProperty);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Gets all diagnostics data group.
    /// </summary>
    /// <returns>UbiList&lt;SbfDiagnosticsDataGroupObject&gt;.</returns>
    public UbiList<SbfDiagnosticsDataGroupObject> GetAllDiagnosticsDataGroup()
    {
      // The cast assumes the data group collection comes back as a typed list; if the property
      // were declared over another type, this would throw InvalidCastException.
      return (UbiList<SbfDiagnosticsDataGroupObject>)CollectionPropertyValue(Model().ColDiagnosticsDataGroupProperty);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Gets the diagnostics data group.
    /// </summary>
    /// <param name="suchThat">The such that.</param>
    /// <param name="distinctOn">The distinct on.</param>
    /// <param name="sortedBy">The sorted by.</param>
    /// <returns>UbiList&lt;SbfDiagnosticsDataGroupObject&gt;.</returns>
    public UbiList<SbfDiagnosticsDataGroupObject> GetDiagnosticsDataGroup(string suchThat, string distinctOn, string sortedBy)
    {
      // suchThat, distinctOn and sortedBy are passed through unchanged; null leaves the filter,
      // distinct key or ordering unset.
      return (UbiList<SbfDiagnosticsDataGroupObject>)GetAllInstances(Model().ColDiagnosticsDataGroupProperty, suchThat, distinctOn, sortedBy);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Gets the diagnostics data group.
    /// </summary>
    /// <param name="name">The name.</param>
    /// <returns>SbfDiagnosticsDataGroupObject.</returns>
    public SbfDiagnosticsDataGroupObject GetDiagnosticsDataGroup(string name)
    {
      // The name is quoted before it goes into the filter, so a name with quotes or operators
      // cannot change the query. UniqueElement expects at most one group per name.
      return (SbfDiagnosticsDataGroupObject)GetAllInstances(Model().ColDiagnosticsDataGroupProperty, "Name=" + UbiString.Quote(name), null, null).UniqueElement;
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Creates the diagnostic data.
    /// </summary>
    /// <returns>SbfDiagnosticsDataObject.</returns>
    public SbfDiagnosticsDataObject CreateDiagnosticData()
    {
      // Each Create method builds a new instance through its child factory; the instance is tied
      // to this manager's session.
      return (SbfDiagnosticsDataObject)CreateInstance(Model().SbfDiagnosticsDataObjectFactory);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Creates the diagnostic data group.
    /// </summary>
    /// <returns>SbfDiagnosticsDataGroupObject.</returns>
    public SbfDiagnosticsDataGroupObject CreateDiagnosticDataGroup()
    {
      return (SbfDiagnosticsDataGroupObject)CreateInstance(Model().SbfDiagnosticsDataGroupObjectFactory);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Creates the diagnostic chart to data group link.
    /// </summary>
    /// <returns>SbfDiagnosticsChartToDataGroupLinkObject.</returns>
    public SbfDiagnosticsChartToDataGroupLinkObject CreateDiagnosticChartToDataGroupLink()
    {
      return (SbfDiagnosticsChartToDataGroupLinkObject)CreateInstance(Model().SbfDiagnosticsChartToDataGroupLinkObjectFactory);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Creates the diagnostic chart.
    /// </summary>
    /// <returns>SbfDiagnosticsChartObject.</returns>
    public SbfDiagnosticsChartObject CreateDiagnosticChart()
    {
      return (SbfDiagnosticsChartObject)CreateInstance(Model().SbfDiagnosticsChartObjectFactory);
    }
    //------------------------------------------------------------------------
    /// <summary>
    /// Models this instance.
    /// </summary>
    /// <returns>The factory of this manager.</returns>
    private SbfDiagnosticsManager.Factory Model()
  {
    // The cast holds because Factory.NewInstance is the only place that builds this manager, and
    // it always passes itself as the factory.
    return (SbfDiagnosticsManager.Factory)GetFactory();
  }

    //------------------------------------------------------------------------
    [Serializable]
    public class Factory : UbiManagerObject.Factory
    {
      //------------------------------------------------------------------------
      /// <summary>
      /// Constructor for the class.
      /// </summary>
      /// <param name="world">the world instance</param>
      public Factory(UbiBaseWorld world)
        : base(world, typeof(SbfDiagnosticsManager), "DiagnosticManager")
      {
        // The four child factories are created before the collection properties below, so every
        // accessor on the manager finds them already set by the time an instance exists.
        SbfDiagnosticsDataObjectFactory = new SbfDiagnosticsDataObject.Factory(this);
        SbfDiagnosticsDataGroupObjectFactory = new SbfDiagnosticsDataGroupObject.Factory(this);
        SbfDiagnosticsChartObjectFactory = new SbfDiagnosticsChartObject.Factory(this);
        SbfDiagnosticsChartToDataGroupLinkObjectFactory = new SbfDiagnosticsChartToDataGroupLinkObject.Factory(this);

        // The last argument names the primary-key index that backs the collection; each property
        // here is paired with the index of the object type it lists.
        ColDiagnosticsDataGroupProperty = new UbiProperty(this, "DiagnosticsDataGroup", UbiCollection.DefaultDomain, "SbfDiagnosticsDataGroup.IdxPrimaryKey(*)");
        ColDiagnosticsDataProperty = new UbiProperty(this, "DiagnosticsData", UbiCollection.DefaultDomain, "SbfDiagnosticsData.IdxPrimaryKey(*)");
        ColDiagnosticsChartsProperty = new UbiProperty(this, "DiagnosticsCharts", UbiCollection.DefaultDomain, "SbfDiagnosticsChart.IdxPrimaryKey(*)");
      }
      //------------------------------------------------------------------------
      /// <summary>
      /// Creates a new manager instance.
      /// </summary>
      /// <param name="mainMng">Main Manager</param>
      /// <returns>ubibaseobject</returns>
      public override UbiBaseObject NewInstance(UbiMainManager mainMng)
      {
        // The constructor is private, so this is the only way to get a manager, which keeps the
        // factory and main manager always paired.
        return new SbfDiagnosticsManager(this, mainMng);
      }
       
      //------------------------------------------------------------------------
      /// <summary>
      /// The SBF diagnostics data object factory
      /// </summary>
      internal readonly SbfDiagnosticsDataObject.Factory SbfDiagnosticsDataObjectFactory;
      //------------------------------------------------------------------------
      /// <summary>
      /// The SBF diagnostics data group object factory
      /// </summary>
      internal readonly SbfDiagnosticsDataGroupObject.Factory SbfDiagnosticsDataGroupObjectFactory;
      //------------------------------------------------------------------------
      /// <summary>
      /// The SBF diagnostics chart object factory
      /// </summary>
      internal readonly SbfDiagnosticsChartObject.Factory SbfDiagnosticsChartObjectFactory;
      //------------------------------------------------------------------------
      /// <summary>
      /// The SBF diagnostics chart to data group link object factory
      /// </summary>
      internal readonly SbfDiagnosticsChartToDataGroupLinkObject.Factory SbfDiagnosticsChartToDataGroupLinkObjectFactory; 
      //------------------------------------------------------------------------
      /// <summary>
      /// The col diagnostics data group property
      /// </summary>
      public readonly UbiProperty ColDiagnosticsDataGroupProperty;
      //------------------------------------------------------------------------
      /// <summary>
      /// The col diagnostics data property
      /// </summary>
      public readonly UbiProperty ColDiagnosticsDataProperty; 
      //------------------------------------------------------------------------
      /// <summary>
      /// The col diagnostics charts property
      /// </summary>
      public readonly UbiProperty ColDiagnosticsChartsProperty;
    }
  }
}
