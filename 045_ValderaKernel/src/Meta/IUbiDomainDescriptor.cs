/*
 * Persistent, scriptable description of a value domain, with id, name and type. Its options are
 * exposed both as a raw string and as a dictionary, with formatting and parsing for edit fields.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Remoting;
using Valdera.Kernel.Sql;
using Valdera.Kernel.Reflection;
using Valdera.Kernel.DataBinding;


namespace Valdera.Kernel.Meta
{
    public interface IUbiDomainDescriptor : UbiTransactable, UbiPropertyContainer, UbiBindable, UbiClassInstance, UbiScriptable
    {
        long Id { get; set; }
        string Name { get; set; }
        UbiDomainDescriptorObject.DomainTypeEnum DomainType { get; set; }
        string Options { get; set; }
        UbiDomainDescriptorObject.OptionsDictionnary OptionsAsDictionnary { get; set; }
        UbiDomain DomainForRawValue { get; }
        string EditFormat(Object val);
        /// <summary>
        /// Parsing takes the target object, the property name and an error container along with the
        /// text.
        /// </summary>
        object EditParse(UbiPropertyContainer obj, String propertyName, string val, UbiErrorContainer errors);
        /// <summary>
        /// Overload typed on the interface, separate from object.Equals.
        /// </summary>
        Boolean Equals(IUbiDomainDescriptor domainDescriptor);
    }
}
