/*
 * Turns the values typed or picked in a grid's filter controls into one DataView row-filter
 * expression and applies it to the grid's data source. FindDataView walks the grid's DataSource
 * chain on each data-source change to find the DataView, or the BindingSource, that will receive
 * the filter. RebuildFilter asks each filterable column for its value and operator, builds one
 * condition per column according to its value type, joins the conditions with AND, reports the
 * result to the grid through SetFilter and then hands it to ApplyFilter. ResetFilter clears every
 * column's value and applies an empty filter. The static helpers escape LIKE patterns, format
 * literals and build null tests.
 */
namespace CalneLia.Kernel.Core.Gui.Forms.Grid
{
    using System;
    using System.Data;
    using System.Globalization;
    using System.Text;
    using System.Windows.Forms;

    public class DataGridViewFilterManager
    {
        /// <summary>
        /// The wildcard users type in string filters; a leading and/or trailing one selects
        /// EndsWith, StartsWith or Contains, and the generated LIKE pattern uses SqlWildcard in its
        /// place.
        /// </summary>
        private const char Wildcard = '*';
        private const char SqlWildcard = '%';

        /// <summary>
        /// Operator tokens placed between the column's DataPropertyName and the value in the
        /// generated conditions.
        /// </summary>
        private const string SqlLikeOpertaor = "LIKE";
        private const string SqlEqualOperator = "=";
        private const string SqlNotEqualOperator = "<>";
        private const string SqlGreaterThanOperator = ">";
        private const string SqlLessThanOperator = "<";

        /// <summary>
        /// Only subscribes to DataSourceChanged; no view is looked up here, so ApplyFilter has a
        /// target only after the first data-source change.
        /// </summary>
        public DataGridViewFilterManager(DataGridView dataGridView)
        {
            this.DataGridView = dataGridView;

            this.DataGridView.DataSourceChanged += new EventHandler(this.DataGridView_DataSourceChanged);
        }

        /// <summary>
        /// FindDataView must find the new view or BindingSource before ResetFilter clears the
        /// column values and pushes an empty filter to it.
        /// </summary>
        private void DataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            this.FindDataView();
            this.ResetFilter();
        }

        #region Properties

        /// <summary>
        /// Null when the grid does not implement IFilterableDataGridView.
        /// </summary>
        private IFilterableDataGridView FilterableDataGridView
        {
            get
            {
                return this.DataGridView as IFilterableDataGridView;
            }
        }

        public DataGridView DataGridView
        {
            get;
            private set;
        }

        /// <summary>
        /// The view whose RowFilter is set when the chain has no BindingSource; it is also where
        /// combo filters get their distinct values.
        /// </summary>
        private DataView BoundDataView
        {
            get;
            set;
        }

        /// <summary>
        /// Set when the DataSource chain passes through a BindingSource; filters then go to it
        /// instead of to the view.
        /// </summary>
        private BindingSource BindingSource
        {
            get;
            set;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Walks the DataSource chain until it reaches a DataView. A BindingSource supplies its own
        /// DataMember and DataSource, so nested ones are followed and the last one met is kept. A
        /// DataSet resolves to the table named by the current DataMember, and a DataTable ends the
        /// walk with its DefaultView. Example: a BindingSource over a DataSet with DataMember
        /// "Orders" goes BindingSource, DataSet, Tables["Orders"], DefaultView.
        /// </summary>
        private void FindDataView()
        {
            // Cleared first so a previous BindingSource is not reused when the new chain has none.
            this.BindingSource = null;
            object source = this.DataGridView.DataSource;
            string dataMember = this.DataGridView.DataMember;
            while (!(source is System.Data.DataView))
            {
                // A null source (no DataSource, or a DataSet without the named table) returns
                // early and leaves BoundDataView at its previous value.
                if (source == null)
                {
                    return;
                }

                if (source is BindingSource)
                {
                    this.BindingSource = (BindingSource)source;
                    dataMember = ((BindingSource)source).DataMember;
                    source = ((BindingSource)source).DataSource;
                }
                else if (source is DataSet)
                {
                    source = ((DataSet)source).Tables[dataMember];
                    // The member name has been used to pick the table; the next step works on the
                    // DataTable itself.
                    dataMember = string.Empty;
                }
                else if (source is DataTable)
                {
                    source = ((DataTable)source).DefaultView;
                    // Leaves the loop directly because the DefaultView is already a DataView.
                    break;
                }
                else
                {
                    throw new Exception(
                        "DataGridViewFilterManager can only work with bound DataGridView." +
                        "The DataSource must be a DataSet, a DataTable, a DataView or a BindingSource which is bound to a DataSet, a DataTable or a DataView ");
                }
            }

            this.BoundDataView = (DataView)source;
        }

        /// <summary>
        /// Rebuilds the whole expression from scratch on each call; each column adds zero or one
        /// condition. Example: a string column Name holding "ab*" and an int column Qty holding 5
        /// with Equal give "Name LIKE 'ab%' AND Qty = 5". When no column has a value the result is
        /// empty, which clears the filter.
        /// </summary>
        internal void RebuildFilter()
        {
            var filterBuilder = new StringBuilder();
            bool firstIteration = true;

            foreach (DataGridViewColumn column in this.DataGridView.Columns)
            {
                string filter = this.BuildFilterForColumn(column);

                if (!string.IsNullOrEmpty(filter))
                {
                    // firstIteration stays true until a column actually adds a condition, so
                    // skipped columns never leave a leading AND.
                    if (!firstIteration)
                    {
                        filterBuilder.Append(" AND ");
                    }

                    filterBuilder.Append(filter);

                    firstIteration = false;
                }
            }

            var finalFilter = filterBuilder.ToString();

            // The grid is told the expression before the expression is applied to the data.
            this.FilterableDataGridView.SetFilter(finalFilter);

            this.ApplyFilter(finalFilter);
        }

        /// <summary>
        /// Resets only the columns that are both IFilterableDataGridViewColumn and Filterable, then
        /// applies an empty expression, which removes any row filter.
        /// </summary>
        internal void ResetFilter()
        {
            foreach (var obj in this.DataGridView.Columns)
            {
                var col = obj as DataGridViewColumn;

                var ifc = col as IFilterableDataGridViewColumn;

                if (ifc != null && ifc.Filterable)
                {
                    ifc.ResetFilterValue();
                }
            }

            string finalFilter = string.Empty;

            this.FilterableDataGridView.SetFilter(finalFilter);

            this.ApplyFilter(finalFilter);
        }

        /// <summary>
        /// Sends the expression to the BindingSource when the chain had one, and otherwise to the
        /// bound view's RowFilter. Each target is written only when its current text differs, so a
        /// rebuild that yields the same text causes no re-filtering. Any exception, such as one for
        /// an expression the DataView cannot parse, is caught and written to the console.
        /// </summary>
        internal void ApplyFilter(string filter)
        {
            try
            {
                if (this.BindingSource != null)
                {
                    if (this.BindingSource.Filter != filter)
                    {
                        this.BindingSource.Filter = filter;
                    }
                }
                else if (this.BoundDataView.RowFilter != filter)
                {
                    this.BoundDataView.RowFilter = filter;
                }
            }
            catch
            {
                Console.WriteLine("Invalid filter: " + filter);
            }
        }

        /// <summary>
        /// Chooses a builder by the column's ValueType. Only string, int and bool columns can
        /// filter; any other type, and any column that is not filterable, gives an empty string,
        /// meaning no condition.
        /// </summary>
        private string BuildFilterForColumn(DataGridViewColumn column)
        {
            var ifColumn = column as IFilterableDataGridViewColumn;
            if (ifColumn != null &&
                ifColumn.Filterable)
            {
                var val = ifColumn.GetFilterValue();
                if (column.ValueType == typeof(string))
                {
                    return this.BuildFilterForColumnWithStringValue(column, val, ifColumn.FilterOperator);
                }
                else if (column.ValueType == typeof(int))
                {
                    return this.BuildFilterForColumnWithIntegerValue(column, val, ifColumn.FilterOperator);
                }
                else if (column.ValueType == typeof(bool))
                {
                    return this.BuildFilterForColumnWithBooleanValue(column, val, ifColumn.FilterOperator);
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// A null value means nothing entered, DBNull means filter for empty values, and an empty
        /// text or a lone "*" (the value of the combo's all-values row) means no condition.
        /// </summary>
        private string BuildFilterForColumnWithStringValue(
            DataGridViewColumn column,
            object val,
            DataGridViewFilterOperator defaultFilterOperator)
        {
            if (val == null)
                return string.Empty;

            if (val == DBNull.Value)
                return DataGridViewFilterManager.GetNullCondition(column.DataPropertyName);

            string s = val as string;
            if (s == string.Empty || s == "*")
                return string.Empty;

            DataGridViewFilterOperator filterOperator;

            // The position of "*" chooses the operator only when the column allows all three
            // pattern operators. Examples: "*ab*" gives Contains with "ab", "*ab" gives EndsWith,
            // "ab*" gives StartsWith and "ab" gives Contains. Trim removes every leading or
            // trailing "*", so "**ab" also becomes "ab".
            if (defaultFilterOperator == (DataGridViewFilterOperator.StartsWith | DataGridViewFilterOperator.EndsWith | DataGridViewFilterOperator.Contains))
            {
                if (s.StartsWith(Wildcard.ToString()))
                {
                    if (s.EndsWith(Wildcard.ToString()))
                    {
                        filterOperator = DataGridViewFilterOperator.Contains;

                        // strip wildcard characters
                        s = s.Trim(new char[] { Wildcard });
                    }
                    else
                    {
                        filterOperator = DataGridViewFilterOperator.EndsWith;

                        // strip wildcard character
                        s = s.TrimStart(new char[] { Wildcard });
                    }
                }
                else if (s.EndsWith(Wildcard.ToString()))
                {
                    filterOperator = DataGridViewFilterOperator.StartsWith;

                    // strip wildcard character
                    s = s.TrimEnd(new char[] { Wildcard });
                }
                else
                {
                    filterOperator = DataGridViewFilterOperator.Contains;
                }
            }
            else
            {
                // Any other operator is used as given, and any "*" left in the text is matched
                // literally.
                filterOperator = defaultFilterOperator;
            }

            // The text is kept in two forms. literal only doubles single quotes and is used for =
            // and <>, while StringEscape also brackets the LIKE wildcards. Example: "a*b*" becomes
            // StartsWith with "a*b" and yields "Name LIKE 'a[*]b%'".
            string literal = s.Replace("'", "''");
            s = StringEscape(s);

            switch (filterOperator)
            {
                case DataGridViewFilterOperator.Contains:
                    return string.Format("{0} {1} '{2}{3}{4}'", column.DataPropertyName, SqlLikeOpertaor, SqlWildcard, s, SqlWildcard);

                case DataGridViewFilterOperator.StartsWith:
                    return string.Format("{0} {1} '{2}{3}'", column.DataPropertyName, SqlLikeOpertaor, s, SqlWildcard);

                case DataGridViewFilterOperator.EndsWith:
                    return string.Format("{0} {1} '{2}{3}'", column.DataPropertyName, SqlLikeOpertaor, SqlWildcard, s);

                case DataGridViewFilterOperator.Equal:
                    return column.DataPropertyName + " " + SqlEqualOperator + " '" + literal + "'";

                case DataGridViewFilterOperator.NotEqual:
                    return column.DataPropertyName + " " + "<>" + " '" + literal + "'";

                case DataGridViewFilterOperator.IsNull:
                    return DataGridViewFilterManager.GetNullCondition(column.DataPropertyName);

                case DataGridViewFilterOperator.NotNull:
                    return DataGridViewFilterManager.GetNotNullCondition(column.DataPropertyName);

                // Operators that have no meaning for text, such as GreaterThan, throw.
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The value is parsed from its string form, so TextBox text "12" and a boxed 12 both work.
        /// Text that does not parse gives no condition, and so does int.MinValue, the value of the
        /// combo's all-values row. Example: Qty with 12 and GreaterThan gives "Qty &gt; 12".
        /// </summary>
        private string BuildFilterForColumnWithIntegerValue(
            DataGridViewColumn column,
            object val,
            DataGridViewFilterOperator filterOperator)
        {
            if (val == null)
                return string.Empty;

            if (val == DBNull.Value)
                return DataGridViewFilterManager.GetNullCondition(column.DataPropertyName);

            int i;

            if (!int.TryParse(val.ToString(), out i))
                return string.Empty;

            if (i == int.MinValue)
                return string.Empty;

            switch (filterOperator)
            {
                case DataGridViewFilterOperator.Equal:
                    return string.Format("{0} {1} {2}", column.DataPropertyName, SqlEqualOperator, i);

                case DataGridViewFilterOperator.NotEqual:
                    return string.Format("{0} {1} {2}", column.DataPropertyName, SqlNotEqualOperator, i);

                case DataGridViewFilterOperator.GreaterThan:
                    return string.Format("{0} {1} {2}", column.DataPropertyName, SqlGreaterThanOperator, i);

                case DataGridViewFilterOperator.LessThan:
                    return string.Format("{0} {1} {2}", column.DataPropertyName, SqlLessThanOperator, i);

                case DataGridViewFilterOperator.IsNull:
                    return DataGridViewFilterManager.GetNullCondition(column.DataPropertyName);

                case DataGridViewFilterOperator.NotNull:
                    return DataGridViewFilterManager.GetNotNullCondition(column.DataPropertyName);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// The value is cast to bool, which is what a CheckBox filter control gives. It is written
        /// as True or False, for example "Active = True", so an unchecked box filters for false
        /// rows rather than clearing the filter.
        /// </summary>
        private string BuildFilterForColumnWithBooleanValue(
            DataGridViewColumn column,
            object val,
            DataGridViewFilterOperator filterOperator)
        {
            if (val == null)
                return string.Empty;

            if (val == DBNull.Value)
                return DataGridViewFilterManager.GetNullCondition(column.DataPropertyName);

            bool b = (bool)val;

            switch (filterOperator)
            {
                case DataGridViewFilterOperator.Equal:
                    return string.Format("{0} {1} {2}", column.DataPropertyName, SqlEqualOperator, b);

                case DataGridViewFilterOperator.NotEqual:
                    return string.Format("{0} {1} {2}", column.DataPropertyName, SqlNotEqualOperator, b);

                case DataGridViewFilterOperator.IsNull:
                    return DataGridViewFilterManager.GetNullCondition(column.DataPropertyName);

                case DataGridViewFilterOperator.NotNull:
                    return DataGridViewFilterManager.GetNotNullCondition(column.DataPropertyName);

                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// DataView.ToTable with distinct set copies only the rows the view currently shows, so the
        /// list reflects the filter already applied by the other columns.
        /// </summary>
        public DataTable GetDistinctValuesForProperty(string propertyName, Type valueType)
        {
            DataTable table = this.BoundDataView.ToTable(true, new string[] { propertyName });

            // Tent de trier par colonne avant de lister les valeurs disctinct
            // trouvées dans la DataTable.
            table.DefaultView.Sort = propertyName;

            return table;
        }

        /// <summary>
        /// Escapes a minimal set of characters (*, %, ', [, ]) by replacing them with their safe
        /// counterparts recognized by SQL Server LIKE and =
        /// </summary>
        /// <param name="s">string to be sql LIKE and = escaped</param>
        /// <returns>SQL Server safe LIKE and = search string argument</returns>
        public static string StringEscape(string s)
        {
            if (string.IsNullOrEmpty(s))
            {
                return string.Empty;
            }

            var chars = s.ToCharArray();
            var sb = new StringBuilder(s.Length * 2);

            // Each character is copied once: bracket and wildcard characters are wrapped in
            // brackets and single quotes are doubled. Example: "50%'s [x]" becomes "50[%]''s
            // [[]x[]]".
            foreach (var c in chars)
            {
                switch (c)
                {
                    case '%':
                    case Wildcard:
                    case '[':
                    case ']':
                        sb.Append("[" + c.ToString() + "]");
                        break;
                    case '\'':
                        sb.Append("''");
                        break;
                    default:
                        sb.Append(c);
                        break;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Renders a value as an expression literal for the target type. Strings are wrapped in
        /// quotes, bool becomes 1 or 0, DateTime is quoted as year-month-day, and other types use
        /// invariant formatting, so 3.5 is "3.5" under any culture. A value that Convert.ChangeType
        /// cannot convert gives an empty string.
        /// </summary>
        public static string FormatValue(object value, Type targetType)
        {
            if (targetType == typeof(string))
            {
                return "'" + value.ToString() + "'";
            }
            else
            {
                try
                {
                    value = Convert.ChangeType(value, targetType);
                }
                catch
                {
                    return "";
                }

                if (targetType == typeof(bool))
                {
                    return ((bool)value) ? "1" : "0";
                }
                else if (targetType == typeof(DateTime))
                {
                    return "'" + ((DateTime)value).ToString("yyyy'-'MM'-'dd") + "'";
                }
                else
                {
                    return ((IFormattable)value).ToString(null, NumberFormatInfo.InvariantInfo);
                }
            }
        }

        /// <summary>
        /// Converting to string first lets one test serve any column type: ISNULL replaces a null
        /// with the sentinel text, so null rows compare equal to it.
        /// </summary>
        public static string GetNullCondition(string dataColumnName)
        {
            return "ISNULL(CONVERT(" + dataColumnName + ",'System.String'),'NULLVALUE') = 'NULLVALUE'";
        }

        /// <summary>
        /// The same test negated: rows with a non-null value pass.
        /// </summary>
        public static string GetNotNullCondition(string dataColumnName)
        {
            return "ISNULL(CONVERT(" + dataColumnName + ",'System.String'),'NULLVALUE') <> 'NULLVALUE'";
        }
        #endregion
    }
}
