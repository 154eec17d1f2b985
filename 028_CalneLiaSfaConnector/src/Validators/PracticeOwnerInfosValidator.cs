/*
 * Requires the owner's first name, last name and email, each 1 to 255 characters long, and also
 * checks the email in ASP.NET Core-compatible mode.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    internal class PracticeOwnerInfosValidator : AbstractValidator<PracticeOwnerInfo>
    {
        public PracticeOwnerInfosValidator()
        {
            // WithMessage attaches only to the Length check, so NotEmpty and EmailAddress failures
            // use FluentValidation's default messages.
            RuleFor(o => o.FirstName)
                .NotEmpty()
                .Length(1, 255).WithMessage("Nom invalide : 255 caractères maximum");

            RuleFor(o => o.LastName)
                .NotEmpty()
                .Length(1, 255).WithMessage("Prénom invalide : 255 caractères maximum");

            RuleFor(o => o.Email)
                .NotEmpty()
                .EmailAddress(FluentValidation.Validators.EmailValidationMode.AspNetCoreCompatible)
                .Length(1, 255).WithMessage("Email invalide");
        }
    }
}
