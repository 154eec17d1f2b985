/*
 * Defines a nested tree of classes that XmlSerializer maps to and from XML, holding saved column
 * layouts. An EditorsSage root holds EditorSage entries. Each EditorSage has a name and a
 * GridsSage of GridSage entries, each identified by a class name and an attribute-list name. Each
 * GridSage holds ColumnsSage, a list of columns with a name, width and index. The list properties
 * use XmlElement rather than XmlArray, so their items appear as repeated child elements directly
 * under the parent, with no wrapping element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

// ReSharper disable once CheckNamespace
namespace CalneLia.Kernel.Core.Common
{
    [XmlRoot(ElementName = "ColumnSage")]
    public class ColumnSage
    {
        [XmlElement(ElementName = "Name")]
        public string Name                      { get; set; }
        [XmlElement(ElementName = "Width")]
        public double Width                     { get; set; }
        /// <summary>
        /// Index is stored next to Width; nothing in these classes sorts the list by it.
        /// </summary>
        [XmlElement(ElementName = "Index")]
        public int Index                        { get; set; }
    }

    [XmlRoot(ElementName = "ColumnsSage")]
    public class ColumnsSage
    {
        [XmlElement(ElementName = "ColumnSage")]
        public List<ColumnSage> ColumnSage      { get; set; }
    }

    [XmlRoot(ElementName = "GridSage")]
    public class GridSage
    {
        [XmlElement(ElementName = "ClassName")]
        public string ClassName                 { get; set; }
        [XmlElement(ElementName = "AttributeListName")]
        public string AttributeListName         { get; set; }
        [XmlElement(ElementName = "ColumnsSage")]
        public ColumnsSage ColumnsSage          { get; set; }
    }

    [XmlRoot(ElementName = "GridsSage")]
    public class GridsSage
    {
        [XmlElement(ElementName = "GridSage")]
        public List<GridSage> GridSage          { get; set; }
    }

    [XmlRoot(ElementName = "EditorSage")]
    public class EditorSage
    {
        [XmlElement(ElementName = "Name")]
        public string Name                      { get; set; }
        [XmlElement(ElementName = "GridsSage")]
        public GridsSage GridsSage              { get; set; }
    }

    [XmlRoot(ElementName = "EditorsSage")]
    public class EditorsSage
    {
        [XmlElement(ElementName = "EditorSage")]
        public List<EditorSage> EditorSage      { get; set; }
    }
}
