/*
 * Builds a searchable list of convention entries from XML. FillConventionsCode walks the child
 * elements of a parent node and creates one SxxConventionCode per child from its CodeIDCC and
 * TypeDeConvention attributes. Entries are appended in document order, and the lookups return the
 * first one that matches.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Valdera.Kernel.Core.Helper;

namespace AlteTra.CalculsDADSU.Cahier
{
  /// <summary>
  /// Convention de code.
  /// </summary>
  [Serializable]
  public class SxxConventionCode
  {
    #region Code (CodeIDCC)

    public String CodeIDCC
    {
      get;
    }

    internal static String GetCodeIDCCFromXml(XmlElement element)
    {
      // XmlElement.GetAttribute returns an empty string, not null, when the attribute is absent.
      return element.GetAttribute("CodeIDCC");
    }

    public String TypeDeConvention
    {
      get;
    }

    internal static String GetTypeDeConventionFromXml(XmlElement element)
    {
      return element.GetAttribute("TypeDeConvention");
    }

    #endregion

    #region Constructeurs

    internal SxxConventionCode(XmlElement element)
    {
      // With a null element, both properties stay null.
      if (element != null)
      {
        CodeIDCC = GetCodeIDCCFromXml(element);
        TypeDeConvention = GetTypeDeConventionFromXml(element);
      }
    }

    #endregion
  }

  /// <summary>
  /// Liste des SxxConventionCodes.
  /// </summary>
  [Serializable]
  public class ListeSxxConventionsCode : List<SxxConventionCode>
  {
    #region Recherches

    /// <summary>
    /// Recherche d'après CodeIDCC.
    /// </summary>
    /// <param name="code">Code.</param>
    /// <returns></returns>
    public SxxConventionCode FindConventionCodeByCodeIDCC(String code)
    {
      // List.Find returns the first match in document order, or null if none matches, so duplicate
      // codes after the first are never returned.
      return Find(delegate (SxxConventionCode item) { return item.CodeIDCC == code; });
    }

    /// <summary>
    /// Recherche d'après TypeDeConvention.
    /// </summary>
    /// <param name="code">Code.</param>
    /// <returns></returns>
    public SxxConventionCode FindConventionCodeByTypeDeConvention(String code)
    {
      return Find(delegate (SxxConventionCode item) { return item.TypeDeConvention == code; });
    }

    #endregion

    #region Ajout

    private SxxConventionCode _addConventionCode(XmlElement element)
    {
      SxxConventionCode ConventionCode = new SxxConventionCode(element);
      Add(ConventionCode);
      return ConventionCode;
    }

    #endregion

    #region Remplissage à partir du XML

    internal void FillConventionsCode(XmlElement elementParent)
    {
      foreach (XmlNode childNode in elementParent)
      {
        // Text, comment and whitespace nodes are skipped, so only elements produce entries.
        if (childNode.NodeType == XmlNodeType.Element)
        {
          XmlElement childElement = (XmlElement)childNode;
          _addConventionCode(childElement);
        }
      }
    }

    #endregion
  }
}
