/*
 * Describes an application: its identity, display texts and URLs, its editor, the permissions it
 * lists, whether it is enabled, and its scope.
 */
using System;
using System.Collections.Generic;

namespace CalneLia.Core.Model.CloudConnector
{
    public interface IApplication
    {
        Guid Id { get; set; }

        string Name { get; set; }

        string Description { get; set; }

        bool Private { get; set; }

        string Url { get; set; }

        string LogoUrl { get; set; }

        string Type { get; set; }

        Guid EditorId { get; set; }

        string EditorName { get; set; }

        List<IPermission> Permissions { get; set; }

        bool Enabled { get; set; }

        /// <summary>
        /// Serialized as accountancyPractice or company through the EnumMember values.
        /// </summary>
        ApplicationScope Scope { get; set; }
    }
}
