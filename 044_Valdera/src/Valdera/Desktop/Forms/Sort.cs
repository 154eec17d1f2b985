/*
 * Comparers that order ListViewItem objects by the text of one column. The base class reads that
 * column's text from each row, handles missing or empty text itself, and flips the sign for
 * descending order. Subclasses only change how two non-empty texts are compared: case-sensitive,
 * case-insensitive, as dates, as 32-bit or 64-bit integers, or as doubles.
 */
namespace Valdera.Desktop.Forms {

    using System;
    using System.Collections;
    using System.Globalization;
    using System.Windows.Forms;

    public class UbiListViewTextSort : IComparer {

        /// <summary>
        /// Zero-based index into SubItems, where index 0 is the item's own text.
        /// </summary>
        private readonly int _column;
        private readonly bool _ascending;

        public UbiListViewTextSort(int sortColumn, bool ascending) {
            _column = sortColumn;
            _ascending = ascending;
        }

        // Compare the items in the appropriate column for sorting.
        public int Compare(object lhs, object rhs) {
            // Arguments that are not ListViewItem compare as equal.
            if (!(lhs is ListViewItem left) || !(rhs is ListViewItem right)) {
                return 0;
            }

            ListViewItem.ListViewSubItemCollection leftSub = left.SubItems;
            ListViewItem.ListViewSubItemCollection rightSub = right.SubItems;
            // A row with too few subitems for the column counts as empty text rather than
            // throwing.
            string leftText = leftSub.Count > _column ? leftSub[_column].Text : string.Empty;
            string rightText = rightSub.Count > _column ? rightSub[_column].Text : string.Empty;

            int result = 0;
            // Empty text never reaches OnCompare, so the parsing subclasses never parse an empty
            // string. An empty cell sorts before any non-empty one; for example, "" against "5"
            // gives a negative result.
            if (leftText.Length == 0 || rightText.Length == 0) {
                result = leftText.CompareTo(rightText);
            } else {
                result = OnCompare(leftText, rightText);
            }

            // Negating after OnCompare reverses every subclass alike; for example, 1 becomes -1
            // when descending.
            if (!_ascending) {
                result = -result;
            }

            return result;
        }

        /// <summary>
        /// Uses a case-sensitive, culture-aware comparison.
        /// </summary>
        protected virtual int OnCompare(string lhs, string rhs) {
            return string.Compare(lhs, rhs, false);
        }
    }

    public class UbiListViewTextCaseInsensitiveSort : UbiListViewTextSort {

        public UbiListViewTextCaseInsensitiveSort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
        }

        protected override int OnCompare(string lhs, string rhs) {
            return string.Compare(lhs, rhs, true);
        }
    }

    public class UbiListViewDateSort : UbiListViewTextSort {

        public UbiListViewDateSort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
        }

        protected override int OnCompare(string lhs, string rhs) {
            // DateTime.Parse uses the current culture and throws FormatException on text it cannot
            // read.
            return DateTime.Parse(lhs).CompareTo(DateTime.Parse(rhs));
        }
    }

    public class UbiListViewInt32Sort : UbiListViewTextSort {

        public UbiListViewInt32Sort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
        }

        protected override int OnCompare(string lhs, string rhs) {
            // NumberStyles.Number accepts a sign and group separators, so with a comma separator
            // "1,200" parses as 1200.
            return int.Parse(lhs, NumberStyles.Number) - int.Parse(rhs, NumberStyles.Number);
        }
    }

    public class UbiListViewInt64Sort : UbiListViewTextSort {

        public UbiListViewInt64Sort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
        }

        protected override int OnCompare(string lhs, string rhs) {
            return long.Parse(lhs, NumberStyles.Number).CompareTo(long.Parse(rhs, NumberStyles.Number));
        }
    }

    public class UbiListViewDoubleSort : UbiListViewTextSort {

        public UbiListViewDoubleSort(int sortColumn, bool ascending) : base(sortColumn, ascending) {
        }

        protected override int OnCompare(string lhs, string rhs) {
            // Only the sign of the difference is kept; for example, "2.5" against "10" gives -7.5,
            // which returns -1.
            double res = double.Parse(lhs) - double.Parse(rhs);
            if (res > 0) return 1;
            if (res < 0) return -1;
            return 0;
        }
    }
}
