/*
 * Requires a non-empty DefaultProfile; both practice and SFA parameter validation use this rule.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    internal class UserCreationInfoValidator : AbstractValidator<UserCreationInfo>
    {
        public UserCreationInfoValidator()
        {
            RuleFor(o => o.DefaultProfile)
                .NotEmpty()
                .WithMessage("Profil par défaut requis");
        }
    }
}
