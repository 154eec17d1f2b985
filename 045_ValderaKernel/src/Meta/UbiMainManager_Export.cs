/*
 * Contracts for XML import and export. A manager keeps named export configurations, writes
 * instances to an XmlDocument and imports documents back, reporting problems through
 * UbiErrorContainer. Dictionary entries map class and property names to aliases and alias type
 * names.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.IO;
using Valdera.Kernel.Sql;

using Sage.Shared.MetaModel;
using Valdera.Kernel.DataBinding;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Security;
using System.Windows.Forms;
using Valdera.Kernel;


namespace Valdera.Kernel.Meta
{
    public interface IUbiExportManager
    {
        UbiList<IUbiExportConfiguration> GetAllExportConfigurations();
        IUbiExportConfiguration GetExportConfiguration(int exportId);
        IUbiExportConfiguration CreateExportConfiguration(string name, string configuration);
        bool Delete(IUbiExportConfiguration instance, UbiErrorContainer errorContainer);
        /// <summary>
        /// Returns its own error container. The flags decide whether new objects may be created,
        /// whether secondary keys are used for matching, and whether warnings are accepted.
        /// </summary>
        UbiErrorContainer ImportXmlDocument(XmlDocument document, IUbiExportConfiguration importConfiguration, bool allowCreations, bool useSecondaryKeys, bool acceptWarnings);
        XmlDocument ExportToXmlDocument(IUbiExportConfiguration exportConfiguration, UbiErrorContainer errors);
        /// <summary>
        /// Overload that exports only the supplied instances instead of what the configuration
        /// would select.
        /// </summary>
        XmlDocument ExportToXmlDocument(IUbiExportConfiguration exportConfiguration, IEnumerable instances, UbiErrorContainer errors);
        UbiList<IUbiExportDictionaryEntry> DictionaryEntries { get; }
        /// <summary>
        /// Entries can be found either by factory, property and type names, or by factory name and
        /// alias.
        /// </summary>
        IUbiExportDictionaryEntry GetDictionaryEntryByType(string factoryName, string propertyName, string typeName);
        IUbiExportDictionaryEntry GetDictionaryEntryByAlias(string factoryName, string alias);
    }

    public interface IUbiExportConfiguration
    {
        int Id { get; set; }
        string Name { get; set; }
        string Configuration { get; set; }
        /// <summary>
        /// Both the raw Configuration string and this parsed view configuration are settable.
        /// </summary>
        MetaViewConfiguration ViewConfiguration { get; set;}
    }

    public interface IUbiExportDictionaryEntry
    {
        string ClassName { get; set; }
        string PropertyName { get; set; }
        string Alias { get; set; }
        string AliasTypeName { get; set; }
    }

}
