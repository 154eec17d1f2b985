/*
 * The payload for injecting a third-party account. It carries the code, the name and the
 * collective account it falls under, followed by contact and address fields, company identifiers,
 * an INSEE code and a lettering flag.
 */
using System;

namespace CalneLia.Core.Model.Accounting.Injector
{
    public interface IAccountingThirdPartyAccountPayload : IAccountingPayload
    {
        Guid Id { get; set; }

        string Code { get; set; }

        string Name { get; set; }

        /// <summary>
        /// The code of the collective account that this third-party account is attached to.
        /// </summary>
        string CollectiveAccountCode { get; set; }

        string FirstName { get; set; }
        
        /// <remarks>
        /// Not being used
        /// </remarks>
        string LastName { get; set; }

        string Email { get; set; }

        string AdressLine1 { get; set; }

        string AdressLine2 { get; set; }

        string AdressLine3 { get; set; }

        string ZipCode { get; set; }

        string City { get; set; }

        string Country { get; set; }
        
        /// <summary>
        /// Siren identifies a French company and Siret identifies one of its establishments.
        /// </summary>
        string Siren { get; set; }
        
        string Siret { get; set; }
        
        string InseeCode { get; set; }

        /// <remarks>
        /// Only used for 509 account at the moment
        /// </remarks>
        bool Lettrable { get; set; }
    }
}
