/*
 * Validates practice details: a required OctaveCode, a name of at most 60 characters and a
 * 14-digit registration number. It also nests the address, owner and user-creation validators, so
 * their errors join this result.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    public class PracticeInfosValidator : AbstractValidator<PracticeInfo>
    {
        public PracticeInfosValidator()
        {
            RuleFor(x => x.OctaveCode)
                .NotEmpty()
                .WithMessage("Code octave requis");
            
            RuleFor(x => x.Name)
                .NotEmpty()
                .WithMessage("Nom requis")
                .MaximumLength(60)
                .WithMessage("Nom invalide : le nom doit être composé de 60 caractères maximum");
            RuleFor(x => x.RegistrationNumber)
                .Matches("^\\d{14}$")
                .WithMessage("Siret invalide : un siret doit être composé de 14 chiffres");

            // A child validator runs only when its property is not null.
            RuleFor(x => x.Address).SetValidator(new AddressValidator());

            RuleFor(p => p.Owner).SetValidator(new PracticeOwnerInfosValidator());

            RuleFor(x => x.UserCreation).SetValidator(new UserCreationInfoValidator());
        }
    }
}
