/*
 * Returns product name, version, dates, updates, licence file, deposit number and third-party
 * licence text, each as a string.
 */
namespace CalneLia.Kernel.Business
{
    public interface IProductInfoMngtBusiness
    {
        string GetProductName();
        string GetProductVersion();
        string GetProductDate();
        string GetProductUpdates();
        string GetEndUserLicenceAgreementFile();
        string GetSetupDate();
        string GetProductInterDepositDigitalNumber();
        string GetThirdPartyComponentsLicenses();
    }
}
