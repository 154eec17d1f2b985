namespace CalneLia.BusinessCloud.Organisation.Enums
{
    /// <summary>
    /// Type of a product instance, in the order of the service's values.
    /// </summary>
    public enum ProductType
    {
        CM_All_Clients_Compliance = 0,
        CM_All_Clients_Services = 1,
        CM_Client_Compliance = 2,
        CM_Client_Services = 3,
        CM_Client_Services_Client_Pays = 4,
        Support = 5,
        PE_Accountants = 6,
        ApiBusinessToBusiness = 7,
        CM_Clients_CoPilot = 8,
        CM_All_Clients_CoPilot = 9,
    }
}
