/*
 * Persisted preference that IAdministrationManager looks up by key, by type and subtype, or by id.
 * Its value is exposed both as a string and as an XmlDocument, and GetComplexObjPreference returns
 * a UbiSerializableObject.
 */
using System;
using System.Xml;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;

namespace AlteTra.Orchestra.Model.Administration
{
    [UbiPersistence]
    [UbiTransactable("", TransactionLevel.Allowed, false, false, false, false)]
    public interface IPreference : AlteTra.Orchestra.Model.Main.IPaieOrchestraTransactable
    {
        #region Properties

        String Key { get; set; }

        String ClassType { get; set; }

        String Value { get; set; }
        XmlDocument XmlValue { get; set; }

        /// <summary>
        /// TypeEnum is nullable, and GetPreferencesByType takes a nullable type as well.
        /// </summary>
        TypePreference? TypeEnum { get; set; }

        String Label { get; set; }

        String SubType { get; set; }

        /// <summary>
        /// Return the subtype friendly name
        /// </summary>
        String SubTypeFriendlyName { get; }

        #endregion

        #region Relationships

        #endregion

        #region Custom

        UbiSerializableObject GetComplexObjPreference();

        #endregion
    }
}
