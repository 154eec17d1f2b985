using CalneLia.MireVan.Services.Models;


using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.IO;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;

using CalneLia.Kernel.Model.Site;
using static CalneLia.Kernel.Model.Site.SiteCoala;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Dossier;

namespace CalneLia.MireVan.Services
{
    public class RightsManagementService
    {
        /// <summary>
        /// Check if current collaborator can manage the given company.
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when collaborator has company management right for given company, false otherwise.</returns>
        public bool HasCompanyManagementRight(string companyCode)
        {
            // Any right above RightMode.None counts as management right. An unknown company gives
            // None and therefore false.
            return this.GetCompanyManagementRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Check if collaborator can manage the given company.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when collaborator has company management right for given company, false otherwise.</returns>
        public bool HasCompanyManagementRight(string companyCode, string collaboratorCode)
        {
            // An unknown collaborator code resolves to null, and the private check turns that into
            // None, so the answer is false.
            return this.GetCompanyManagementRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds company management rights on any company.
        /// </summary>
        /// <returns>true when profile has company management right, false otherwise.</returns>
        public bool HasProfileWithCompanyManagementRight()
        {
            // The connected collaborator is passed without a null check, and the profile check
            // dereferences it directly.
            return this.CollaboratorProfileHasCompanyManagementRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if current collaborator has the archiving datas companies right.
        /// </summary>
        /// <returns>true when the collaborator has the archiving datas companies right, false otherwise.</returns>
        public bool HasArchivingDatasCompaniesRight()
        {
            return this.CollaboratorHasArchivingDatasCompaniesRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator has the archiving datas companies right.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator has the archiving datas companies right, false otherwise.</returns>
        public bool HasArchivingDatasCompaniesRight(string collaboratorCode)
        {
            return this.CollaboratorHasArchivingDatasCompaniesRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can manage the ged by file.
        /// </summary>
        /// <returns>true when the collaborator can manage ged by file, false otherwise.</returns>
        public bool HasCompanyGedRight()
        {
            return this.CollaboratorHasCompanyGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can manage the ged by file.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can manage ged by file, false otherwise.</returns>
        public bool HasCompanyGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasCompanyGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can access to accounting ged.
        /// </summary>
        /// <returns>true when the collaborator can access to accounting ged, false otherwise.</returns>
        public bool HasAccountingGedRight()
        {
            return this.CollaboratorHasAccountingGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can access to accounting ged.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to accounting ged, false otherwise.</returns>
        public bool HasAccountingGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasAccountingGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if the collaborator can process accounting electronic invoices.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can process accounting electronic invoices, false otherwise.</returns>
        public bool HasAccountingAFERight(string collaboratorCode)
        {
            return this.CollaboratorHasAccountingAFERight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }
        
        /// <summary>
        /// Check if current collaborator can access to accounting electronic invoices process.
        /// </summary>
        /// <returns>true when the collaborator can  access to accounting electronic invoices process, false otherwise.</returns>
        public bool HasAccountingAFERight()
        {
           return this.CollaboratorHasAccountingAFERight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if current collaborator can access to revision ged.
        /// </summary>
        /// <returns>true when the collaborator can access to revision ged, false otherwise.</returns>
        public bool HasRevisionGedRight()
        {
            return this.CollaboratorHasRevisionGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can access to revision ged.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to revision ged, false otherwise.</returns>
        public bool HasRevisionGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasRevisionGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can access to immobilization ged.
        /// </summary>
        /// <returns>true when the collaborator can access to immobilization ged, false otherwise.</returns>
        public bool HasImmobilizationGedRight()
        {
            return this.CollaboratorHasImmobilizationGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can access to immobilization ged.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to immobilization ged, false otherwise.</returns>
        public bool HasImmobilizationGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasImmobilizationGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can access to payroll ged.
        /// </summary>
        /// <returns>true when the collaborator can access to payroll ged, false otherwise.</returns>
        public bool HasPayrollGedRight()
        {
            return this.CollaboratorHasPayrollGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can access to payroll ged.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to payroll ged, false otherwise.</returns>
        public bool HasPayrollGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasPayrollGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can access to time budget ged.
        /// </summary>
        /// <returns>true when the collaborator can access to time budget ged, false otherwise.</returns>
        public bool HasTimeBudgetGedRight()
        {
            return this.CollaboratorHasTimeBudgetGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can access to time budget ged.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to time budget ged, false otherwise.</returns>
        public bool HasTimeBudgetGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasTimeBudgetGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can access to advice ged.
        /// </summary>
        /// <returns>true when the collaborator can access to advice ged, false otherwise.</returns>
        public bool HasAdviceGedRight()
        {
            return this.CollaboratorHasAdviceGedRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can access to advice ged.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to advice ged, false otherwise.</returns>
        public bool HasAdviceGedRight(string collaboratorCode)
        {
            return this.CollaboratorHasAdviceGedRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can manage ged templates.
        /// </summary>
        /// <returns>true when the collaborator can manage ged templates, false otherwise.</returns>
        public bool HasGedTemplatesManagementRight()
        {
            return this.CollaboratorHasGedTemplatesManagementRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the the collaborator can manage ged templates
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can manage ged templates, false otherwise.</returns>
        public bool HasGedTemplatesManagementRight(string collaboratorCode)
        {
            return this.CollaboratorHasGedTemplatesManagementRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can use ged templates.
        /// </summary>
        /// <returns>true when the collaborator can use ged templates, false otherwise.</returns>
        public bool HasGedTemplatesUseRight()
        {
            return this.CollaboratorHasGedTemplatesUseRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the the collaborator can use ged templates
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can use ged templates, false otherwise.</returns>
        public bool HasGedTemplatesUseRight(string collaboratorCode)
        {
            return this.CollaboratorHasGedTemplatesUseRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if current collaborator can archive and delete ged documents.
        /// </summary>
        /// <returns>true when the collaborator can archive and delete ged documents, false otherwise.</returns>
        public bool HasGedArchiveRight()
        {
            return this.CollaboratorHasGedArchiveRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if the collaborator can archive and delete ged documents.
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can archive and delete ged documents, false otherwise.</returns>
        public bool HasGedArchiveRight(string collaboratorCode)
        {
            return this.CollaboratorHasGedArchiveRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Determines the accounting right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the accounting right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetAccountingRight(string companyCode)
        {
            return this.GetAccountingRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode);
        }

        /// <summary>
        /// Determines the accounting right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the accounting right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetAccountingRight(string companyCode, string collaboratorCode)
        {
            return this.GetAccountingRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode);
        }

        /// <summary>
        /// Checks if connected employee has accounting right in the given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an accounting right enabled</returns>
        public bool HasAccountingRight(string companyCode)
        {
            return this.GetAccountingRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if an employee has accounting right in the given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an accounting right enabled</returns>
        public bool HasAccountingRight(string companyCode, string collaboratorCode)
        {
            return this.GetAccountingRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds accounting rights on any company.
        /// </summary>
        /// <returns>true when profile has accounting right</returns>
        public bool HasProfileWithAccountingRight()
        {
            return this.CollaboratorProfileHasAccountingRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Determines the analytics accounting right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the analytics accounting right for the user, depending of his profile or purchased applications</returns>
        public bool HasAnalyticsAccountingRight(string companyCode)
        {
            return GetAnalyticsAccountingRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Determines the analytics accounting right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the analytics accounting right for the user, depending of his profile or purchased applications</returns>
        public bool HasAnalyticsAccountingRight(string companyCode, string collaboratorCode)
        {
            return this.GetAnalyticsAccountingRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds accounting rights on any company.
        /// </summary>
        /// <returns>true when profile has accounting right</returns>
        public bool HasProfileWithAnalyticsAccountingRight()
        {
            // This reuses the general accounting profile check. The result is therefore identical
            // to HasProfileWithAccountingRight and does not involve analytics-specific profile
            // strings.
            return this.CollaboratorProfileHasAccountingRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Determines the immobilization right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the immobilization right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetImmobilizationRight(string companyCode)
        {
            return GetImmobilizationRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode);
        }

        /// <summary>
        /// Determines the immobilization right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the immobilization right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetImmobilizationRight(string companyCode, string collaboratorCode)
        {
            return this.GetImmobilizationRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode);
        }

        /// <summary>
        /// Checks if connected employee has immobilization right in the given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an immobilization right enabled</returns>
        public bool HasImmobilizationRight(string companyCode)
        {
            return this.GetImmobilizationRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if an employee has immobilization right in the given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an immobilization right enabled</returns>
        public bool HasImmobilizationRight(string companyCode, string collaboratorCode)
        {
            return this.GetImmobilizationRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds immobilization rights on any company.
        /// </summary>
        /// <returns>true when profile has immobilization right</returns>
        public bool HasProfileWithImmobilizationRight()
        {
            return this.CollaboratorProfileHasImmobilizationRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Determines the revision right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the revision right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetRevisionRight(string companyCode)
        {
            return this.GetRevisionRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode);
        }

        /// <summary>
        /// Determines the revision right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the revision right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetRevisionRight(string companyCode, string collaboratorCode)
        {
            return this.GetRevisionRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode);
        }

        /// <summary>
        /// Checks if connected employee has revision right in the given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an revision right enabled</returns>
        public bool HasRevisionRight(string companyCode)
        {
            return this.GetRevisionRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if an employee has revision right in the given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an revision right enabled</returns>
        public bool HasRevisionRight(string companyCode, string collaboratorCode)
        {
            return this.GetRevisionRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds revision rights on any company.
        /// </summary>
        /// <returns>true when profile has revision right</returns>
        public bool HasProfileWithRevisionRight()
        {
            return this.CollaboratorProfileHasRevisionRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Determines the advice right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the advice right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetAdviceRight(string companyCode)
        {
            return GetAdviceRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode);
        }

        /// <summary>
        /// Determines the advice right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the advice right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetAdviceRight(string companyCode, string collaboratorCode)
        {
            return this.GetAdviceRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode);
        }

        /// <summary>
        /// Checks if connected employee has advice right in the given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an advice right enabled</returns>
        public bool HasAdviceRight(string companyCode)
        {
            return GetAdviceRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if an employee has advice right in the given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an advice right enabled</returns>
        public bool HasAdviceRight(string companyCode, string collaboratorCode)
        {
            return this.GetAdviceRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Determines the payroll right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the payroll right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetPayrollRight(string companyCode)
        {
            return this.GetPayrollRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode);
        }

        /// <summary>
        /// Determines the payroll right for connected employee for a given company with a specified software version
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <param name="version">The software version</param>
        /// <returns>the payroll right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetPayrollRight(string companyCode, int version)
        {
            // The version selects which payroll generation is checked. Only 1 means the first
            // generation.
            return this.GetPayrollRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode, version);
        }

        /// <summary>
        /// Determines the payroll right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the payroll right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetPayrollRight(string companyCode, string collaboratorCode)
        {
            return this.GetPayrollRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode);
        }

        /// <summary>
        /// Determines the payroll right for an employee for a given company with a specified software version
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <param name="version">The software version</param>
        /// <returns>the payroll right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetPayrollRight(string companyCode, string collaboratorCode, int version)
        {
            return this.GetPayrollRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode, version);
        }

        /// <summary>
        /// Checks if connected employee has payroll right in the given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an payroll right enabled</returns>
        public bool HasPayrollRight(string companyCode)
        {
            return this.GetPayrollRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if an employee has payroll right in the given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an payroll right enabled</returns>
        public bool HasPayrollRight(string companyCode, string collaboratorCode)
        {
            return this.GetPayrollRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds payroll rights on any company.
        /// </summary>
        /// <returns>true when profile has payroll right</returns>
        public bool HasProfileWithPayrollRight()
        {
            return this.CollaboratorProfileHasPayrollRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Determines the time budget right for connected employee for a given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the time budget right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetTimeBudgetRight(string companyCode)
        {
            return this.GetTimeBudgetRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode);
        }

        /// <summary>
        /// Determines the time budget right for an employee for a given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>the time budget right for the user, depending of his profile or purchased applications</returns>
        public RightMode GetTimeBudgetRight(string companyCode, string collaboratorCode)
        {
            return this.GetTimeBudgetRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode);
        }

        /// <summary>
        /// Checks if connected employee has time budget right in the given company
        /// </summary>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an time budget right enabled</returns>
        public bool HasTimeBudgetRight(string companyCode)
        {
            return this.GetTimeBudgetRightForCollaborator(siteCoalaClass._CollaborateurConnecte(), companyCode) > RightMode.None;
        }
        
        /// <summary>
        /// Checks if an employee has time budget right in the given company
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <param name="companyCode">The company's code</param>
        /// <returns>true when the employee has an time budget right enabled</returns>
        public bool HasTimeBudgetRight(string companyCode, string collaboratorCode)
        {
            return this.GetTimeBudgetRightForCollaborator(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode), companyCode) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current profile holds time budget rights on any company.
        /// </summary>
        /// <returns>true when profile has time budget right</returns>
        public bool HasProfileWithTimeBudgetRight()
        {
            return this.CollaboratorProfileHasTimeBudgetRigth(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Checks if the current site has the Linkup right
        /// </summary>
        /// <returns>true when the user can use Linkup</returns>
        public bool HasLinkUpRight()
        {
            // This is a site-level purchase check only. Neither the collaborator nor the profile
            // is consulted, so every user of the site gets the same answer.
            return siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("LinkUp");
        }

        /// <summary>
        /// Checks if the current site has the expert area right.
        /// </summary>
        /// <returns>true when the user can use expert area</returns>
        public bool HasEspaceExpertRight()
        {
            return siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("EspaceExpert");
        }

        /// <summary>
        /// Checks if the current site is allowed to use .Net functionalities.
        /// </summary>
        /// <returns>true when the user is allowed to use .Net functionalities</returns>
        public bool HasDotNetRight()
        {
            return siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("DotNet");
        }

        /// <summary>
        /// Determines the billing right for connected employee.
        /// </summary>
        /// <returns>the billing right for the user, depending of his profile or purchased applications</returns>
        public bool HasBillingRight()
        {
            // Any billing right above None counts as granted.
            return this.GetBillingRightForCollaborator(siteCoalaClass._CollaborateurConnecte()) > RightMode.None;
        }

        /// <summary>
        /// Determines the time recording right for connected employee.
        /// </summary>
        /// <returns>the time recording right for the user, depending of his profile or purchased applications</returns>
        public bool HasTimeRecordingRight()
        {
            return this.GetTimeRecordingRightForCollaborator(siteCoalaClass._CollaborateurConnecte()) > RightMode.None;
        }

        /// <summary>
        /// Checks if the current employee can view other employees' EDIs
        /// </summary>
        /// <returns>true when the employee has edi oversight rights enabled</returns>
        public bool HasEdiOversightRight()
        {
            return this.CollaboratorHasEdiOversightRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Checks if the employee can view other employees' EDIs
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the employee has edi oversight rights enabled</returns>
        public bool HasEdiOversightRight(string collaboratorCode)
        {
            return this.CollaboratorHasEdiOversightRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        /// <summary>
        /// Check if collaborator can access to company outstanding information
        /// </summary>
        /// <returns>true when the collaborator can access to company outstanding information, false otherwise.</returns>
        public bool HasCompanyFinancialOutstandingRight()
        {
            return CollaboratorHasCompanyFinancialOutstandingRight(siteCoalaClass._CollaborateurConnecte());
        }

        /// <summary>
        /// Check if collaborator can access to company outstanding information
        /// </summary>
        /// <param name="collaboratorCode">The collaborator's code</param>
        /// <returns>true when the collaborator can access to company outstanding information, false otherwise.</returns>
        public bool HasCompanyFinancialOutstandingRight(string collaboratorCode)
        {
            return CollaboratorHasCompanyFinancialOutstandingRight(siteCoalaClass._LeSite().CollaborateurDeNom_(collaboratorCode));
        }

        #region Legacy methods

        /// <summary>
        /// The application name passed here selects which profile right is read. Changing the text
        /// changes which stored right is consulted.
        /// </summary>
        private bool CollaboratorHasArchivingDatasCompaniesRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasArchivingDatasCompaniesRight(collaborator, "Administrateur archivage");
        }

        private bool CollaboratorHasCompanyGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "Gestion Dossier Ged");
        }

        private bool CollaboratorHasAccountingGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "Comptabilité Ged");
        }

        /// <summary>
        /// The electronic-invoice right is read through the general application right, not the GED
        /// right.
        /// </summary>
        private bool CollaboratorHasAccountingAFERight(Collaborateur collaborator)
        {
            return this.CollaboratorHasAFERight(collaborator, "Comptabilité Automatisation Facture Electronique");
        }

        private bool CollaboratorHasRevisionGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "OpenRevision Ged");
        }

        private bool CollaboratorHasImmobilizationGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "Immobilisations Ged");
        }

        private bool CollaboratorHasPayrollGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "Gestion Personnel Ged");
        }

        private bool CollaboratorHasTimeBudgetGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "Administrateur budgets Ged");
        }

        private bool CollaboratorHasAdviceGedRight(Collaborateur collaborator)
        {
            return this.CollaboratorHasGedRight(collaborator, "Administration Conseil Ged");
        }

        /// <summary>
        /// Shared rule for the GED rights. A null collaborator is refused, a system collaborator is
        /// always allowed, and a missing profile or profile values means refused. The result is
        /// then read from the profile's GED right for the given application name.
        /// </summary>
        private bool CollaboratorHasGedRight(Collaborateur collaborator, string applicationName)
        {
            if (collaborator == null) return false;

            // System collaborators bypass the profile entirely, so they pass even with no profile.
            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            // A profile with no Valeurs is treated as having no rights instead of being queried.
            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitGedPourApplication_(applicationName);
        }

        /// <summary>
        /// Same null, system and profile rules as the GED check, but the result is read from the
        /// general application right, not the GED-specific one.
        /// </summary>
        private bool CollaboratorHasArchivingDatasCompaniesRight(Collaborateur collaborator, string applicationName)
        {
            if (collaborator == null) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitPourApplication(applicationName);
        }

        /// <summary>
        /// Follows the same rules as the archiving check. It is kept separate so the
        /// electronic-invoice right can change without affecting archiving.
        /// </summary>
        private bool CollaboratorHasAFERight(Collaborateur collaborator, string applicationName)
        {
            if (collaborator == null) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitPourApplication(applicationName);
        }

        /// <summary>
        /// Template management and template use are two separate profile rights. Holding one does
        /// not imply holding the other.
        /// </summary>
        private bool CollaboratorHasGedTemplatesManagementRight(Collaborateur collaborator)
        {
            if (collaborator == null) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitPourApplication("Ged - Création du modèle d'arborescence");
        }

        private bool CollaboratorHasGedTemplatesUseRight(Collaborateur collaborator)
        {
            if (collaborator == null) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitPourApplication("Ged - Application du modèle d'arborescence");
        }

        /// <summary>
        /// The archive right reads the GED-specific right, like the other GED checks, not the
        /// general application right.
        /// </summary>
        private bool CollaboratorHasGedArchiveRight(Collaborateur collaborator)
        {
            if (collaborator == null) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitGedPourApplication_("Administration Archive Ged");
        }

        /// <summary>
        /// EDI oversight does not look at system status or at profile values. It is granted to the
        /// "Manager" profile, or when the stored "estSuperviseurEdi" value for today equals 1. Any
        /// other value, including 2, refuses.
        /// </summary>
        private bool CollaboratorHasEdiOversightRight(Collaborateur collaborator)
        {
            if (collaborator == null) return false;

            // The flag is read as of today's date, so it follows date-dependent values of the
            // collaborator.
            return collaborator.Profil() == "Manager" || collaborator.GetValueLongFor_date_("estSuperviseurEdi", CoalaDateTime.Aujourdhui()) == 1;
        }

        /// <summary>
        /// Check if collaborator can access to company outstanding information
        /// </summary>
        /// <param name="collaborator">The collaborator</param>
        /// <returns>true when the collaborator can access to company outstanding information, false otherwise.</returns>
        private bool CollaboratorHasCompanyFinancialOutstandingRight(Collaborateur collaborator)
        {
            // Financial outstanding access follows the same null, system and profile rules as the
            // other profile rights.
            if (collaborator == null) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profile = collaborator._ProfilUtilisateur();

            if (profile == null || profile.Valeurs == null) return false;

            return profile.DroitPourApplication("Gestion Dossier Encours financier");
        }

        #endregion

        #region Rights methods

        /// <summary>
        /// Accounting right for one company. The order is: collaborator, purchase of "Base",
        /// company lookup, collaborator right, then cluster file access. Each failing step returns
        /// RightMode.None, so an unknown collaborator code or company code gives None rather than
        /// an exception.
        /// </summary>
        private RightMode GetAccountingRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;
            
            // The whole evaluation runs under a named mutex, so only one accounting-right
            // evaluation goes through at a time. The using block releases the mutex on every early
            // return. The other right methods take no lock.
            using (var mutexReleaser = MutexHelper.LockExt(() => new { Name = "RightManagementService/GetAccountingRight" }))
            {
                // verifier qu'il est bien acheté
                if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("Base")) return RightMode.None;

                Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

                if (dossier == null) return RightMode.None;

                int value = collaborator.DroitComptabilite_(dossier);

                // The file permission check runs only when the right is positive. A user without
                // the right therefore does not pay for a file-system access, and never gets an
                // error from an unreachable cluster file.
                if (value > 0 && !new CoalaFilename(dossier.ClusterCompta).CheckPermissions()) return RightMode.None;

                // The raw right value is cast straight to RightMode. Callers that only need a
                // yes/no compare the result with RightMode.None, so any positive value counts as
                // granted.
                return (RightMode) value; 
            }
        }

        /// <summary>
        /// Analytics right is gated on the same "Base" purchase as accounting, but it reads the
        /// analytic right and checks the analytic cluster file. Unlike the accounting check, it
        /// takes no mutex.
        /// </summary>
        private RightMode GetAnalyticsAccountingRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;
            
                // verifier qu'il est bien acheté
               if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("Base")) return RightMode.None;

                Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

                if (dossier == null) return RightMode.None;

                int value = collaborator.DroitAnalytique_(dossier);

                if (value > 0 && !new CoalaFilename(dossier.ClusterAnalytique).CheckPermissions()) return RightMode.None;

                return (RightMode) value; 
        }

        /// <summary>
        /// Revision right checks the "OpenRevision" purchase and the company, but it does not check
        /// file permissions. The stored right is returned even when the revision data is
        /// unreachable.
        /// </summary>
        private RightMode GetRevisionRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;

            // verifier qu'il est bien acheté
            if (!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("OpenRevision")) return RightMode.None;

            Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

            if (dossier == null) return RightMode.None;

            return (RightMode)collaborator.DroitOpenRevision_(dossier);
        }

        /// <summary>
        /// Immobilization right uses ClusterImmos2 for the file check, the same cluster the
        /// "Immobilisations" purchase gate guards.
        /// </summary>
        private RightMode GetImmobilizationRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;
            
                // verifier qu'il est bien acheté
               if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("Immobilisations")) return RightMode.None;

                Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

                if (dossier == null) return RightMode.None;

                int value = collaborator.DroitImmobilisations_(dossier);

                if (value > 0 && !new CoalaFilename(dossier.ClusterImmos2).CheckPermissions()) return RightMode.None;

                return (RightMode) value; 
            
        }

        /// <summary>
        /// This overload with no version always reads the second-generation payroll right and
        /// cluster (DroitPaye2_, ClusterPaye2). It matches the versioned overload for any version
        /// other than 1.
        /// </summary>
        private RightMode GetPayrollRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;
            
                // verifier qu'il est bien acheté
               if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("PayeCabinet")) return RightMode.None;

                Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

                if (dossier == null) return RightMode.None;

                int value = collaborator.DroitPaye2_(dossier);

                if (value > 0 && !new CoalaFilename(dossier.ClusterPaye2).CheckPermissions()) return RightMode.None;

                return (RightMode) value; 
            
        }

        /// <summary>
        /// Only version 1 selects the first-generation payroll right and cluster. Every other
        /// value, including 0 and negative numbers, falls back to the second-generation pair. The
        /// right and the cluster are always chosen by the same test, so they always match.
        /// </summary>
        private RightMode GetPayrollRightForCollaborator(Collaborateur collaborator, string companyCode, int version)
        {
            if (collaborator == null) return RightMode.None;
            
                // verifier qu'il est bien acheté
               if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("PayeCabinet")) return RightMode.None;

                Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

                if (dossier == null) return RightMode.None;

                int value = version == 1 ? collaborator.DroitPaye_(dossier) : collaborator.DroitPaye2_(dossier);

                if (value > 0)
                {
                    CoalaFilename clusterFile = new CoalaFilename(version == 1 ? dossier.ClusterPaye : dossier.ClusterPaye2);
                    if (!clusterFile.CheckPermissions()) return RightMode.None;
                }

                return (RightMode) value;
        }

        /// <summary>
        /// The time budget right has no purchase gate and no file check. Only the collaborator and
        /// the company decide it.
        /// </summary>
        private RightMode GetTimeBudgetRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;

            Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

            if (dossier == null) return RightMode.None;

            return (RightMode)collaborator.DroitBudget_(dossier);
        }

        /// <summary>
        /// The advice right has no purchase gate. A positive right still needs the advice cluster
        /// file to be accessible.
        /// </summary>
        private RightMode GetAdviceRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;

            Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);

            if (dossier == null) return RightMode.None;

            int value = collaborator.DroitConseil_(dossier);

            if (value > 0 && !new CoalaFilename(dossier.ClusterConseil).CheckPermissions())
            {
                return RightMode.None;
            }

            return (RightMode) value;
        }

        /// <summary>
        /// Per-company right for managing the company itself. The caller at 30 and 41 only tests
        /// the result against RightMode.None, so any positive value counts as granted. Unlike the
        /// accounting, immobilization and payroll checks, no purchased-application check comes
        /// first; only the collaborator's right and access to the management cluster file decide.
        /// </summary>
        private RightMode GetCompanyManagementRightForCollaborator(Collaborateur collaborator, string companyCode)
        {
            if (collaborator == null) return RightMode.None;

            Dossier dossier = siteCoalaClass._LeSite().DossierDeNom_(companyCode);
            if (dossier == null) return RightMode.None;

            int value = collaborator.DroitGestionDossier_(dossier);

            // A positive right is cancelled when the management cluster file cannot be accessed,
            // so a user never gets a right on data they cannot open. A zero or negative value
            // skips the file check and is returned as is.
            if (value > 0 && !new CoalaFilename(dossier.ClusterGestion).CheckPermissions())
            {
                return RightMode.None;
            }

            return (RightMode) value;
        }

        /// <summary>
        /// Billing and time recording rights do not depend on a company. They come from the
        /// collaborator alone.
        /// </summary>
        private RightMode GetBillingRightForCollaborator(Collaborateur collaborator)
        {
            if (collaborator == null) return RightMode.None;

            return (RightMode)collaborator.DroitFacturation();
        }

        private RightMode GetTimeRecordingRightForCollaborator(Collaborateur collaborator)
        {
            if (collaborator == null) return RightMode.None;

            return (RightMode) collaborator.DroitSaisieDesTemps();
        }

        /// <summary>
        /// Profile-level check across all companies: any of the own, group or all-companies strings
        /// above 0 grants it. Unlike the per-company checks, this one does not guard against a null
        /// collaborator, so a null collaborator fails here.
        /// </summary>
        private bool CollaboratorProfileHasCompanyManagementRigth(Collaborateur collaborator)
        {
            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profilUtilisateur = collaborator._ProfilUtilisateur();
            if (profilUtilisateur == null || profilUtilisateur.Valeurs == null) return false;

            // The three strings are the own, group and all-companies scopes. A value above 0 in
            // any one of them is enough.
            return profilUtilisateur.DroitPourChaine_("Gestion Dossier Dossiers Propres") > 0 ||
                profilUtilisateur.DroitPourChaine_("Gestion Dossier Dossiers Groupe") > 0 ||
                profilUtilisateur.DroitPourChaine_("Gestion Dossier Tous Dossiers") > 0;
        }

        /// <summary>
        /// The profile accounting check gates on the "Comptabilité" purchase, while the per-company
        /// accounting right gates on "Base". The two can therefore disagree for the same user.
        /// </summary>
        private bool CollaboratorProfileHasAccountingRigth(Collaborateur collaborator)
        {
            if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("Comptabilité")) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profilUtilisateur = collaborator._ProfilUtilisateur();
            if (profilUtilisateur == null || profilUtilisateur.Valeurs == null) return false;

            return profilUtilisateur.DroitPourChaine_("Comptabilité Dossiers Propres") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Comptabilité Dossiers Groupe") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Comptabilité Tous Dossiers") > 0;
        }

        private bool CollaboratorProfileHasImmobilizationRigth(Collaborateur collaborator)
        {
            if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("Immobilisations")) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profilUtilisateur = collaborator._ProfilUtilisateur();
            if (profilUtilisateur == null || profilUtilisateur.Valeurs == null) return false;

            return profilUtilisateur.DroitPourChaine_("Immobilisations Dossiers Propres") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Immobilisations Dossiers Groupe") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Immobilisations Tous Dossiers") > 0;
        }

        private bool CollaboratorProfileHasRevisionRigth(Collaborateur collaborator)
        {
            // When the site is EVTEDOR, everyone passes, before any purchase, collaborator or profile
            // test. This also means a null collaborator passes here.
            if (siteCoalaClass._LeSite().EstEVTEDOR()) return true;
        
            // The purchase is checked before the system-collaborator bypass. On a site without the
            // purchase, even a system collaborator is refused.
            if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("OpenRevision")) return false;
            
            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profilUtilisateur = collaborator._ProfilUtilisateur();
            if (profilUtilisateur == null || profilUtilisateur.Valeurs == null) return false;

            return profilUtilisateur.DroitPourChaine_("OpenRevision Dossiers Propres") > 0 ||
                   profilUtilisateur.DroitPourChaine_("OpenRevision Dossiers Groupe") > 0 ||
                   profilUtilisateur.DroitPourChaine_("OpenRevision Tous Dossiers") > 0;
        }

        /// <summary>
        /// The time budget profile check is gated on "BudgetsPlanning", while the per-company time
        /// budget right above has no purchase gate.
        /// </summary>
        private bool CollaboratorProfileHasTimeBudgetRigth(Collaborateur collaborator)
        {
            if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("BudgetsPlanning")) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profilUtilisateur = collaborator._ProfilUtilisateur();
            if (profilUtilisateur == null || profilUtilisateur.Valeurs == null) return false;

            return profilUtilisateur.DroitPourChaine_("Budgets Dossiers Propres") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Budgets Dossiers Groupe") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Budgets Tous Dossiers") > 0;
        }

        /// <summary>
        /// Payroll profile check: a "PayeCabinet" purchase is required, then any of the three
        /// "Gestion Personnel" scope strings above 0.
        /// </summary>
        private bool CollaboratorProfileHasPayrollRigth(Collaborateur collaborator)
        {
            if(!siteCoalaClass._LeSite().GestionDesDroits.AAcheteAppli_("PayeCabinet")) return false;

            if (collaborator.EstSysteme()) return true;

            ProfilUtilisateur profilUtilisateur = collaborator._ProfilUtilisateur();
            if (profilUtilisateur == null || profilUtilisateur.Valeurs == null) return false;

            return profilUtilisateur.DroitPourChaine_("Gestion Personnel Dossiers Propres") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Gestion Personnel Dossiers Groupe") > 0 ||
                   profilUtilisateur.DroitPourChaine_("Gestion Personnel Tous Dossiers") > 0;
        }

        #endregion
    }
}
