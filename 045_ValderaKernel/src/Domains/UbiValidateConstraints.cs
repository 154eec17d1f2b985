/*
 * Holds an ordered list of validation rules for named bindings. Each Add method builds one
 * UbiValidateElement, sets its validation type, operator, message and a Value string, and appends
 * it. The Value string holds a "min;max" pair for ranges, a "scale;precision" pair for decimals, a
 * length, or a single bound. Only mandatory and uppercase rules are de-duplicated (by name,
 * validation type and the None operator); other adds and Merge append even when an equal rule is
 * already present. Indexing and enumeration follow insertion order.
 */
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Valdera.Kernel.Domains
{
    public class UbiValidateConstraints : IEnumerable<UbiValidateElement> {
        /// <summary>
        /// The list is untyped, and the indexer casts on read; every public add path takes a
        /// UbiValidateElement, so the casts hold.
        /// </summary>
        private readonly UbiArrayList _validateConstraints;

        public UbiValidateConstraints() {
            _validateConstraints = new UbiArrayList();
        }

        public int ValidationCount => _validateConstraints.Count;

        public UbiValidateElement this[int index] => (UbiValidateElement)_validateConstraints[index];
        public UbiValidateElement GetValidateElement(int index)
        {
            return (UbiValidateElement) _validateConstraints[index];
        }
        public void AddRawValidation(UbiValidateElement elt) {
            _validateConstraints.Add(elt);
        }

        public void InsertRawValidation(int index, UbiValidateElement elt)
        {
            // Unlike the Add methods, this places the rule at a given position, which changes the
            // order in which the rules are enumerated.
            _validateConstraints.Insert(index, elt);
        }

        public void AddDateValidation(string bindingName, string fmt, string errorMessage)
        {
            // Date checks are stored as Compare with the None operator and an empty Value; the
            // date format travels in TypeFormat.
            var elt = new UbiValidateElement(bindingName, UbiValidateElement.FieldTypeEnum.Date);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Compare;
            elt.Message = errorMessage;
            elt.Operator = UbiValidateElement.OperatorEnum.None;
            elt.Value = "";
            elt.TypeFormat = fmt;
            _validateConstraints.Add(elt);
        }

        public void AddTypeValidation(string bindingName, UbiValidateElement.FieldTypeEnum type, string errorMessage)
        {
            var elt = new UbiValidateElement(bindingName, type);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Type;
            elt.Message = errorMessage;
            elt.Value = "";
            _validateConstraints.Add(elt);
        }

        public void AddRangeValidation(string bindingName, UbiValidateElement.FieldTypeEnum type, string min, string max, string errorMessage)
        {
            var elt = new UbiValidateElement(bindingName, type);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Range;
            elt.Message = errorMessage;
            elt.Operator = UbiValidateElement.OperatorEnum.None;
            // Both bounds share one string, so min "1" and max "10" give "1;10"; a bound that
            // contains ';' would make the pair ambiguous.
            elt.Value = (min + ";" + max);
            _validateConstraints.Add(elt);
        }

        public void AddMinValidation(string bindingName, UbiValidateElement.FieldTypeEnum type, string min, string errorMessage)
        {
            var elt = new UbiValidateElement(bindingName, type);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Compare;
            elt.Message = errorMessage;
            // A minimum is a Compare rule with GreaterOrEqual against the single bound in Value.
            elt.Operator = UbiValidateElement.OperatorEnum.GreaterOrEqual;
            elt.Value = min;
            _validateConstraints.Add(elt);
        }

        public void AddMaxValidation(string bindingName, UbiValidateElement.FieldTypeEnum type, string max, string errorMessage)
        {
            var elt = new UbiValidateElement(bindingName, type);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Compare;
            elt.Message = errorMessage;
            // A maximum is a Compare rule with LessOrEqual against the single bound in Value.
            elt.Operator = UbiValidateElement.OperatorEnum.LessOrEqual;
            elt.Value = max;
            _validateConstraints.Add(elt);
        }

        public void AddMandatory(string bindingName, string errorMessage)
        {
            // At most one mandatory rule is kept per binding name; a second call is ignored, even
            // with a different message.
            if (null != GetConstraint(bindingName, UbiValidateElement.ValidationTypeEnum.Mandatory))
                return;

            var elt = new UbiValidateElement(bindingName, UbiValidateElement.FieldTypeEnum.Default);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Mandatory;
            elt.Message = errorMessage;
            elt.Operator = UbiValidateElement.OperatorEnum.None;
            elt.Value = "";
            _validateConstraints.Add(elt);
        }

        public void AddUppercase(string bindingName)
        {
            if (null != GetConstraint(bindingName, UbiValidateElement.ValidationTypeEnum.Uppercase))
                return;

            // Uppercase rules carry no message and are de-duplicated like mandatory ones.
            var elt = new UbiValidateElement(bindingName, UbiValidateElement.FieldTypeEnum.Default);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Uppercase;
            elt.Operator = UbiValidateElement.OperatorEnum.None;
            elt.Value = "";
            _validateConstraints.Add(elt);
        }

        public void AddDecimalConstraint(string bindingName, UbiValidateElement.OperatorEnum op, int scale, int precision, string errorMessage)
        {
            var elt = new UbiValidateElement(bindingName, UbiValidateElement.FieldTypeEnum.Decimal);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Type;
            elt.Message = errorMessage;
            // The scale comes first, so scale 2 and precision 10 give "2;10", and op is stored as
            // given.
            elt.Value = scale + ";" + precision;
            elt.Operator = op;
            _validateConstraints.Add(elt);
        }

        public void AddStringLengthValidation(string bindingName, UbiValidateElement.OperatorEnum op, int maxLength, string errorMessage)
        {
            var elt = new UbiValidateElement(bindingName, UbiValidateElement.FieldTypeEnum.Default);
            elt.ValidationType = UbiValidateElement.ValidationTypeEnum.Length;
            elt.Message = errorMessage;
            elt.Operator = op;
            // The length is stored as text, so 50 becomes "50".
            elt.Value = (maxLength.ToString());
            _validateConstraints.Add(elt);
        }

        public void Merge(UbiValidateConstraints mergeConstraints) {
            // The other collection's elements are added by reference, in their order, without the
            // de-duplication that AddMandatory and AddUppercase apply.
            for(int i = 0; i < mergeConstraints.ValidationCount; ++i)
            {
                var elt = mergeConstraints.GetValidateElement(i);
                AddRawValidation(elt);
            }
        }

        public IEnumerator<UbiValidateElement> GetEnumerator() {
            foreach(UbiValidateElement item in _validateConstraints)
                yield return item;
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        private UbiValidateElement GetConstraint(string name, UbiValidateElement.ValidationTypeEnum validationType) {
            return GetConstraint(name, validationType, UbiValidateElement.OperatorEnum.None);
        }

        /// <summary>
        /// Returns the first rule whose name matches with case-sensitive string equality and whose
        /// validation type and operator match, or null.
        /// </summary>
        private UbiValidateElement GetConstraint(string name, UbiValidateElement.ValidationTypeEnum validationType, UbiValidateElement.OperatorEnum op) {
            foreach (UbiValidateElement elt in _validateConstraints)
            {
                if(elt.Name == name &&
                        elt.ValidationType == validationType &&
                        elt.Operator == op)
                    return elt;
            }
            return null;
        }
    }
}
