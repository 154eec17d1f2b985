using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Valdera.Winforms.Binding;

namespace Valdera.Winforms.Controls.Validators
{
    /// <summary>
    /// Permet de valider la chaîne de caractère d'un contrôle en utilisant une expression régulière.
    /// </summary>
    internal class UbiRegularExpressionValidator : UbiBaseValidator
    {
        /// <summary>
        /// Expression régulière de validation.
        /// </summary>
        private string _regularExpression = null;

        /// <summary>
        /// Constructeur de la classe UbiRegularExpressionValidator.
        /// </summary>
        /// <param name="controlToValidate">Control à valider.</param>
        /// <param name="fieldName">Nom du champ à valider.</param>
        /// <param name="ubiErrorMessage">Message d'erreur standard à afficher.</param>
        /// <param name="errorProvider">Error Provider de l'objet parent de la sélection.</param>
        public UbiRegularExpressionValidator(Control controlToValidate, string fieldName, string ubiErrorMessage, ErrorProvider errorProvider)
            : base(controlToValidate, fieldName, ubiErrorMessage, errorProvider)
        {
            // The pattern is read once at construction, so later changes to the control's
            // RegularExpression do not reach this validator, and the control must implement
            // IBoundControl or the cast throws.
            _regularExpression = ((IBoundControl)controlToValidate).RegularExpression;
        }

        /// <summary>
        /// Méthode permettant de savoir si le control est valide ou non.
        /// </summary>
        /// <param name="errorMessage">Message d'erreur affiché.</param>
        /// <returns>Retourne Vrai si valide sinon retourne faux.</returns>
        protected override bool IsValid(ref string errorMessage)
        {
            IBoundControl myControlToValidate = (IBoundControl)this.ControlToValidate;

            string valueAsString = myControlToValidate.ValueAsString;
            if (valueAsString != null)
            {
                // Trimming means a value of only spaces counts as empty and passes; mandatory
                // checks are left to other validators.
                valueAsString = valueAsString.Trim();
            }

            if (string.IsNullOrEmpty(valueAsString))
            {
                return true;
            }

            // Regex.Match looks for the pattern anywhere in the value, so a pattern without ^ and
            // $ anchors accepts any value that merely contains a match.
            if (!Regex.Match(valueAsString, _regularExpression).Success)
            {
                errorMessage = string.Format(UbiValidatorsStrings.FieldDontMatchRegEx, FieldName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Mode d'utilisation de l'objet UbiBaseValidator.
        /// </summary>
        protected override ValidateMode ValidationModes
        {
            get { return ValidateMode.Field; }
        }

        /// <summary>
        /// Evènement déclencheur de la validation.
        /// </summary>
        protected override ValidateEvent ValidationEvents
        {
            get { return ValidateEvent.Validating; }
        }
    }
}
