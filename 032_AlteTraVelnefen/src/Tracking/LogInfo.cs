/*
 * Writes field-level change history when a payroll object is committed. InterceptCommit gets the
 * tracking services from SbfServiceContainer and stops when either service is missing, the web
 * context has tracking off, or the object disables tracking. Otherwise it passes creates (only if
 * insert logging is on) and pending updates to TrackChange. TrackChange asks the IDataLinkLogInfo
 * descriptor of each property for a label and old and new values, drops unchanged pairs, and
 * formats both sides through GetDisplayValue. It then sends one ChangeTrackingCreateParameter per
 * changed property.
 */
using AlteTra.Velnefen.Main;
using AlteTra.Model.Main;
using AlteTra.Model.Outils;
using AlteTra.Model.Tracking;
using System;
using System.Linq;
using Valdera.Kernel.Meta;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Domains;
using Valdera.Kernel.Core;

namespace AlteTra.Velnefen.Tracking
{
    public static class LogInfo
    {
        #region String Constants
        /// <summary>
        /// Shown for any null or empty value, and for a Guid whose related object has no display
        /// name or cannot be loaded.
        /// </summary>
        public const string Vide = "Vide";
        /// <summary>
        /// Byte array contents are never logged; a non-empty value is shown only as this marker.
        /// </summary>
        private const string Modifie = "Modifié(e)";
        public const string Coche = "Coché";
        public const string NonCoche = "Non coché";
        public const string Oui = "Oui";
        public const string Non = "Non";

        #endregion

        #region Entry Point
        /// <summary>
        /// Any one of the three conditions disables tracking: no field tracking service, no context
        /// service or context tracking off, or EnableLogTracking false on the object.
        /// </summary>
        private static bool SkipTracking(Velnefen.Main.PaieObject paieObjet, IChangeTrackingContextService sopHttpService, IFieldChangeTrackingService fieldChangeTrackingService)
        {
            return !TrackingServiceEnabled(fieldChangeTrackingService) || !TrackingServiceWebContextEnabled(sopHttpService) || !paieObjet.EnableLogTracking;
        }

        private static bool TrackingServiceEnabled(IFieldChangeTrackingService fieldChangeTrackingService)
        {
            return fieldChangeTrackingService != null;
        }
        private static bool TrackingServiceWebContextEnabled(IChangeTrackingContextService sopHttpService)
        {
            return sopHttpService != null && sopHttpService.ChangeTrackingEnabled();
        }
        #endregion
        public static void InterceptCommit(PaieObject paieObject, UbiBaseObject.StateEnum transactionState)
        {
            var sopHttpService = SbfServiceContainer.Instance.GetService<IChangeTrackingContextService>();
            var fieldChangeTrackingService = SbfServiceContainer.Instance.GetService<IFieldChangeTrackingService>();
            if (SkipTracking(paieObject, sopHttpService, fieldChangeTrackingService))
            {
                return;
            }

            UbiBaseObject.Factory mainFactory = GetFactory(sopHttpService.GetMainFactoryName());
            UbiBaseObject.Factory factory = paieObject.GetFactory();
            UbiBaseObject beforeUpdate = paieObject.VelnefenContext.BeforeUpdates;
            IPaieMainManager mainManager = paieObject.MainManager;

            // Only these two states are logged; every other state, such as a deletion, writes
            // nothing.
            switch (transactionState)
            {
                case UbiBaseObject.StateEnum.Create:
                    if (paieObject.EnableLogTrackingInsert)
                    {
                        TrackChange(sopHttpService, fieldChangeTrackingService, paieObject, transactionState);
                    }
                    break;
                case UbiBaseObject.StateEnum.ModifiedNotPersistant:
                    TrackChange(sopHttpService, fieldChangeTrackingService, paieObject, transactionState);
                    break;
            }
        }
        #region Commons
        /// <summary>
        /// Each property that survives every filter and differs between old and new becomes one
        /// separate CreateLogTracking call, so one commit can produce several history rows.
        /// </summary>
        private static void TrackChange(IChangeTrackingContextService webContextService, IFieldChangeTrackingService fieldChangeTrackingService, PaieObject paieObject, UbiBaseObject.StateEnum transactionState)
        {
            var mainFactory = GetFactory(webContextService.GetMainFactoryName());
            var factory = paieObject.GetFactory();
            var beforeUpdate = paieObject.VelnefenContext.BeforeUpdates;
            var mainManager = paieObject.MainManager;
            foreach (var prop in factory.Properties)
            {
                // Framework-excluded, computed and audit columns are skipped before any descriptor
                // lookup.
                if (SkipColumn(paieObject, prop))
                    continue;
                // A property with no registered descriptor is not tracked at all, so only fields
                // listed in DataLinkFields ever reach the log.
                var dataLinkLog = webContextService.DataLinkFields.Lookup(paieObject, prop);
                if (dataLinkLog == null)
                    continue;
                var displayPropertyName = dataLinkLog.GetPropertyDisplayName(paieObject, prop);
                // A descriptor can decline a property by returning a null label, for example a
                // rubric whose Numero differs.
                if (displayPropertyName == null)
                    continue;

                var oldValue = GetOldValue(dataLinkLog, paieObject, transactionState, prop);
                var newValue = GetNewValue(dataLinkLog, paieObject, transactionState, prop);
                // Updates compare through the property domain, so equal values in different forms
                // are not logged. Creates compare the ToString forms, and null on both sides
                // counts as equal.
                if (transactionState == UbiBaseObject.StateEnum.ModifiedNotPersistant)
                {
                    if (prop.Domain.CompareValues(oldValue, newValue) == 0)
                        continue;
                }
                else
                {
                    if (string.Compare(oldValue != null ? oldValue.ToString() : null, newValue != null ? newValue.ToString() : null) == 0)
                        continue;
                }
                // Values are formatted only after the comparison, so formatting never decides
                // whether a change is logged.
                var oldValueDisplay = GetDisplayValue(paieObject, oldValue != null ? oldValue.ToString() : null, factory, prop);
                var newValueDisplay = GetDisplayValue(paieObject, newValue != null ? newValue.ToString() : null, factory, prop);
                // Item1 and Item2 stay null when the object is the screen's root object.
                Tuple<string, Guid?> infoSousObject = GetInfoSousObjet(paieObject, mainFactory, factory, prop);
                var createLogTracking = CreateParameter(webContextService, infoSousObject.Item1, prop.Name, displayPropertyName, oldValueDisplay, newValueDisplay, infoSousObject.Item2);
                fieldChangeTrackingService.CreateLogTracking(mainManager, createLogTracking);
            }
        }

        /// <summary>
        /// Returns null for states other than update and create. For a create, the descriptor gets
        /// null and must supply the old value itself.
        /// </summary>
        private static object GetOldValue(IDataLinkLogInfo dataLink, PaieObject paieObject, UbiBaseObject.StateEnum transactionState, UbiProperty property)
        {
            if (transactionState == UbiBaseObject.StateEnum.ModifiedNotPersistant)
            {
                // The old value of an update comes from the before-update snapshot in the Velnefen
                // context.
                return dataLink.GetOldValue(paieObject, property, paieObject.VelnefenContext.BeforeUpdates.GetPropertyValue(property), transactionState);
            }
            else
                if (transactionState == UbiBaseObject.StateEnum.Create)
                return dataLink.GetOldValue(paieObject, property, null, transactionState);
            return null;
        }

        /// <summary>
        /// For a create the descriptor also gets null, so descriptors such as the rubric one supply
        /// Coche themselves.
        /// </summary>
        private static object GetNewValue(IDataLinkLogInfo dataLink, PaieObject paieObject, UbiBaseObject.StateEnum transactionState, UbiProperty property)
        {
            if (transactionState == UbiBaseObject.StateEnum.ModifiedNotPersistant)
            {
                return dataLink.GetNewValue(paieObject, property, paieObject.GetPropertyValue(property), transactionState);
            }
            else
                if (transactionState == UbiBaseObject.StateEnum.Create)
                return dataLink.GetNewValue(paieObject, property, null, transactionState);
            return null;
        }
        #endregion
        #region ObjectLoader
        /// <summary>
        /// Queries by primary key and returns an object only when exactly one row matches. Zero
        /// rows, several rows, or a result that is not a PaieObject all give null.
        /// </summary>
        private static PaieObject LoadObject(SbfBaseMainManager mainManager, UbiBaseObject.Factory factory, Guid instanceId)
        {
            SbfQueryContext qc = new SbfQueryContext(mainManager, factory)
            .SetIndexToQuery(factory.PrimaryKey)
            .SetValuesForIndex(instanceId);
            UbiCollection objcol = qc.Query();
            if (objcol.Count == 1)
            {
                return objcol[0] as PaieObject;
            }
            return null;
        }
        #endregion
        #region DisplayValue
        /// <summary>
        /// Resolves a Guid to readable text in priority order: the object's own
        /// ILogHistoryValueProvider, then the display name of the related object, then the raw Guid
        /// string.
        /// </summary>
        private static string GetGuidDisplayValue(PaieObject paieObject, UbiBaseObject.Factory factory, UbiProperty property, Guid guid)
        {
            if (paieObject is ILogHistoryValueProvider)
            {
                string displayValue = ((ILogHistoryValueProvider)paieObject).GetLogHistoryValue(property, guid);
                // A null answer from the provider falls through to the relation lookup rather than
                // being logged.
                if (displayValue != null)
                    return displayValue;
            }


            // A non-empty result is the name of the factory that the Guid points into.
            string relationProperty = FindRelationProperty(factory, property);
            if (!string.IsNullOrEmpty(relationProperty))
            {
                UbiBaseObject.Factory childOfFactory = GetFactory(relationProperty);

                // The null-conditional access covers a failed load, which then shows Vide.
                PaieObject subObject = LoadObject(paieObject.MainManagerObject, childOfFactory, guid);
                var dip = subObject?.DisplayNameFromForeignTable;
                if (!string.IsNullOrEmpty(dip))
                    return dip;
                return Vide;
            }
            // Without a relation expression the Guid itself is logged, for example as 36
            // characters in hyphenated form.
            return guid.ToString();
        }
        /// <summary>
        /// Turns a raw string value into the text stored in the log, chosen by the property's
        /// domain; domains not listed are returned unchanged.
        /// </summary>
        public static string GetDisplayValue(PaieObject paieObject, string strValue, UbiBaseObject.Factory factory, UbiProperty property)
        {
            if (string.IsNullOrEmpty(strValue))
                return Vide;
            if (property.Domain is UbiGuid.Domain)
            {
                // new Guid throws FormatException if the stored string is not a valid Guid.
                return GetGuidDisplayValue(paieObject, factory, property, new Guid(strValue));
            }
            if (property.Domain is UbiBoolean.Domain)
            {
                // Example: a string that parses to false becomes "Non coché", and any true value
                // becomes "Coché".
                bool val = (bool)property.Domain.ParseValue(strValue);
                if (!val)
                    return NonCoche;
                return Coche;
            }
            // Empty strings already returned Vide above, so every byte array reaching here is
            // logged as the Modifie marker.
            if (property.Domain is UbiByteArray.Domain)
            {
                if (!string.IsNullOrEmpty(strValue))
                    return Modifie;
                return Vide;
            }
            if (property.Domain is UbiDecimal.Domain)
            {
                // Decimals always show two places, so 7 becomes 7.00. Convert.ToDecimal uses the
                // current culture to parse the string.
                return Convert.ToDecimal(strValue).ToString("0.00");
            }
            return strValue;
        }
        #endregion

        #region column filter
        /// <summary>
        /// Excludes columns the framework itself skips, computed properties with an expression, and
        /// five named date and internal columns, so they never appear in history.
        /// </summary>
        private static bool SkipColumn(PaieObject paieObject, UbiProperty property)
        {
            if (UbiBaseObject.SkipColumn(paieObject.Cache, property, paieObject.Cache.ConnectionInfo.Dialect))
                return true;
            if (!string.IsNullOrEmpty(property.ExpressionStr))
                return true;

            if ((property.Name == "DateModification" || property.Name == "DateCreation" || property.Name == "DateFinValidite" || property.Name == "IdBulletinEnCours" || property.Name == "StatutInterne"))
                return true;

            return false;
        }
        #endregion
        #region Utils
        /// <summary>
        /// The name is looked up in PaieWorld; it is either the main factory name from the web
        /// context or the prefix found by FindRelationProperty.
        /// </summary>
        private static UbiBaseObject.Factory GetFactory(string name)
        {
            return PaieWorld.Instance.LookupFactory(name);
        }


        /// <summary>
        /// Factories are compared by reference. A property of a child object records that factory's
        /// name and the child's InstanceId, so the log row can be tied to the sub-object under the
        /// root.
        /// </summary>
        private static Tuple<string, Guid?> GetInfoSousObjet(PaieObject paie, UbiBaseObject.Factory rootFactory, UbiBaseObject.Factory factoryEncours, UbiProperty property)
        {
            if (rootFactory != factoryEncours)
            {
                return new Tuple<string, Guid?>(factoryEncours.Name, paie.InstanceId);
            }
            return new Tuple<string, Guid?>(null, null);
        }

        /// <summary>
        /// Finds a computed property whose expression uses this property as a primary key index and
        /// returns the text before the first dot. Example: for property IdAbc, an expression
        /// Abc.IdxPrimaryKey(IdAbc).Nom gives Abc. The first match in property order wins, and null
        /// means no relation.
        /// </summary>
        public static string FindRelationProperty(UbiBaseObject.Factory factory, UbiProperty prop)
        {
            // The closing parenthesis is part of the search text, so IdAbc does not match an
            // expression for IdAbcd.
            string find = ".IdxPrimaryKey(" + prop.Name + ")";
            foreach (var prop1 in factory.Properties)
            {
                if (!string.IsNullOrEmpty(prop1.ExpressionStr) && prop1.ExpressionStr.Contains(find))
                {
                    var abc = prop1.ExpressionStr.Substring(0, prop1.ExpressionStr.IndexOf('.'));
                    return abc;
                }
            }
            return null;
        }
        #endregion
        #region ChangeTypeTrackingCreateParameter
        /// <summary>
        /// Combines the per-property values with screen and root-object data taken from the web
        /// context at the moment of the call.
        /// </summary>
        private static ChangeTrackingCreateParameter CreateParameter(IChangeTrackingContextService trackingService, string sousOjet, string propertyName, string displayName, string oldvalue, string newValue, Guid? idSousObjet)
        {
            var createParam = new ChangeTrackingCreateParameter();
            createParam.NomEcran = trackingService.GetScreenName();
            createParam.NomPropriete = propertyName;
            createParam.LibellePropriete = displayName;
            createParam.AncienneValeur = oldvalue;
            createParam.NouvelleValeur = newValue;
            // GetIdMainBindingObject must have a value here; .Value on an empty nullable throws
            // InvalidOperationException.
            createParam.IdRootObjet = trackingService.GetIdMainBindingObject().Value;
            createParam.RootObjet = trackingService.GetMainFactoryName();
            createParam.SousObjet = sousOjet;
            createParam.IdSousObjet = idSousObjet;
            return createParam;
        }
        #endregion
    }
}
