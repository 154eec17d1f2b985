/*
 * Exposes one grid row, stored as a dictionary from column key to cell object, to data binding
 * through ICustomTypeDescriptor and IDataErrorInfo. GetProperties builds one descriptor per
 * dictionary entry. A RubriqueDonnee gets a date, numeric or text descriptor according to its
 * Nature, and any other value gets a read-only text descriptor. Each descriptor looks its cell up
 * again in the wrapper's dictionary, by key, every time GetValue runs. The displayed value
 * therefore follows the dictionary's current contents rather than the object captured when the
 * descriptor was built. The string indexer supplies per-column error text taken from
 * RubriqueBase.Erreur.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using AlteTra.CalculsDADSU.Donnees;
using AlteTra.CalculsDADSU.Main;
using Valdera.Kernel.Core;

namespace AlteTra.Desktop.Forms.DADSU.Pages
{
    /// <summary>
    /// Wrapper GridEX d'une ligne de rubriques
    /// </summary>
    public class GridRowWrapper : ICustomTypeDescriptor, IDataErrorInfo
    {
        /// <summary>
        /// Cells of the row keyed by column name. The caller's dictionary is kept by reference, so
        /// entries it changes later are what the descriptors read.
        /// </summary>
        private readonly IDictionary<string, object> _dataDictionary;
		
        public GridRowWrapper(IDictionary<string, object> dictionary)
        {
            _dataDictionary = dictionary;
        }

        public AttributeCollection GetAttributes()
        {
            return new AttributeCollection(null);
        }

        public string GetClassName()
        {
            return null;
        }

        public string GetComponentName()
        {
            return null;
        }

        public TypeConverter GetConverter()
        {
            return null;
        }

        public EventDescriptor GetDefaultEvent()
        {
            return null;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            return null;
        }

        public object GetEditor(Type editorBaseType)
        {
            return null;
        }

        public EventDescriptorCollection GetEvents()
        {
            return new EventDescriptorCollection(null);
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return new EventDescriptorCollection(null);
        }

        public PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        /// <summary>
        /// The attributes filter is ignored. The array is sized to Count and filled in enumeration
        /// order, so columns appear in the dictionary's order. For example, entries A (a string)
        /// and B (a RubriqueDonnee of nature Date) give a read-only text descriptor for A, then a
        /// date descriptor for B.
        /// </summary>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptor[] newProps = new PropertyDescriptor[_dataDictionary.Count];
            int i = 0;
            foreach (KeyValuePair<string, object> prop in _dataDictionary)
            {
                // Only RubriqueDonnee values get typed, editable-looking descriptors; anything
                // else, null included, goes to the read-only branch below.
                if (prop.Value is RubriqueDonnee)
                {
                    switch (((RubriqueDonnee)prop.Value).Nature)
                    {
                        case TypeNature.Date:
                            newProps[i] = new DateTimePropertyDescriptor(prop.Key, prop.Value);
                            break;
                        case TypeNature.Numerique:
                            newProps[i] = new FloatPropertyDescriptor(prop.Key, prop.Value);
                            break;
                        // Every nature other than Date and Numerique is shown as plain text.
                        default:
                            newProps[i] = new StringPropertyDescriptor(prop.Key, prop.Value);
                            break;
                    }
                } else
                {
                    newProps[i] = new StringPrimaryPropertyDescriptor(prop.Key, prop.Value);
                }
                ++i;
            }
            return new PropertyDescriptorCollection(newProps);
        }

        /// <summary>
        /// Every descriptor reads its value from this wrapper, so the wrapper is the owner for all
        /// of them.
        /// </summary>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// There is no row-level error; errors are reported column by column through the indexer
        /// below.
        /// </summary>
        public string Error => "";

        /// <summary>
        /// Returns null when the key is absent or when the cell is not a RubriqueDonnee, so callers
        /// must check before using the result.
        /// </summary>
        public RubriqueDonnee GetRubriqueDonnee(string keyColumn)
        {
            if (_dataDictionary.ContainsKey(keyColumn) && _dataDictionary[keyColumn] is RubriqueDonnee)
                return (RubriqueDonnee)_dataDictionary[keyColumn];
            return null;
        }

        /// <summary>
        /// Per-column error for IDataErrorInfo. When the cell is a RubriqueBase with an Erreur set,
        /// its MessageErreur is returned. A missing key, a cell of another type, or a RubriqueBase
        /// without an Erreur all give the empty string, which the grid treats as "no error".
        /// </summary>
        public string this[string columnName]
        {
            get
            {
                if(_dataDictionary.ContainsKey(columnName))
                {
                    if(_dataDictionary[columnName] is RubriqueBase)
                    {
                        RubriqueBase rb = (RubriqueBase)_dataDictionary[columnName];
                        if(rb.Erreur!=null)
                        return rb.Erreur.MessageErreur;
                    } else
                    {
                        return "";
                    }
                }
                return "";
            }
        }

        /// <summary>
        /// Base descriptor holding the column key and the cell object seen at construction.
        /// Resetting and serialization are disabled, and GetValue unwraps the cell found under the
        /// key at read time.
        /// </summary>
        private class CommonPropertyDescriptor : PropertyDescriptor
        {
            protected readonly string _Name;
            protected readonly object _Value;

            public CommonPropertyDescriptor(string name, object val) : base(name, new Attribute[] { })
            {
                _Name = name;
                _Value = val;
            }

            public override bool CanResetValue(object component)
            {
                return false;
            }

            public override void ResetValue(object component)
            {

            }

            public override bool ShouldSerializeValue(object component)
            {
                return false;
            }

            public override bool IsReadOnly => false;

            public override Type ComponentType => typeof(GridRowWrapper);

            /// <summary>
            /// The runtime type of the object captured at construction, not of what a subclass's
            /// GetValue returns.
            /// </summary>
            public override Type PropertyType => _Value.GetType();

            /// <summary>
            /// Reads the cell under the key at each call; a key no longer in the dictionary makes
            /// the dictionary indexer throw. RubriqueDonnee is tested before RubriqueBase and
            /// yields Valeur. Another RubriqueBase yields NumeroEtLabel, null yields "", and
            /// anything else yields ToString().
            /// </summary>
            public override object GetValue(object component)
            {
                object o = ((GridRowWrapper)component)._dataDictionary[_Name];
                if (o is RubriqueDonnee)
                    return ((RubriqueDonnee)o).Valeur;
                if (o is RubriqueBase)
                    return ((RubriqueBase)o).NumeroEtLabel;
                if (o == null)
                    return "";
                return o.ToString();
            }

            public override void SetValue(object component, object value)
            {
            }

            /// <summary>
            /// Hashes by key so that descriptors the subclasses consider equal (same key) hash
            /// alike.
            /// </summary>
            public override int GetHashCode()
            {
                return _Name.GetHashCode();
            }
        }
        
        /// <summary>
        /// Read-only descriptor for cells that are not RubriqueDonnee. It keeps the inherited
        /// GetValue, so it shows NumeroEtLabel, ToString() or an empty string.
        /// </summary>
        private class StringPrimaryPropertyDescriptor : CommonPropertyDescriptor
        {
            public StringPrimaryPropertyDescriptor(string name, object val) : base(name, new Attribute[] { })
            {
            }
            
            public override bool IsReadOnly => true;

            /// <summary>
            /// Two descriptors of this class are equal when their keys match; any other object
            /// falls back to the base comparison.
            /// </summary>
            public override bool Equals(object obj) => (obj is StringPrimaryPropertyDescriptor) ? ((StringPrimaryPropertyDescriptor)obj)._Name == _Name : base.Equals(obj);

            public override int GetHashCode()
            {
                return _Name.GetHashCode();
            }
        }
        
        private class StringPropertyDescriptor : CommonPropertyDescriptor
        {
            public StringPropertyDescriptor(string name, object val) : base(name, val)
            {
            }

            /// <summary>
            /// Unlike the base version, a missing key is logged and gives null instead of throwing.
            /// A RubriqueDonnee gives its raw Valeur string, and any other cell gives "".
            /// </summary>
            public override object GetValue(object component)
            {
                if (!((GridRowWrapper)component)._dataDictionary.ContainsKey(_Name))
                {
                    Valdera.Kernel.Core.UbiLog.Debug(@"Key not found in StringPropertyDescriptor : " + _Name);
                    return null;
                }
                if (((GridRowWrapper)component)._dataDictionary[_Name] is RubriqueDonnee)
                    return ((RubriqueDonnee)((GridRowWrapper)component)._dataDictionary[_Name]).Valeur;
                return "";
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool Equals(object obj) => (obj is StringPropertyDescriptor) ? ((StringPropertyDescriptor)obj)._Name == _Name : base.Equals(obj);

            public override int GetHashCode()
            {
                return _Name.GetHashCode();
            }
        }

        private class DateTimePropertyDescriptor : CommonPropertyDescriptor
        {
            public DateTimePropertyDescriptor(string name, object val) : base(name, val)
            {
            }

            /// <summary>
            /// The direct cast means the cell must exist and be a RubriqueDonnee, otherwise this
            /// throws. A null Valeur gives null, which lets the grid show an empty date.
            /// </summary>
            public override object GetValue(object component)
            {
                RubriqueDonnee rubTemp = (RubriqueDonnee)((GridRowWrapper)component)._dataDictionary[_Name];
                if (rubTemp.Valeur == null)
                    return null;
                string valeurDate = rubTemp.Valeur;
                // Fallback returned when Valeur is empty or matches neither format, so such cells
                // display the current date and time.
                DateTime dateConvertie = DateTime.Now;
                try
                {
                    if (!string.IsNullOrEmpty(valeurDate))
                    {
                        DateTime d;
                        // An eight-digit day-month-year string matches this first format. A
                        // slash-separated one fails here and is tried with the second format. Both
                        // are parsed with the current culture.
                        var success = DateTime.TryParseExact(valeurDate, "ddMMyyyy", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out d);
                        if (!success)
                            success = DateTime.TryParseExact(valeurDate, "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture, System.Globalization.DateTimeStyles.None, out d);
                        if (success)
                            dateConvertie = d;
                    }                        
                }
                catch (System.FormatException)
                {
                }
                return dateConvertie;
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool Equals(object obj) => (obj is DateTimePropertyDescriptor) ? ((DateTimePropertyDescriptor)obj)._Name == _Name : base.Equals(obj);

            public override int GetHashCode()
            {
                return _Name.GetHashCode();
            }
        }

        private class FloatPropertyDescriptor : CommonPropertyDescriptor
        {
            public FloatPropertyDescriptor(string name, object val) : base(name, val)
            {
            }

            /// <summary>
            /// A missing key gives null. A present key starts from 0, so an empty Valeur, or one
            /// that raises FormatException, displays as 0. The cast below requires the cell to be a
            /// RubriqueDonnee.
            /// </summary>
            public override object GetValue(object component)
            {
                float? result = null;
                object res;
                if (((GridRowWrapper)component)._dataDictionary.TryGetValue(_Name, out res))
                {
                    result = 0;
                    var valeurFloat = ((RubriqueDonnee)res).Valeur;
                    // For this one key the raw string is returned unparsed, so that column
                    // receives a string rather than a float.
                    if(_Name == "S30_G01_00_009")
                    {
                        return valeurFloat;
                    }
                    try
                    {
                        if (!string.IsNullOrEmpty(valeurFloat))
                        {
                            // NumberStyles.Any with the invariant culture makes '.' the decimal
                            // separator; for example "1234.50" becomes 1234.5.
                            result = float.Parse(valeurFloat, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture);
                        }                            
                    }
                    catch (System.FormatException)
                    {
                    }
                }
                return result;
                
            }

            public override void SetValue(object component, object value)
            {
            }

            public override bool Equals(object obj) => (obj is FloatPropertyDescriptor) ? ((FloatPropertyDescriptor)obj)._Name == _Name : base.Equals(obj);

            public override int GetHashCode()
            {
                return _Name.GetHashCode();
            }
        }
    }
}
