/*
 * Base type converter for property-grid drop-downs that map between display labels and values,
 * where a subclass supplies the pairs. Every conversion or standard-values request first stores
 * the incoming context. It then rebuilds the label-to-value and value-to-label tables and an
 * alphabetically sorted value list from LabelValuePairs, so subclasses can compute their pairs
 * from Context. ConvertFrom turns a label into its value and ConvertTo turns a value into its
 * label. GetStandardValues feeds the drop-down, putting a null entry first when SupportsNullValue
 * is true; the values are reported as exclusive, so only these values can be chosen.
 */
using System;
using System.ComponentModel;
using System.Collections;
using Valdera.Kernel.Collections;

namespace Valdera.Desktop.Design
{
	public abstract class UbiBasicDataSourceConverter : TypeConverter
	{
		private TypeConverter.StandardValuesCollection _standardValues = null;
        private Hashtable _labelByValue = null;
        private Hashtable _valueByLabel = null;


        private ITypeDescriptorContext _context = null;


        public ITypeDescriptorContext Context
        {
            get { return _context; }
            // A null context is ignored, so a context captured by an earlier call stays available
            // to subclasses when a later call passes none.
            set
            {
                if (value != null)
                {
                    _context = value;
                }
            }
        }


        public abstract bool SupportsNullValue { get; }

		public abstract string LabelForNullValue { get; }

		public abstract ICollection LabelValuePairs { get; }

		public class LabelValuePair
		{
			public object Value;
			public string Label;
		}

		/// <summary>
		/// Rebuilds the tables on every call rather than caching them, so the pairs follow the
		/// current Context. Example: pairs (Yes, true) and (No, false) sort as No, Yes, giving the
		/// values false, true. If two pairs share a label, _valueByLabel keeps the last value, and
		/// that value is listed twice.
		/// </summary>
		private void _initStandardValuesIfNeeded()
		{
			_labelByValue = new Hashtable();
			_valueByLabel = new Hashtable();

			//On trie les libelles dans l'ordre alphabetique
			UbiArrayList labels = new UbiArrayList();

			foreach (LabelValuePair lvpair in this.LabelValuePairs)
			{
				_valueByLabel[lvpair.Label] = lvpair.Value;
				_labelByValue[lvpair.Value] = lvpair.Label;
				labels.Add(lvpair.Label);
			}
			labels.Sort();

			//On créé la liste des valeurs dans l'ordre alpha
			UbiArrayList values = new UbiArrayList();
			foreach (string s in labels)
			{
				values.Add(_valueByLabel[s]);
			}

			if (this.SupportsNullValue)
			{
				// The null entry goes at index 0, ahead of the sorted values.
				values.Insert(0, null);
			}

			_standardValues = new TypeConverter.StandardValuesCollection(values);
		}

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object valToConvert)
        {
            Context = context;
            _initStandardValuesIfNeeded();
            if (valToConvert is string)
            {
                string str = (string)valToConvert;
                // The null label is tested before the table lookup; an unknown label finds no key
                // in the Hashtable and yields null.
                if (str == LabelForNullValue)
                {
                    return null;
                }
                return _valueByLabel[str];
            }
            return base.ConvertFrom(context, culture, valToConvert);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object valToConvert, Type destType)
		{
		    Context = context;
		    _initStandardValuesIfNeeded();
			string label = null;
		    if (destType == typeof(string)) {
				if (valToConvert != null) {
					label = (string)_labelByValue[valToConvert];
				}
				// Null values and values missing from the table fall back to LabelForNullValue; if
				// that is also null, the base converter produces the string.
				if (label == null) {
					label = LabelForNullValue;
				}
			}
			return (label ?? (base.ConvertTo(context, culture, valToConvert, destType) as string));
		}

        public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            Context = context;
            _initStandardValuesIfNeeded();
            return _standardValues;
        }

        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type sourceType)
        {
            return true;
        }
	}
}
