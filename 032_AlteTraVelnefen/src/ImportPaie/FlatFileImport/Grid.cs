/*
 * Describes one serializable import grid: its group number, class name, label, default flag,
 * columns, and a semicolon-separated list of excluded child groups. BuildCardinalitesList must be
 * run against a DADSUBase before GroupLinkedToMultipleCardinality can be read. It walks the
 * columns that have no Property and climbs each entry's parents until it finds a group with
 * multiple cardinality. GridFactory declares the serialized properties and creates instances while
 * the grid is being read.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Meta;
using AlteTra.CalculsDADSU.Cahier;
using AlteTra.CalculsDADSU.Main;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
    public class Grid : UbiSerializableObject
    {
        private string _excludedChildGroup;
        /// <summary>
        /// A split copy of _excludedChildGroup, kept in step by its setter so IsExcludedGroup does
        /// not split again on every call.
        /// </summary>
        private string[] _excludedChildGroupArray;
        public static readonly UbiSerializableObject.Factory FACTORY = new GridFactory();

        /// <summary>
        /// Starts as true, so a grid is the default for its class unless the serialized value sets
        /// it to false.
        /// </summary>
        public bool Default { get; set; } = true;

        public Grid(object parent)
            : base(FACTORY, parent)
        {
            GridColumns = GridColumn.FACTORY.NewCollection();
        }

        public SxxGroupe GroupLinkedToMultipleCardinality { get; private set; }

        public void BuildCardinalitesList(DADSUBase dadsuBase)
        {
            // Cleared first so that a rebuild against another DADSUBase does not keep a group
            // found earlier.
            GroupLinkedToMultipleCardinality = null;
            foreach (GridColumn gridColumn in GridColumns)
            {
                // Only columns with no mapped Property are checked; a column whose entry is not
                // found is skipped.
                if (string.IsNullOrEmpty(gridColumn.Property))
                {
                    SxxBase sxxBaseCahierTechniq = gridColumn.GetSxxBase(dadsuBase);
                    if (sxxBaseCahierTechniq != null)
                    {
                        CheckParentsCardinality(sxxBaseCahierTechniq, dadsuBase);
                    }
                }
            }
        }

        private void CheckParentsCardinality(AlteTra.CalculsDADSU.Cahier.SxxBase sxxBaseCahierTechniq, DADSUBase dadsuBase)
        {
            // Climbing stops at the grid's own root group. Otherwise it stops at the first parent
            // with multiple cardinality, or keeps going up through single-cardinality parents.
            if (sxxBaseCahierTechniq.Parent.Numero != Group)
            {
                SxxCardinalite cardinalite = sxxBaseCahierTechniq.Parent.GetCardinalite(dadsuBase);
                if (cardinalite.IsMultiple())
                {
                    // The first multiple group found is taken, and a later, different one replaces
                    // it, except S40.G01.00. So columns under A and then under S40.G01.00 keep A,
                    // while the reverse order ends with A.
                    if (GroupLinkedToMultipleCardinality == null || (GroupLinkedToMultipleCardinality != sxxBaseCahierTechniq.Parent && sxxBaseCahierTechniq.Parent.Numero != "S40.G01.00"))
                    {
                        GroupLinkedToMultipleCardinality = sxxBaseCahierTechniq.Parent;
                    }
                }
                else
                {
                    CheckParentsCardinality(sxxBaseCahierTechniq.Parent, dadsuBase);
                }
            }
        }

        public string ClassName { get; set; }
        public string Label { get; set; }
        public string Group { get; set; }

        public string ExcludedChildGroup
        {
            get
            {
                return _excludedChildGroup;
            }
            set
            {
                _excludedChildGroup = value;
                // "A;;B" gives ["A","B"]. A null or empty value gives a null array, and
                // IsExcludedGroup then always returns false.
                _excludedChildGroupArray = !string.IsNullOrEmpty(value) ? value.Split(new[] { ";" }, System.StringSplitOptions.RemoveEmptyEntries) : null;
            }
        }

        public SxxGroupe GetRootGroup(DADSUBase dadsuBase)
        {
            return (SxxGroupe)dadsuBase.ListeRubriquesCahierTechnique.FindGroupeByNumero(Group);
        }

        public bool IsExcludedGroup(string group)
        {
            if (_excludedChildGroupArray != null)
            {
                foreach (string g in _excludedChildGroupArray)
                {
                    // The comparison ignores case, so "s30.g01.00" matches "S30.G01.00".
                    if (string.Compare(g, group, true) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        public bool IsEmpty()
        {
            // A grid counts as empty when it has no columns, whatever its group or class name.
            if (GridColumns.Count == 0)
            {
                return true;
            }
            return false;
        }

        public UbiCollection GridColumns { get; set; }

        public Grid Clone()
        {
            // The copy has no parent. It takes the class name, group, columns, exclusions and
            // found cardinality group, but its Label stays unset and Default starts as true.
            Grid newGrid = new Grid(null);

            newGrid.ClassName = ClassName;
            newGrid.Group = Group;
            newGrid.GridColumns.FillFrom(GridColumns);
            newGrid.ExcludedChildGroup = ExcludedChildGroup;
            newGrid.GroupLinkedToMultipleCardinality = GroupLinkedToMultipleCardinality;

            return newGrid;
        }

        public override bool Equals(object obj)
        {
            // Equality depends only on the debug text of the columns, so two grids with the same
            // columns but different groups compare equal.
            Grid otherGrid = (Grid)obj;
            return GridColumns.ToDebugString() == otherGrid.GridColumns.ToDebugString();
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        internal class GridFactory : Factory
        {
            private readonly UbiProperty _classNameProperty;
            private readonly UbiProperty _labelProperty;
            private readonly UbiProperty _groupProperty;
            private readonly UbiProperty _defaultProperty;
            private readonly UbiProperty _gridColumnsProperty;
            private readonly UbiProperty _excludedChildGroupProperty;

            /// <summary>
            /// The string names given here are the serialized property names. GridColumns is
            /// declared with ListOwnership over GridColumn.FACTORY items.
            /// </summary>
            internal GridFactory()
                : base("Grid", typeof(Grid))
            {
                _labelProperty = new UbiProperty(this, "Label", UbiString.DefaultDomain);
                _classNameProperty = new UbiProperty(this, "ClassName", UbiString.DefaultDomain);
                _groupProperty = new UbiProperty(this, "Group", UbiString.DefaultDomain);
                _defaultProperty = new UbiProperty(this, "Default", UbiBoolean.DefaultDomain);
                _gridColumnsProperty = new UbiProperty(
                    this,
                    "GridColumns",
                    UbiCollection.MakeDomain(GridColumn.FACTORY),
                    UbiProperty.Flags.ListOwnership);
                _excludedChildGroupProperty = new UbiProperty(this, "ExcludedChildGroup", UbiString.DefaultDomain);
            }

            public override UbiSerializableObject CreateObject(object parent)
            {
                return new Grid(parent);
            }
        }
    }
}
