/*
 * Captures the column layout of a set of Janus GridEX grids (position, width, visibility and
 * grouping) and converts it to and from XML. The internal GrillesLayout constructor walks each
 * grid's root-table columns. It builds one GridLayout per grid, holding one ColumnGridLayout per
 * column, and keeps in GrillesLayoutSerialisee only the grids that yielded at least one column.
 * Serialize and Deserialize then move that list through a MemoryStream with XmlSerializer. For
 * that reason the two layout classes expose public members and a public parameterless constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Janus.Windows.GridEX;

namespace AlteTra.Desktop.Forms.Tools.Helpers
{
    /// <summary>
    /// One column's saved state. Groupe holds the column's group index, or -1 when the column is
    /// not grouped; in that case the other group fields keep their default values.
    /// </summary>
    [Serializable]
    public class ColumnGridLayout
    {
        private int _position;
        private int _largeur;
        private bool _visible;
        private int _groupe;
        private string _groupeCaption;
        private string _groupFormatString;
        private SortOrder _groupSortOrder;
        private GroupInterval _groupInterval;
        private string _id;

        public int Position
        {
            get { return _position; }
            set { _position = value; }
        }

        public int Largeur
        {
            get { return _largeur; }
            set { _largeur = value; }
        }

        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; }
        }

        public int Groupe
        {
            get { return _groupe; }
            set { _groupe = value; }
        }

        public string GroupeCaption
        {
            get { return _groupeCaption; }
            set { _groupeCaption = value; }
        }

        public string GroupFormatString
        {
            get { return _groupFormatString; }
            set { _groupFormatString = value; }
        }

        public SortOrder GroupSortOrder
        {
            get { return _groupSortOrder; }
            set { _groupSortOrder = value; }
        }

        public GroupInterval GroupInterval
        {
            get { return _groupInterval; }
            set { _groupInterval = value; }
        }

        public string Id
        {
            get { return _id; }
            set { _id = value; }
        }
    }

    [Serializable]
    public class GridLayout
    {
        /// <summary>
        /// Public field so that XmlSerializer writes it. It is null after the parameterless
        /// constructor until deserialization fills it.
        /// </summary>
        public List<ColumnGridLayout> ColumnsGridLayout;
        private string _gridName;

        public string GridName
        {
            get { return _gridName; }
            set { _gridName = value; }
        }

        /// <summary>
        /// XmlSerializer creates instances through a public parameterless constructor, so this one
        /// is needed even though it sets nothing.
        /// </summary>
        public GridLayout()
        { }

        public GridLayout(string gridName)
        {
            ColumnsGridLayout = new List<ColumnGridLayout>();
            GridName = gridName;
        }
    }

    [Serializable]
    public class GrillesLayout
    {
        public List<GridLayout> GrillesLayoutSerialisee;
        /// <summary>
        /// Counts grids across the loop, starting at 0. It also advances for grids that are later
        /// dropped, so each saved name keeps its grid's index in the array.
        /// </summary>
        private int indexGrid;

        /// <summary>
        /// charge une structure en mémoire de l'ensemble des layouts de grilles
        /// </summary>
        /// <param name="formName">le nom complet de la form</param>
        private void _chargeListeGrillesSerialisees(string formName, PaieGrille[] grilles)
        {
            if (grilles != null)
            {
                GrillesLayoutSerialisee = new List<GridLayout>();
                foreach (PaieGrille paieGrille in grilles)
                {
                    // For a form "F" with three grids, the names are F_0, F_1 and F_2. If F_1 has
                    // no kept column, the list holds only F_0 and F_2.
                    var gdLayout = new GridLayout(formName + @"_" + indexGrid.ToString());
                    indexGrid++;
                    foreach (GridEXColumn gridEXColumn in paieGrille.RootTable.Columns)
                    {
                        // A check-box column at position 0 that is recognised as the row selector
                        // is left out of the saved layout.
                        if (gridEXColumn.Position == 0 && gridEXColumn.ColumnType == ColumnType.CheckBox && PaieGrille.IsSelectorColumn(gridEXColumn))
                            continue;
                        var colLayout = new ColumnGridLayout
                        {
                            Visible = gridEXColumn.Visible,
                            Position = gridEXColumn.Position,
                            Largeur = gridEXColumn.Width,
                            Id = gridEXColumn.Key
                        };
                        if (gridEXColumn.IsGrouped)
                        {
                            colLayout.Groupe = gridEXColumn.Group.Index;
                            colLayout.GroupeCaption = gridEXColumn.Group.HeaderCaption;
                            colLayout.GroupFormatString = gridEXColumn.Group.GroupFormatString;
                            colLayout.GroupSortOrder = gridEXColumn.Group.SortOrder;
                            colLayout.GroupInterval = gridEXColumn.Group.GroupInterval;
                        }
                        else
                            colLayout.Groupe = -1;
                        gdLayout.ColumnsGridLayout.Add(colLayout);
                    }
                    // A grid whose only column was the skipped selector, or which has no columns,
                    // is not saved.
                    if (gdLayout.ColumnsGridLayout.Count > 0)
                        GrillesLayoutSerialisee.Add(gdLayout);
                }
            }
        }

        /// <summary>
        /// Writes the list as XML starting at the stream's current position. Nothing is written
        /// when the list is null.
        /// </summary>
        public void Serialize(MemoryStream ms)
        {
            if (GrillesLayoutSerialisee != null)
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(ms))
                {
                    var xmlSerializer = new XmlSerializer(GrillesLayoutSerialisee.GetType());
                    xmlSerializer.Serialize(xmlWriter, GrillesLayoutSerialisee);
                }
            }
        }

        /// <summary>
        /// Reads from the current position, so after Serialize on the same stream the position must
        /// be moved back first. The serializer type comes from the current list, which the
        /// constructor always creates, and the deserialized list replaces it.
        /// </summary>
        public void Deserialize(MemoryStream ms)
        {
            using (XmlReader xmlReader = XmlReader.Create(ms))
            {
                var xmlSerializer = new XmlSerializer(GrillesLayoutSerialisee.GetType());
                GrillesLayoutSerialisee = (List<GridLayout>)xmlSerializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        /// Either branch leaves GrillesLayoutSerialisee non-null: an empty list when there are no
        /// grids, otherwise the list built from them.
        /// </summary>
        internal GrillesLayout(string formName, PaieGrille[] grilles)
        {
            if (grilles != null)
                _chargeListeGrillesSerialisees(formName, grilles);
            else
                GrillesLayoutSerialisee = new List<GridLayout>();
        }
    }
}
