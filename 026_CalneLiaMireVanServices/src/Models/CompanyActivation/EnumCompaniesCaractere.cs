namespace CalneLia.MireVan.Services.Models.CompanyActivation
{
    /// <summary>
    /// Company fields shown as columns of the activation grid; their names name the columns.
    /// </summary>
    public enum EnumCompaniesCaractere
    {
        InvoicesToProcessVisible,
        InvoicesToProcessInvisible,
        Siren,
        FullName,
        LogicalPath,
        Siret,
        ClosureMonth,
        LegalForm,
        Type,
        Email,
        Phone,
        CellPhone,
        Fax,
        Entrepreneur,
        Activity,
        SignatoryAccountant,
        LeadersMatrimonialRegime,
        LeadersStatus,
        Adress1,
        Adress2,
        Adress3,
        ZipCode,
        City,
        Ape,
        VatPeriod,
        TaxSystem,
        VatSystem,
        TaxStatus,
        CompanyManager,
        OutsideAdvice,
        HeadOfService,
        LegalRepresentative,
        ItManager,
        PayrollManager,
        StaffService,
        PersonInCharge,
        CloudConnectorId,
        IdEtablissement,
        ClosureDate
    }

    /// <summary>
    /// Whether the activation screen activates or deactivates an application for the companies.
    /// </summary>
    public enum EnumCompaniesTypeActivation
    {
        Activation,
        Desactivation
    }
}
