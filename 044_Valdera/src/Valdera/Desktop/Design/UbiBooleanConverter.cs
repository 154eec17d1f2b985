/*
 * Converter offering exactly two choices, true and false, labelled by the overridable TrueLabel
 * and FalseLabel, with no null entry.
 */
using System.Collections;

namespace Valdera.Desktop.Design
{
	public class UbiBooleanConverter : UbiBasicDataSourceConverter
	{
		private ArrayList _labelValuePairs;

		/// <summary>
		/// Builds the two pairs once and keeps them, so TrueLabel and FalseLabel are read only on
		/// the first access to LabelValuePairs.
		/// </summary>
		private void _initContextIfNeeded()
		{
			if (_labelValuePairs != null)
			{
                return;
			}
			_labelValuePairs = new ArrayList();
			LabelValuePair lvp = new LabelValuePair();
			lvp.Value = true;
			lvp.Label = TrueLabel;
			_labelValuePairs.Add(lvp);
			lvp = new LabelValuePair();
			lvp.Value = false;
			lvp.Label = FalseLabel;
			_labelValuePairs.Add(lvp);
		}

        public override bool SupportsNullValue
        {
			get
            {
                return false;
            }
		}

        public override string LabelForNullValue
        {
			get
            {
                return null;
            }
		}

        public override ICollection LabelValuePairs
        {
			get
            {
                _initContextIfNeeded();
                return _labelValuePairs;
			}
		}

        /// <summary>
        /// The base sorts pairs by label, so the order in which true and false appear depends on
        /// these strings.
        /// </summary>
        protected virtual string TrueLabel
        {
			get
            {
                return UbiDesignStringsBase.TrueValue;
            }
		}

        protected virtual string FalseLabel
        {
			get
            {
                return UbiDesignStringsBase.FalseValue;
            }
		}
	}
}
