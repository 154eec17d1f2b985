/*
 * Contract yielding the codes of companies reported as extracted, as strings.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.MireVan.Services.Interfaces
{
    public interface IPortableManager
    {
        List<String> GetExtractedCompaniesCode();
    }
}
