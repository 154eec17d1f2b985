/*
 * Account record with an operating company reference, an account number and name, three int-coded
 * settings, a from/to range held as strings, and the holder's identity and address fields.
 */
namespace CalneLia.Core.SharedAccounting
{
    public interface IFinancialAccount
    {
        string OperatingCompanyReference { get; set; }
        string Account { get; set; }
        string Name { get; set; }
        /// <summary>
        /// These three are typed as int rather than bool, so values other than 0 and 1 can be
        /// stored.
        /// </summary>
        int NormalizedTradingAccountType { get; set; }
        int LettrableAccount { get; set; }
        int WithQuantities { get; set; }
        /// <summary>
        /// The range bounds are strings, not numbers or dates.
        /// </summary>
        string From { get; set; }
        string To { get; set; }
        string CompanyName { get; set; }
        string NameDas { get; set; }
        string FirstName { get; set; }
        string Profession { get; set; }
        string AdressLine1 { get; set; }
        string AdressLine2 { get; set; }
        string ZipCode { get; set; }
        string City { get; set; }
        string CodeInsee { get; set; }
        string Office { get; set; }
        string Country { get; set; }
        string Siren { get; set; }
        string Siret { get; set; }
        string Cpt1 { get; set; }
        string Cpt2 { get; set; }
    }
}
