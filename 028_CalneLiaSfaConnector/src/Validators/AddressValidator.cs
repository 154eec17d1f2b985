/*
 * Validates a postal address and returns French messages. A house number is checked only when it
 * is present. The first address line and the city are required and limited to 255 characters, the
 * second line is optional with the same limit, and the postcode must match a five-digit pattern.
 */
using FluentValidation;
using CalneLia.SfaConnector.Models;

namespace CalneLia.SfaConnector.Validators
{
    internal class AddressValidator : AbstractValidator<Address>
    {
        public AddressValidator()
        {
            // "12" passes and "12B" fails; an empty house number skips the rule.
            RuleFor(x => x.HouseNumber)
                .Matches("^[0-9]*$")
                .When(x => !string.IsNullOrEmpty(x.HouseNumber))
                .WithMessage("Numéro invalide : Il doit être composé de chiffres");
            
            RuleFor(x => x.Address1)
                .NotEmpty()
                .WithMessage("Adresse requise")
                .MaximumLength(255)
                .WithMessage("Adresse invalide : 255 caractères maximum");
            
            RuleFor(x => x.Address2)
                .MaximumLength(255)
                .WithMessage("Complément d'adresse invalide : 255 caractères maximum");
            
            // The first two digits must form 01 to 98, followed by three more digits: "75001"
            // passes, while "00123" and "99000" fail.
            RuleFor(x => x.PostCode)
                .Matches("^(?:0[1-9]|[1-8]\\d|9[0-8])\\d{3}$")
                .WithMessage("Code postal invalide : Il doit être composé de chiffres");
            
            RuleFor(x => x.City)
                .NotEmpty()
                .WithMessage("Ville requise")
                .MaximumLength(255)
                .WithMessage("Ville invalide : 255 caractères maximum");
        }
    }
}
