using System;
using Valdera.Kernel.Domains.Validators;

namespace Valdera.Winforms.Controls.Validators
{
    /// <summary>
    /// Classe abstraite de base des validators. Nouvelle définition pour inclure la notion de fixedValue.
    /// </summary>
    abstract class UbiAbstractValidator : IUbiValidator
    {
        private string _fieldName;
        private ValidatorValidationMode _validationMode;

        /// <summary>
        /// Modes de validation du validator.
        /// </summary>
        public enum ValidatorValidationMode : int
        {
            /// <summary>
            /// Validator a utiliser de la valeur du control (Utilise lors de la validation de formulaire).
            /// </summary>
            Field = 0,
            /// <summary>
            /// Validation au niveau du formulaire mais depuis le champ dont le label est indiqué dans FieldName.
            /// </summary>
            Form = 1
        }

        /// <summary>
        /// Stores the field name and the default mode. GetErrorMessage still receives its own mode
        /// on each call.
        /// </summary>
        public UbiAbstractValidator(string fieldName, ValidatorValidationMode validationMode)
        {
            FieldName = fieldName;
            ValidationMode = validationMode;
        }

        #region IBaseValidator Members

        /// <summary>
        /// fixedValue is an out parameter, so implementations must assign it on every path,
        /// including when no error is found.
        /// </summary>
        public abstract string GetErrorMessage(string value, out string fixedValue, ValidatorValidationMode validationMode);

        public string FieldName
        {
            get
            {
                return _fieldName;
            }
            set
            {
                _fieldName = value;
            }
        }

        public ValidatorValidationMode ValidationMode
        {
            get
            {
                return _validationMode;
            }
            set
            {
                _validationMode = value;
            }
        }

        #endregion

        #region IBaseValidator Members

        public string GetErrorMessage(string value, out string fixedValue)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        #endregion
    }
}
