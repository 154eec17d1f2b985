/*
 * Validates SFA parameters only through their UserCreation section.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    public class SfaParametersValidator : AbstractValidator<SfaParameters>
    {
        public SfaParametersValidator()
        {
            RuleFor(o => o.UserCreation).SetValidator(new UserCreationInfoValidator());
        }
    }
}
