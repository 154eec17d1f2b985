/*
 * Moves business objects between the cache and XML under a view configuration, and stores those
 * configurations along with alias entries that rename types and properties in the XML. Export
 * walks the enabled root nodes of a configuration and turns each matching instance into an
 * element, recursing through ExportCollection and ExportInstanceToXml for nested references and
 * collections and writing plain properties as text. Import runs inside one transaction scope:
 * ImportCollection feeds each child element through ImportNode to ImportInstance. ImportInstance
 * resolves the type and properties, using aliases when names differ, finds an existing instance by
 * key or creates one, and recurses for reference and collection properties. Export configurations
 * keep their view configuration as serialized XML text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Expressions;
using Valdera.Kernel.Meta;
using Sage.Shared.MetaModel;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;

namespace Valdera.Kernel.Meta
{

    [Serializable]
    public sealed class UbiExportManagerObject : UbiManagerObject, IUbiExportManager
    {
        /// <summary>
        /// Chooses which information message ImportInstance adds at its end. None is only the
        /// starting value before the key lookup; every path that reaches the end has switched it to
        /// Update or Create.
        /// </summary>
        private enum ImportEditingMode
        {
            None,
            Create,
            Update
        }

        [Serializable]
        public class Factory : UbiManagerObject.Factory
        {
            internal readonly UbiExportConfigurationObject.Factory ExportConfigurationFactory;
            internal readonly UbiExportDictionaryEntryObject.Factory ExportDictionaryEntryFactory;
            public readonly UbiProperty ColExportsProperty;
            public readonly UbiProperty DictionaryEntriesProperty;

            public Factory(UbiBaseWorld world)
                : base(world, typeof(UbiExportManagerObject), "ExportManager")
            {
                ExportConfigurationFactory = new UbiExportConfigurationObject.Factory(this);
                ExportDictionaryEntryFactory = new UbiExportDictionaryEntryObject.Factory(this);

                // The index expression has one wildcard, matching the single Id column that the
                // configuration factory makes its IdxPrimaryKey.
                ColExportsProperty = new UbiProperty(this, "Exports",
                    UbiCollection.DefaultDomain,
                    "UbiExportConfiguration.IdxPrimaryKey(*)");

                // Three wildcards, matching the factory, property and type names that
                // GetDictionaryEntryByType passes to the same index.
                DictionaryEntriesProperty = new UbiProperty(this, "DictionaryEntries",
                    UbiCollection.DefaultDomain,
                    "UbiExportDictionaryEntry.IdxPrimaryKey(*,*,*)");
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new UbiExportManagerObject(this, mainMng);
            }
        }

        private UbiExportManagerObject(UbiExportManagerObject.Factory factory, UbiMainManager mainMng) : base(factory,
            mainMng)
        {
        }

        #region IUbiExportManager Members

        public UbiList<IUbiExportDictionaryEntry> DictionaryEntries
        {
            get
            {
                return (UbiList<IUbiExportDictionaryEntry>) CollectionPropertyValue(Model().DictionaryEntriesProperty);
            }
        }

        public IUbiExportDictionaryEntry GetDictionaryEntryByType(string factoryName, string propertyName,
            string typeName)
        {
            // Each name goes through UbiString.QuoteTrim before being joined into an
            // IdxPrimaryKey(f,p,t) expression for GetValue. ExportInstanceToXml tests the result
            // for null and falls back to the property name when no entry exists.
            return (IUbiExportDictionaryEntry) GetValue(
                "UbiExportDictionaryEntry.IdxPrimaryKey(" + UbiString.QuoteTrim(factoryName) + "," +
                UbiString.QuoteTrim(propertyName) + "," + UbiString.QuoteTrim(typeName) + ")");
        }

        public IUbiExportDictionaryEntry GetDictionaryEntryByAlias(string factoryName, string alias)
        {
            // Looks an entry up by owner name and alias. On import, the owner is the parent
            // element's name when resolving a type and the resolved type name when resolving a
            // property.
            return (IUbiExportDictionaryEntry) GetValue("UbiExportDictionaryEntry.ByAlias(" +
                                                        UbiString.QuoteTrim(factoryName) + "," +
                                                        UbiString.QuoteTrim(alias) + ")");
        }

        public UbiList<IUbiExportConfiguration> GetAllExportConfigurations()
        {
            return (UbiList<IUbiExportConfiguration>) CollectionPropertyValue(Model().ColExportsProperty);
        }

        public IUbiExportConfiguration GetExportConfiguration(int exportId)
        {
            // The id is numeric, so it is written unquoted, unlike the string keys in the lookups
            // above.
            return
                (IUbiExportConfiguration)
                    GetValue("UbiExportConfiguration.IdxPrimaryKey(" + exportId.ToString() + ")");
        }

        public IUbiExportConfiguration CreateExportConfiguration(string name, string configuration)
        {
            // Only Name and Configuration are assigned here; Id is not set by this method.
            IUbiExportConfiguration velnefenInstance = (IUbiExportConfiguration) CreateInstance(Model().ExportConfigurationFactory);
            velnefenInstance.Name = name;
            velnefenInstance.Configuration = configuration;
            return velnefenInstance;
        }

        public bool Delete(IUbiExportConfiguration velnefenInstance, UbiErrorContainer errorContainer)
        {
            return base.Delete((UbiBaseObject) velnefenInstance, errorContainer);
        }

        /// <summary>
        /// Exports every cached instance of the factory named by each enabled root node. With no
        /// configuration it adds an error and returns null instead of a document.
        /// </summary>
        public XmlDocument ExportToXmlDocument(IUbiExportConfiguration exportConfiguration, UbiErrorContainer errors)
        {
            // Export reads the whole cache, so it must run in the velnefen layer.
            AssertVelnefenLayer();
            if (exportConfiguration == null)
            {
                errors.AddError(World.ErrorMessageProvider.ExportManagerConfigurationIsNotSet);
                return null;
            }

            // The document is returned from inside the using block, so the context is disposed
            // only after export has finished.
            using (SbfContext context = SbfContext.FromMainManager(MainManager))
            {
                // ViewConfiguration deserializes the stored text on every read, so it is read once
                // here and reused for the whole walk.
                MetaViewConfiguration rootConfig = exportConfiguration.ViewConfiguration;
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement rootElt = xmlDoc.CreateElement("Export");
                xmlDoc.AppendChild(rootElt);

                UbiCache cache = VelnefenContext.Cache;
                foreach (MetaViewConfiguration.Node node in rootConfig.Nodes)
                {
                    if (!node.Enabled)
                        continue;
                    // A root node's name is the external name of a factory, and all its cached
                    // instances are queried before filtering by ExportCollection.
                    UbiBaseObject.Factory factory = cache.World.FindFactoryByExternalName(node.Name);
                    UbiCollection instances = cache.QueryInstances(factory);
                    ExportCollection(context, this, rootElt, instances, cache, node.ChildConfiguration, errors);
                }

                return xmlDoc;
            }
        }

        /// <summary>
        /// Exports only the given instances, grouped by the factory of each root node. Instances
        /// whose factory matches no enabled node are dropped without any message.
        /// </summary>
        public XmlDocument ExportToXmlDocument(IUbiExportConfiguration exportConfiguration, IEnumerable velnefenInstances,
            UbiErrorContainer errors)
        {
            if (exportConfiguration == null)
            {
                errors.AddError(World.ErrorMessageProvider.ExportManagerConfigurationIsNotSet);
                return null;
            }

            MetaViewConfiguration rootConfig = exportConfiguration.ViewConfiguration;

            // Preparing instances by factories
            Dictionary<UbiBaseObject.Factory, UbiCollection> instancesByFactories =
                new Dictionary<UbiBaseObject.Factory, UbiCollection>();
            // The enabled nodes are kept so the second loop writes factories in configuration
            // order, not in the order the instances arrive.
            List<MetaViewConfiguration.Node> enabledNodes = new List<MetaViewConfiguration.Node>();
            foreach (MetaViewConfiguration.Node node in rootConfig.Nodes)
            {
                if (!node.Enabled)
                    continue;
                enabledNodes.Add(node);

                UbiBaseObject.Factory factory = World.FindFactoryByExternalName(node.Name);
                // If two nodes name the same factory, the later one replaces the collection, and
                // both nodes then export that one shared collection.
                instancesByFactories[factory] = factory.NewCollection();
            }

            // Each element is cast to UbiBaseObject, so a different item type throws
            // InvalidCastException. Matching uses the exact factory object returned by GetFactory.
            foreach (UbiBaseObject bizObject in velnefenInstances)
            {
                UbiCollection instanceCollection;
                if (instancesByFactories.TryGetValue(bizObject.GetFactory(), out instanceCollection))
                    instanceCollection.Add(bizObject);
            }

            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootElt = xmlDoc.CreateElement("Export");
            xmlDoc.AppendChild(rootElt);

            // Unlike the cache-wide overload, the context comes from the lazy scope evaluator
            // rather than from the main manager.
            using (SbfContext context = SbfContext.FromLazyScopeEvaluator())
            {
                UbiCache cache = VelnefenContext.Cache;

                foreach (MetaViewConfiguration.Node node in enabledNodes)
                {
                    // The same name lookup as in the first loop, so the key added there is found
                    // here.
                    UbiBaseObject.Factory factory = World.FindFactoryByExternalName(node.Name);
                    UbiCollection instances = instancesByFactories[factory];
                    ExportCollection(context, this, rootElt, instances, cache, node.ChildConfiguration, errors);
                }

                return xmlDoc;
            }
        }

        #endregion

        /// <summary>
        /// Imports the children of the document element inside one transaction scope. The scope is
        /// committed only when the collected messages are accepted for the given acceptWarnings,
        /// and the container is returned whether or not it committed, so callers must check it.
        /// </summary>
        public UbiErrorContainer ImportXmlDocument(XmlDocument document, IUbiExportConfiguration importConfiguration,
            bool allowCreations, bool useSecondaryKeys, bool acceptWarnings)
        {
            UbiErrorContainer errors = new UbiErrorContainer();
            List<XmlNode> pendingNodes = new List<XmlNode>();

            XmlElement rootNode = document.DocumentElement;
            using (UbiTransactionScope scope = new UbiTransactionScope(MainManager))
            {
                // The context covers only the import walk; acceptance is checked and the commit
                // made after it is disposed, still inside the transaction scope.
                using (SbfContext context = SbfContext.FromScope(scope))
                {
                    ImportCollection(context, rootNode,
                        importConfiguration == null ? null : importConfiguration.ViewConfiguration, allowCreations,
                        errors, true, pendingNodes, useSecondaryKeys);
                }
                if (errors.IsAccepted(acceptWarnings))
                    scope.Commit(errors, acceptWarnings);
            }

            return errors;
        }

        /// <summary>
        /// Used for nested collections: lookForConfigNode is false, so the given view configuration
        /// applies directly to every child element.
        /// </summary>
        private List<UbiBaseObject> ImportCollection(SbfContext context, XmlNode rootNode,
            MetaViewConfiguration rootViewConfig, bool allowCreations,
            UbiErrorContainer errors, List<XmlNode> pendingNodes, bool useSecondaryKeys)
        {
            return ImportCollection(context, rootNode, rootViewConfig, allowCreations, errors, false,
                pendingNodes, useSecondaryKeys);
        }

        /// <summary>
        /// Imports in two passes. The first imports every child and lets nested vital references
        /// that have no current object be deferred into levelPendingNodes. The second re-imports
        /// those deferred nodes with a null pending list, so they cannot be deferred again and are
        /// created or found now. Results from both passes are returned together; null results are
        /// left out.
        /// </summary>
        private List<UbiBaseObject> ImportCollection(SbfContext context, XmlNode rootNode,
            MetaViewConfiguration rootViewConfig, bool allowCreations,
            UbiErrorContainer errors, bool lookForConfigNode, List<XmlNode> pendingNodes, bool useSecondaryKeys)
        {
            List<UbiBaseObject> collection = new List<UbiBaseObject>();
            List<XmlNode> levelPendingNodes = new List<XmlNode>();
            UbiBaseObject instance;
            foreach (XmlNode childNode in rootNode.ChildNodes)
            {
                instance = ImportNode(context, childNode, rootViewConfig, lookForConfigNode, allowCreations, errors,
                    levelPendingNodes, useSecondaryKeys);
                if (instance != null)
                    collection.Add(instance);
            }
            foreach (XmlNode pendingNode in levelPendingNodes)
            {
                instance = ImportNode(context, pendingNode, rootViewConfig, lookForConfigNode, allowCreations, errors,
                    null, useSecondaryKeys);
                if (instance != null)
                    collection.Add(instance);
            }
            return collection;
        }

        /// <summary>
        /// Picks the view configuration for one element. With no root configuration, the element is
        /// imported unfiltered. At the top level, the root must hold an enabled-or-not node named
        /// like the element with a child configuration, or the element is skipped by returning
        /// null. Nested levels use the root configuration as it is.
        /// </summary>
        private UbiBaseObject ImportNode(SbfContext context, XmlNode node, MetaViewConfiguration rootViewConfig,
            bool lookForConfigNode, bool allowCreations, UbiErrorContainer errors,
            List<XmlNode> pendingNodes, bool useSecondaryKeys)
        {
            MetaViewConfiguration viewConfig;
            if (rootViewConfig == null)
                viewConfig = null;
            else if (lookForConfigNode)
            {
                MetaViewConfiguration.Node viewConfigNode = rootViewConfig[node.Name];
                if (viewConfigNode == null || viewConfigNode.ChildConfiguration == null)
                    return null;
                viewConfig = viewConfigNode.ChildConfiguration;
            }
            else
            {
                viewConfig = rootViewConfig;
            }

            // addVitalInstancesToPendingNodes is false, so an element reached directly through
            // ImportNode is never deferred itself.
            return ImportInstance(context, null, node, viewConfig, allowCreations, errors, false, pendingNodes,
                useSecondaryKeys);
        }

        /// <summary>
        /// Imports one element as an instance and returns it. The instance is either
        /// instanceToEdit, one found by key, or a newly created one. Null is returned when the type
        /// is unknown, the node is deferred, or creations are disabled and no match exists.
        /// </summary>
        private UbiBaseObject ImportInstance(SbfContext context, UbiBaseObject instanceToEdit, XmlNode instanceNode,
            MetaViewConfiguration viewConfig, bool allowCreations, UbiErrorContainer errors,
            bool addVitalInstancesToPendingNodes, List<XmlNode> pendingNodes, bool useSecondaryKeys)
        {
            string actualTypeName = null;

            // The type is resolved in order: alias entry keyed by parent element name and this
            // element name, then the view configuration name, then the element name. For example,
            // an element Item under Order with an alias entry (Order, Item) takes that entry's
            // AliasTypeName.
            if (instanceNode.ParentNode != null)
            {
                IUbiExportDictionaryEntry dictionaryEntry =
                    GetDictionaryEntryByAlias(instanceNode.ParentNode.Name, instanceNode.Name);
                if (dictionaryEntry != null)
                    actualTypeName = dictionaryEntry.AliasTypeName;
            }
            if (string.IsNullOrEmpty(actualTypeName))
                actualTypeName = viewConfig == null ? instanceNode.Name : viewConfig.Name;

            UbiBaseObject.Factory factory = World.LookupFactoryByExternalName(actualTypeName);
            // An unknown type name is an error, and the element's content is not read.
            if (factory == null)
            {
                errors.AddError(instanceToEdit, "", World.ErrorMessageProvider.ExportManagerInvalidFactoryName(actualTypeName));
                return null;
            }

            // A vital reference with no current object is postponed to the enclosing collection's
            // second pass. The whole element is stored and re-imported later through ImportNode.
            if (instanceToEdit == null && addVitalInstancesToPendingNodes && pendingNodes != null)
            {
                pendingNodes.Add(instanceNode);
                return null;
            }

            // Maps each accepted property to a parsed value, or to its XmlElement when the
            // property is expression-backed and must be imported recursively. configNodes exists
            // only when a view configuration is given.
            Dictionary<UbiProperty, object> propertyValues = new Dictionary<UbiProperty, object>();
            Dictionary<UbiProperty, MetaViewConfiguration.Node> configNodes =
                viewConfig == null ? null : new Dictionary<UbiProperty, MetaViewConfiguration.Node>();

            UbiCache cache = VelnefenContext.Cache;
            foreach (XmlNode propertyNode in instanceNode.ChildNodes)
            {
                XmlElement propertyElt = propertyNode as XmlElement;
                if (propertyElt == null)
                    continue;
                // Property names resolve directly first, then through an alias entry owned by the
                // resolved type name; an unresolved name gives a warning and is skipped.
                UbiProperty property = factory.GetPropertyByName(propertyElt.Name);
                if (property == null)
                {
                    IUbiExportDictionaryEntry dictionaryEntry = GetDictionaryEntryByAlias(actualTypeName,
                        propertyElt.Name);
                    if (dictionaryEntry != null)
                        property = factory.GetPropertyByName(dictionaryEntry.PropertyName);
                }

                if (property == null)
                {
                    errors.AddWarning(instanceToEdit, propertyElt.Name,
                        UbiMetaStrings.ExportManagerInvalidProperty(actualTypeName, propertyElt.Name));
                    continue;
                }

                // Only expression-backed, writable or primary-key properties are kept. Read-only
                // key properties stay so they can locate an existing instance; other read-only
                // properties are dropped silently.
                if (!string.IsNullOrEmpty(property.ExpressionStr) | !property.IsReadOnly | property.BelongsToPrimaryKey)
                {
                    // With a view configuration, a property is imported only if an enabled node of
                    // the same name exists. Otherwise it is ignored without a message.
                    if (viewConfig != null)
                    {
                        MetaViewConfiguration.Node configNode = viewConfig[property.Name];
                        if (configNode == null || !configNode.Enabled)
                            continue;
                        configNodes[property] = configNode;
                    }

                    if (!string.IsNullOrEmpty(property.ExpressionStr))
                    {
                        propertyValues[property] = propertyElt;
                    }
                    else
                    {
                        // Only the first text child is parsed. An empty element such as <Name/>
                        // has none and takes the domain's default value.
                        XmlText txtNode = null;
                        foreach (XmlNode childTxtNode in propertyNode.ChildNodes)
                        {
                            XmlText casted = childTxtNode as XmlText;
                            if (casted != null)
                            {
                                txtNode = casted;
                                break;
                            }
                        }

                        object value = txtNode == null
                            ? property.Domain.DefaultValue
                            : property.Domain.ParseValue(txtNode.Value);
                        propertyValues[property] = value;
                    }
                }
            }

            // Set when key properties already hold their values, either on a found instance or on
            // a new instance initialised with the imported GUID. The key properties are then
            // skipped when values are applied.
            bool foundExisting = false; // to know if we already set the primary keys

            ImportEditingMode importMode;
            if (instanceToEdit != null)
            {
                importMode = ImportEditingMode.Update;
            }
            else
            {
                importMode = ImportEditingMode.None;

                UbiIndex keyToUse;
                // The secondary key is used only when requested and defined; otherwise the primary
                // key is used.
                if (useSecondaryKeys)
                {
                    keyToUse = factory.SecondaryKey;
                    if (keyToUse == null)
                        keyToUse = factory.PrimaryKey;
                }
                else
                    keyToUse = factory.PrimaryKey;

                // Key values are gathered in index order. If any key property is absent from the
                // element, no lookup is made and the creation branch follows.
                object[] originalValues = new object[keyToUse.Properties.Length];
                bool keyIsFound = true;
                for (int i = 0; i < keyToUse.Properties.Length; i++)
                {
                    object val;
                    if (!propertyValues.TryGetValue(keyToUse.Properties[i], out val))
                    {
                        keyIsFound = false;
                        break;
                    }
                    originalValues[i] = val;
                }
                if (keyIsFound)
                {
                    importMode = ImportEditingMode.Update;
                    // Queries the chosen index with the gathered values. The as cast turns a
                    // non-object result into null, and a null instance leads to the creation
                    // branch below.
                    instanceToEdit =
                        keyToUse.QueryCollection(
                            context.QueryContext.SetMainManager(MainManager).SetMainFactory(factory).SetIndexToQuery(
                                keyToUse).SetValuesForIndex(originalValues).Context, true, false).FirstElement as
                            UbiBaseObject;
                }

                if (instanceToEdit == null)
                {
                    // Disabled creation is reported as information rather than an error, so it
                    // alone does not block the commit.
                    if (!allowCreations)
                    {
                        errors.AddInformation(null, string.Empty,
                            UbiMetaStrings.ExportManagerCreationsAreDisabled(actualTypeName, null));
                        return null;
                    }

                    // For GUID keys, the imported GUID is reused when present, so the new instance
                    // gets the same key. The cast throws if the parsed value is not a Guid.
                    if (factory.UseGuidAsPK)
                    {
                        UbiProperty keyProperty = factory.PrimaryKey.Properties[0];
                        UbiCore.Assert(keyProperty != null);
                        if (propertyValues.ContainsKey(keyProperty))
                        {
                            Guid targetGuid = (Guid) propertyValues[keyProperty];
                            instanceToEdit = factory.NewInstance(UbiMainManager);
                            instanceToEdit.Init(cache, targetGuid);
                            foundExisting = true;
                        }
                    }

                    if (instanceToEdit == null)
                    {
                        // Without an imported GUID, the instance is initialised with null, and any
                        // key values are then set from the element in the loop below.
                        instanceToEdit = factory.NewInstance(UbiMainManager);
                        instanceToEdit.Init(cache, null);
                    }

                    importMode = ImportEditingMode.Create;
                }
                else
                {
                    foundExisting = true;
                }
            }

            foreach (KeyValuePair<UbiProperty, object> entryPair in propertyValues)
            {
                UbiProperty property = entryPair.Key;
                // Key properties are skipped when already established, so they are never rewritten
                // on a matched or GUID-initialised instance.
                if (foundExisting && property.BelongsToPrimaryKey)
                    continue;

                object val = entryPair.Value;
                XmlElement valXmlElt = val as XmlElement;
                if (valXmlElt != null)
                {
                    // Every property stored with a view configuration also got an entry in
                    // configNodes above, so this lookup finds its node.
                    MetaViewConfiguration viewConfiguration = configNodes == null
                        ? null
                        : configNodes[property].ChildConfiguration;
                    // Collection properties receive the imported children through Add, and
                    // existing members are left in place. A read-only collection gets a warning
                    // and none of the elements are imported.
                    UbiCollection.Domain collectionDomain = property.Domain as UbiCollection.Domain;
                    if (collectionDomain != null)
                    {
                        UbiCollection propColl =
                            (UbiCollection) property.GetInstanceValue(instanceToEdit);
                        if (propColl.IsReadOnly)
                        {
                            errors.AddWarning(instanceToEdit, property, UbiMetaStringsBase.ExportManagerCollectionIsReadOnly);
                            continue;
                        }
                        List<UbiBaseObject> importedObjects = ImportCollection(context, valXmlElt, viewConfiguration,
                            allowCreations, errors, pendingNodes, useSecondaryKeys);
                        foreach (UbiBaseObject anImportedObject in importedObjects)
                        {
                            propColl.Add(anImportedObject);
                        }

                        continue;
                    }

                    // if Vital change the reference, else modify the current one
                    UbiBaseObject originalRef = null;
                    // For a vital relationship, the current referenced object is passed in and
                    // edited in place, and the result is not assigned back. A null current object
                    // makes the nested call defer the element when a pending list exists.
                    if (property.IsVitalRelationship)
                    {
                        originalRef = (UbiBaseObject) property.GetInstanceValue(instanceToEdit);
                    }

                    // For a non-vital reference, the located or created instance becomes the new
                    // value assigned below; a null result assigns null.
                    val = ImportInstance(context, originalRef, valXmlElt, viewConfiguration, allowCreations,
                        errors, property.IsVitalRelationship, pendingNodes, useSecondaryKeys);
                    if (property.IsVitalRelationship)
                        continue;
                }
                else if (property.IsReadOnly)
                {
                    // Plain read-only values reach here only as primary-key parts that were not
                    // skipped, for example on a newly created non-GUID instance, and they give a
                    // warning instead of being set.
                    errors.AddWarning(instanceToEdit, property, UbiMetaStringsBase.ExportManagerPropertyIsReadOnly);
                    continue;
                }

                property.SetInstanceValue(instanceToEdit, val);
            }

            // Informational messages
            if (importMode == ImportEditingMode.Update)
                errors.AddInformation(instanceToEdit, string.Empty, UbiMetaStringsBase.ExportManagerInstanceUpdated);
            else if (importMode == ImportEditingMode.Create)
                errors.AddInformation(instanceToEdit, string.Empty, UbiMetaStringsBase.ExportManagerInstanceCreated);

            return instanceToEdit;
        }

        #region Static

        /// <summary>
        /// Writes the enabled nodes of config that have no Expression of their own as child
        /// elements of element. A node with a child configuration is evaluated through its
        /// property's expression and recursed into; any other node becomes a text element holding
        /// the formatted property value.
        /// </summary>
        private static void ExportInstanceToXml(SbfContext context, IUbiExportManager exportManager, XmlElement element,
            MetaViewConfiguration config,
            UbiBaseObject velnefenInstance,
            UbiErrorContainer errors)
        {
            // The configuration name is used as the owner name when looking up aliases for nested
            // references.
            string superTypeName = config.Name;
            UbiCache cache = velnefenInstance.VelnefenContext.Cache;
            foreach (MetaViewConfiguration.Node node in config.Nodes)
            {
                if (!node.Enabled || !string.IsNullOrEmpty(node.Expression))
                    continue;
                List<XmlNode> textualNodes = new List<XmlNode>();
                XmlElement innerElt = element.OwnerDocument.CreateElement(node.Name);
                bool appendInnerEltAtExport = true;

                if (node.ChildConfiguration != null)
                {
                    UbiProperty prop = velnefenInstance.GetFactory().GetPropertyByName(node.Name);
                    if (prop == null)
                    {
                        errors.AddWarning(velnefenInstance, node.Name,
                            UbiMetaStrings.ExportManagerInvalidProperty(velnefenInstance.GetFactory().Name, node.Name));
                        continue;
                    }
                    UbiExpression expr = velnefenInstance.GetFactory().ParseExpression(prop.ExpressionStr);
                    // A null value writes nothing for this node.
                    object propValue = expr.GetValue(context, velnefenInstance);
                    if (propValue != null)
                    {
                        UbiCollection insideColl = propValue as UbiCollection;
                        if (insideColl != null)
                        {
                            // Collection contents go into the node's element, which is appended
                            // even when no child was exported.
                            ExportCollection(context, exportManager, innerElt, insideColl, cache,
                                node.ChildConfiguration, errors);
                            element.AppendChild(innerElt);
                            appendInnerEltAtExport = false;
                        }
                        else
                        {
                            // A value that is neither a collection nor a base object makes this
                            // cast throw.
                            UbiBaseObject innerInstance = (UbiBaseObject) propValue;
                            string innerInstanceType;
                            string superInstanceType = null;
                            IUbiExportDictionaryEntry dictionaryEntry = exportManager.GetDictionaryEntryByType(
                                superTypeName, node.Name, innerInstance.GetFactory().ExternalName);
                            if (dictionaryEntry == null)
                            {
                                // could be an export error because no entry was found for this type
                                innerInstanceType = node.Name;
                                // With no alias entry, the node name is used. When the actual
                                // factory differs from the property's domain, a warning is added
                                // and the external name is recorded in an xsi:type attribute.
                                if (innerInstance.GetFactory().Name != prop.Domain.Name)
                                {
                                    errors.AddWarning(velnefenInstance, prop.Name,
                                        UbiMetaStrings.ExportManagerMissingAlias(velnefenInstance.GetFactory().Name,
                                            prop.Name, innerInstance.GetFactory().Name));
                                    superInstanceType =
                                        innerInstance.GetFactory().
                                            ExternalName; // something went wrong here, please write down my super type
                                }
                            }
                            else
                            {
                                innerInstanceType = dictionaryEntry.Alias;
                            }
                            XmlElement newEl = element.OwnerDocument.CreateElement(innerInstanceType);
                            if (!string.IsNullOrEmpty(superInstanceType))
                                newEl.SetAttribute("xsi:type", superInstanceType);
                            ExportInstanceToXml(context, exportManager, newEl, node.ChildConfiguration, innerInstance,
                                errors);
                            // The reference element is appended directly, even if empty. innerElt
                            // is not used in this branch, and since textualNodes stays empty it is
                            // not appended below.
                            element.AppendChild(newEl);
                        }
                    }
                }
                else
                {
                    // If no configuration is defined, the property is considered as a piece of text
                    UbiProperty property = velnefenInstance.GetFactory().GetPropertyByName(node.Name);
                    if (property == null)
                    {
                        errors.AddWarning(velnefenInstance, node.Name,
                            UbiMetaStrings.ExportManagerInvalidProperty(velnefenInstance.GetFactory().Name, node.Name));
                        continue;
                    }
                    // The value is formatted by the property's domain and stored as a single text
                    // node.
                    textualNodes.Add(
                        element.OwnerDocument.CreateTextNode(
                            property.Domain.FormatValue(property.GetInstanceValue(velnefenInstance))));
                }
                // Only the plain text case reaches this append; the collection case has already
                // appended innerElt and cleared the flag.
                if (appendInnerEltAtExport && textualNodes.Count > 0)
                {
                    foreach (XmlNode textNode in textualNodes)
                    {
                        innerElt.AppendChild(textNode);
                    }
                    element.AppendChild(innerElt);
                }
            }
        }

        private static void ExportCollection(SbfContext context, IUbiExportManager exportManager,
            XmlElement parentElement, UbiCollection unfilteredInstances, UbiCache cache,
            MetaViewConfiguration config, UbiErrorContainer errors)
        {
            // A non-empty filter narrows the instances through SuchThat before any element is
            // built.
            if (!string.IsNullOrEmpty(config.Filter))
                unfilteredInstances = unfilteredInstances.SuchThat(config.Filter);

            foreach (UbiBaseObject instance in unfilteredInstances)
            {
                XmlElement newElement = parentElement.OwnerDocument.CreateElement(config.Name);
                ExportInstanceToXml(context, exportManager, newElement, config, instance, errors);
                // An instance whose nodes all produced nothing is left out, so empty elements do
                // not appear at this level.
                if (newElement.HasChildNodes)
                    parentElement.AppendChild(newElement);
            }
        }
        #endregion

        private Factory Model()
        {
            return (Factory) GetFactory();
        }
    }

    /// <summary>
    /// Stores one named export configuration, whose Configuration text is the XML form of a
    /// MetaViewConfiguration, and gives each configuration an integer Id as its primary key.
    /// </summary>
    [Serializable]
    public sealed class UbiExportConfigurationObject : UbiBaseObject, IUbiExportConfiguration
    {
        [Serializable]
        public sealed class Factory : UbiBaseObject.Factory, ISbfSystemFactory
        {
            internal readonly UbiProperty IdProperty;
            internal readonly UbiProperty NameProperty;
            internal readonly UbiProperty ConfigurationProperty;

            internal Factory(UbiExportManagerObject.Factory managerFactory)
                : base(managerFactory.WorldObject, typeof(UbiExportConfigurationObject), "UbiExportConfiguration")
            {

                IdProperty = new UbiProperty(this, "Id", UbiInteger.Int32Domain, UbiProperty.Flags.Mandatory);
                NameProperty = new UbiProperty(this, "Name",
                    Valdera.Kernel.Core.UbiString.Domain.Make(128, true), UbiProperty.Flags.Mandatory);
                ConfigurationProperty = new UbiProperty(this, "Configuration", UbiMemo.DefaultDomain);

                MakePrimaryKey("IdxPrimaryKey", new UbiProperty[] { IdProperty });
                // The sequence registered under the factory's name is the same counter that the
                // schema patch below draws from.
                AddSequence(Name, IdProperty);

                // Needed to be updatable
                SetAllowsDirectUpdate();
            }

            /// <summary>
            /// A patch is needed only when upgrading from a framework metamodel version below 1. No
            /// prior information means no patch.
            /// </summary>
            protected internal override bool DefinesUserDefinedSchemaPatch(Valdera.Kernel.Meta.Information.IUbiInformation fromInfo)
            {
                if (fromInfo == null)
                    return false;
                return fromInfo.FrameworkMetaModelVersion < 1;
            }

            /// <summary>
            /// Reads every stored name and queues one UPDATE per row that sets Id to the next
            /// counter value where Name matches. For example, rows A and B receive the next two
            /// counter values. Statements are added to sqlCommands, not executed here.
            /// </summary>
            protected internal override void UserDefinedSchemaPatch(Valdera.Kernel.Meta.Information.IUbiInformation fromInfo, Valdera.Kernel.Sql.UbiSqlConnection cnx, UbiCache cache, string tableName, IList<string> sqlCommands)
            {
                if (fromInfo == null)
                    return;
                if (fromInfo.FrameworkMetaModelVersion < 1)
                {
                    using (Valdera.Kernel.Sql.UbiSqlResultSet result = cnx.ExecuteQuery("SELECT Name FROM " + tableName))
                    {
                        while (result.MoveNext())
                        {
                            object newVal = cache.AllocateCommonCounter(Name);
                            sqlCommands.Add("UPDATE " + tableName + " SET Id = " + IdProperty.RawDomain.FormatSqlValue(cnx.Dialect, newVal) + " WHERE Name = " + NameProperty.RawDomain.FormatSqlValue(cnx.Dialect, result.GetString(0)));
                        }
                    }
                }
            }

            public override UbiBaseObject NewInstance(UbiMainManager mainMng)
            {
                return new UbiExportConfigurationObject(this, mainMng);
            }

            /// <summary>
            /// The cast expects base.NewCollection() to produce the typed list built by the
            /// override below.
            /// </summary>
            public UbiList<IUbiExportConfiguration> NewCollection()
            {
                return (UbiList<IUbiExportConfiguration>) (base.NewCollection());
            }

            #region ISbfSystemFactory Members

            /// <summary>
            /// Every collection of configurations is built as
            /// UbiList&lt;IUbiExportConfiguration&gt;, which is the type the typed accessors cast
            /// to.
            /// </summary>
            public override UbiCollection NewCollection(object[] contents, UbiExpression[] sortExpressions, int sortBits,
                object[] restrictingValues, bool readOnly)
            {
                return new UbiList<IUbiExportConfiguration>(this, contents, sortExpressions, sortBits, restrictingValues,
                    readOnly);
            }

            #endregion
        }

        private UbiExportConfigurationObject(UbiExportConfigurationObject.Factory factory, UbiMainManager mainMng)
            : base(factory, mainMng)
        {
        }

        #region IUbiExportConfiguration

        public int Id
        {
            get { return IntPropertyValue(Model().IdProperty); }

            set { SetIntPropertyValue(Model().IdProperty, value); }
        }

        public string Name
        {
            get { return StringPropertyValue(Model().NameProperty); }

            set { SetStringPropertyValue(Model().NameProperty, value); }
        }

        public string Configuration
        {
            get { return StringPropertyValue(Model().ConfigurationProperty); }

            set { SetStringPropertyValue(Model().ConfigurationProperty, value); }
        }

        /// <summary>
        /// Each read deserializes Configuration into a new object, so changes to the returned
        /// configuration are stored only by assigning it back through the setter. A null
        /// Configuration makes the StringReader constructor throw.
        /// </summary>
        public MetaViewConfiguration ViewConfiguration
        {
            get
            {
                MetaViewConfiguration viewConfig;
                XmlSerializer reader =
                    new XmlSerializer(typeof(MetaViewConfiguration));
                using (StringReader confStr = new StringReader(this.Configuration))
                {
                    viewConfig = (MetaViewConfiguration) reader.Deserialize(confStr);
                }
                return viewConfig;
            }
            set
            {
                // Serializes the given configuration and replaces the stored Configuration text
                // with the result.
                XmlSerializer reader =
                    new XmlSerializer(typeof(MetaViewConfiguration));
                using (StringWriter confStr = new StringWriter())
                {
                    reader.Serialize(confStr, value);
                    this.Configuration = confStr.ToString();
                }
            }
        }

        #endregion

        private Factory Model()
        {
            return (Factory) GetFactory();
        }
    }
}
