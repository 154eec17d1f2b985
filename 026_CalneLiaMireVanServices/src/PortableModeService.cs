/*
 * Reports portable-mode state from two static singletons and an injected IPortableManager.
 * Connected mode needs a local directory configured and a non-local database. Disconnected mode
 * depends only on the database being local. Extracted-company checks go to the manager's list.
 */
using System;
using CalneLia.MireVan.Services.Interfaces;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Database.Sos;

namespace CalneLia.MireVan.Services
{
    public class PortableModeService
    {
        public PortableModeService(IPortableManager portableManager)
        {
            // Rejecting null here lets the other members call the manager without checks.
            PortableManager = portableManager ?? throw new ArgumentNullException("portableManager");
        }

        private IPortableManager PortableManager { get; }

        public bool IsInConnectedPortableMode()
        {
            return ConfigurerCoala.configurerCoalaClass._RepertoireLocal() != null && !DataBaseEs.dataBaseEsClass._LaDataBase().IsLocal;
        }

        public bool IsInDeconnectedPortableMode()
        {
            return DataBaseEs.dataBaseEsClass._LaDataBase().IsLocal;
        }

        public bool IsExtractedCompany(string companyCode)
        {
            // List Contains does an exact, case-sensitive match against the list the manager
            // returns on this call.
            return GetExtractedCompaniesCode().Contains(companyCode);
        }

        private System.Collections.Generic.List<string> GetExtractedCompaniesCode()
        {
            return PortableManager.GetExtractedCompaniesCode();
        }
    }
}
