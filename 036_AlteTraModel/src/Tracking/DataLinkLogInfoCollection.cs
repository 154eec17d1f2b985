/*
 * Keeps data-link log entries in insertion order and finds the one that matches a payroll object
 * and property.
 */
using AlteTra.Model.Main;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Valdera.Kernel.Meta;

namespace AlteTra.Model.Tracking
{
  public class DataLinkLogInfoCollection : IEnumerable<IDataLinkLogInfo>
  {
    private List<IDataLinkLogInfo> _list = new List<IDataLinkLogInfo>();

    public void Add(IDataLinkLogInfo dataLink)
    {
      _list.Add(dataLink);
    }

    public IEnumerator<IDataLinkLogInfo> GetEnumerator()
    {
      return _list.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
      return _list.GetEnumerator();
    }

    /// <summary>
    /// Returns the earliest added entry whose IsObject accepts the pair, or null if none does. Add
    /// never checks for duplicates, so later matches are unreachable through this method.
    /// </summary>
    public IDataLinkLogInfo Lookup(IPaieTransactable paieObject, UbiProperty property)
    {
      return _list.FirstOrDefault(x => x.IsObject(paieObject, property));
    }
  }
}
