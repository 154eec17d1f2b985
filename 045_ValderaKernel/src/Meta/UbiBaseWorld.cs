/*
 * Keeps a registry of domains (classes, interfaces and other domain types) and links it to other
 * worlds in a graph, so that names, external names and schemas can be resolved across that graph.
 * Definition runs first: domains, aliases, cache parameters, imported packages and imported worlds
 * are added, then Verify or EndWorldDefinition marks the collections read-only, builds the
 * table-name index, links each class to its abstract parent and freezes the classes. Lookups walk
 * the graph in a fixed order: this world, then the worlds that import it, then the worlds it
 * imports. Each walk carries a list of visited worlds, so a world is handled at most once per
 * walk. The database steps (InitTables, InitSchemas, CreateTables, ConvertGuids) follow the same
 * graph, and optional features come from manager factories that the Enable methods create.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Xml;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;
using Valdera.Kernel.Core.Scheduler;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Meta.Information;
using Valdera.Kernel.Sql;
using Quartz;
using Sage.Common.Tools.Services;

namespace Valdera.Kernel.Meta
{
    /// <summary>
    /// A world sorts against other worlds by name and then by version. AddImportedWorld records
    /// each link in both directions, which lets a lookup started from any world reach both the
    /// worlds it imports and the worlds that import it.
    /// </summary>
    public class UbiBaseWorld : UbiMetaObject, IComparable, ISctServiceContainerProvider
    {
        /// <summary>
        /// Fixed at 3 for every instance. ConvertGuids does not use this property: it reads the
        /// stored framework version from the database and compares that value with 2.
        /// </summary>
        public int FrameworkMetaModelVersion { get; } = 3;
        /// <summary>
        /// Stays null until the ErrorMessageProvider getter first runs; that getter creates it
        /// bound to this world.
        /// </summary>
        private UbiErrorMessageProvider _errorMessageProvider;
        /// <summary>
        /// Created lazily by the DetailedMessageProvider getter unless a subclass assigns one first
        /// through the protected setter.
        /// </summary>
        private UbiDetailedMessageProvider _detailedMessageProvider;
        /// <summary>
        /// Own domains in insertion order. GetInterfaceByInternalId indexes into this list, and
        /// aliases are never added to it, so each domain appears here once.
        /// </summary>
        private readonly UbiArrayList _domains = new UbiArrayList();
        /// <summary>
        /// Keyed by the lowercased domain name. AddAlias adds extra keys that point to an existing
        /// domain, so Values can yield the same domain more than once.
        /// </summary>
        private readonly UbiHashtable _domainsByName = new UbiHashtable();
        /// <summary>
        /// Filled only by FillFactoriesByTableName during EndWorldDefinition, and only with this
        /// world's own factories. Until then, table-name lookups return null.
        /// </summary>
        private readonly UbiHashtable _factoriesByTableName = new UbiHashtable();
        /// <summary>
        /// Each parameter stores its position in this list as its index, so the position must not
        /// change once the parameter is added.
        /// </summary>
        private readonly UbiArrayList _cacheParameters = new UbiArrayList();
        /// <summary>
        /// Stays null until EnableQuartzSqlSupport runs. The constructors call that method when the
        /// scheduler is configured for the ADO job store.
        /// </summary>
        private SbfQuartzAdoTables.QuartzManagerObjectFactory _quartzManagerFactory;

        /// <summary>
        /// The property initializer reads SctServiceContainer.Instance once, when the world is
        /// constructed.
        /// </summary>
        [Obsolete("Use SctServiceContainer.Instance instead")]
        public ISctServiceContainer ServiceContainer { get; } = SctServiceContainer.Instance;
        protected internal bool ThrowExceptionOnAbstractSubobject { get; protected set; } = true;
        public bool AllowsNullInIndexes { get; set; } = true;

        /// <summary>
        /// Derives Name and Version from the world type's full name. For example,
        /// Foo.Bar.v2.Main.SalesWorld gives the name "Sales" and the version "2".
        /// Foo.Bar.SalesWorld has no v-prefixed segment, so its version defaults to "1.0".
        /// </summary>
        public UbiBaseWorld(Type clas)
        {
            string name = clas.FullName;
            int lastDot = name.LastIndexOf('.');
            string worldName = name.Substring(lastDot + 1);
            // The class name must end in "World", because the next step removes exactly five
            // characters from it.
            UbiCore.Assert(worldName.EndsWith("World"));
            worldName = worldName.Substring(0, worldName.Length - 5);
            name = name.Substring(0, lastDot);
            lastDot = name.LastIndexOf('.');
            // ".main" is five characters long, which matches the five characters removed. The
            // check ignores case, so a ".Main" namespace segment is skipped as well.
            if (name.EndsWith(".main", StringComparison.InvariantCultureIgnoreCase))
            {
                name = name.Substring(0, name.Length - 5);
                lastDot = name.LastIndexOf('.');
            }
            // This step relies on the type sitting in a namespace with at least two segments. The
            // segment before the class name (or before "main") is read as the version.
            string version = name.Substring(lastDot + 1);
            if (!version.StartsWith("v", StringComparison.InvariantCultureIgnoreCase))
            {
                version = "1.0";
            }
            else
            {
                // Removes only the leading "v" or "V". The rest of the segment is kept as written,
                // so "v2_1" becomes "2_1".
                version = version.Substring(1);
            }
            Name = worldName;
            Version = version;
            // Both constructors end here, so every world gets the information manager factory, and
            // the Quartz tables when the ADO job store is configured.
            CommonInitializations();
        }

        public UbiBaseWorld(string name, string version)
        {
            Name = name;
            Version = version;
            CommonInitializations();
        }

        private void CommonInitializations()
        {
            // Always created, so InformationManagerFactory is never null once construction
            // finishes. ConvertGuids relies on it to find the information table.
            InformationManagerFactory = new UbiInformationManager.Factory(this);
            if (SbfTaskScheduler.CfgJobStoreType == SbfTaskScheduler.JobStoreEnum.Ado)
            {
                EnableQuartzSqlSupport();
            }
        }

        /// <summary>
        /// Safe to call more than once: the first call creates the factory and later calls return
        /// early.
        /// </summary>
        protected void EnableDiagnosticsSupport()
        {
            if (SbfDiagnosticsManagerFactory != null)
                return;
            SbfDiagnosticsManagerFactory = new SbfDiagnosticsManager.Factory(this);
        }

        protected internal SbfDiagnosticsManager.Factory SbfDiagnosticsManagerFactory { get; private set; }

        /// <summary>
        /// Must run on the server side. It creates the sequence manager factory before the export
        /// manager factory, so exports always find sequence support already in place.
        /// </summary>
        protected void EnableExportsSupport()
        {
            UbiCore.Assert(UbiCore.IsServerSide);
            if (ExportManagerFactory != null)
                return;
            CreateSequenceManagerFactory();
            ExportManagerFactory = new UbiExportManagerObject.Factory(this);
        }

        protected internal UbiExportManagerObject.Factory ExportManagerFactory { get; private set; }

        /// <summary>
        /// Shared by EnableExportsSupport and EnablePolymorphicDomainsSupport. The null check means
        /// both features end up using the same sequence factory.
        /// </summary>
        protected void CreateSequenceManagerFactory()
        {
            if (SequenceManagerFactory != null)
                return;
            SequenceManagerFactory = new UbiSequenceManagerObject.Factory(this);
        }

        protected internal UbiSequenceManagerObject.Factory SequenceManagerFactory { get; private set; }

        /// <summary>
        /// An empty hook; subclasses override it to set up sequences in the given cache.
        /// </summary>
        public virtual void InitializeSequences(UbiCache cache)
        {
        }

        /// <summary>
        /// Creates the factory once. Later calls, including the one made from
        /// CommonInitializations, are ignored.
        /// </summary>
        protected void EnableQuartzSqlSupport()
        {
            if (_quartzManagerFactory != null)
                return;
            _quartzManagerFactory = new SbfQuartzAdoTables.QuartzManagerObjectFactory(this);
        }

        /// <summary>
        /// There is no setter, so the provider is always the one created on first read for this
        /// world.
        /// </summary>
        protected internal UbiErrorMessageProvider ErrorMessageProvider
        {
            get
            {
                if (_errorMessageProvider == null)
                {
                    _errorMessageProvider = new UbiErrorMessageProvider(this);
                }
                return _errorMessageProvider;
            }
        }

        /// <summary>
        /// If a subclass sets this to null, the next read builds a new default provider.
        /// </summary>
        protected internal UbiDetailedMessageProvider DetailedMessageProvider
        {
            get
            {
                if (_detailedMessageProvider == null)
                {
                    _detailedMessageProvider = new UbiDetailedMessageProvider();
                }
                return _detailedMessageProvider;
            }
            protected set { _detailedMessageProvider = value; }
        }

        internal UbiInformationManager.Factory InformationManagerFactory { get; private set; }

        /// <summary>
        /// Stays at 0 unless a subclass sets it.
        /// </summary>
        public int VelnefenMetaModelVersion { get; protected set; }

        /// <summary>
        /// Whether or not to use virtual file support
        /// </summary>
        public virtual bool UseVirtualFileSupport { get { return false; } }

        /// <summary>
        /// Entity properties for virtual file support
        /// </summary>
        public virtual UbiProperty[] VirtualFileProperties { get { return null; } }

        protected internal bool UseScopeMode { get; set; }


        /// <summary>
        /// On the server this also ensures the sequence factory exists. Unlike the other Enable
        /// methods it has no early return, so a second call replaces DomainDescriptorManagerFactory
        /// with a new factory.
        /// </summary>
        protected void EnablePolymorphicDomainsSupport()
        {
            if (UbiCore.IsServerSide)
            {
                CreateSequenceManagerFactory();
            }
            DomainDescriptorManagerFactory = new UbiDomainDescriptorManager.Factory(this);
        }

        internal UbiDomainDescriptorManager.Factory DomainDescriptorManagerFactory { get; private set; }

        /// <summary>
        /// Becomes true only after EnablePolymorphicDomainsSupport has run.
        /// </summary>
        public bool SupportsPolymorphicDomains { get { return DomainDescriptorManagerFactory != null; } }

        /// <summary>
        /// Counts only this world's own domains that are object factories. Interfaces, aliases and
        /// the domains of linked worlds are not counted.
        /// </summary>
        public int ClassCount
        {
            get
            {
                int count = 0;
                for (int i = 0; i < _domains.Count; i++)
                {
                    if (_domains[i] is UbiBaseObject.Factory)
                        count++;
                }
                return count;
            }
        }

        public bool AutoCreateSubObjects { get; set; }

        /// <summary>
        /// Counts every domain added through AddDomain, interfaces included. Aliases are not
        /// counted.
        /// </summary>
        public int DomainCount { get { return _domains.Count; } }

        //For 21R2
        /// <summary>
        /// This method has been deprecated and may disappear in the future. Please use AddDomain instead.
        /// </summary>
        /// <param name="clas"></param>
        public void AddClass(UbiClass clas)
        {
            AddDomain(clas);
        }

        /// <summary>
        /// Default operations on important classes can be displayed in Adage menu, and for each one's default access - "used or ignored" - can be chosen through the Analyzer.
        /// </summary>
        public virtual List<UbiBaseObject.Factory> ImportantClasses
        {
            get
            {
                return new List<UbiBaseObject.Factory>();
            }
        }

        public string Name { get; }
        public string Version { get; }

        /// <summary>
        /// Builds a new list on every call. SetParentFactories depends on this, because it adds the
        /// linked worlds' classes to the returned list without changing _domains.
        /// </summary>
        public UbiArrayList Classes
        {
            get
            {
                UbiArrayList classes = new UbiArrayList();
                for (int i = 0; i < _domains.Count; i++)
                {
                    UbiDomain domain = (UbiDomain)_domains[i];
                    if (domain is UbiBaseObject.Factory)
                    {
                        classes.Add(domain);
                    }
                }
                return classes;
            }
        }

        /// <summary>
        /// Uses the CLR type's simple name without its namespace. Because LookupDomain lowercases
        /// the key, the match ignores case.
        /// </summary>
        public UbiBaseObject.Factory FindFactory<InstanceType>() where InstanceType : UbiTransactable
        {
            return FindFactory(typeof(InstanceType).Name);
        }

        /// <summary>
        /// The Find methods throw an internal error where the matching Lookup method returns null.
        /// </summary>
        public UbiBaseObject.Factory FindFactory(string name)
        {
            UbiBaseObject.Factory factory = LookupFactory(name);
            if (factory == null)
            {
                throw UbiCore.InternalError("class not found: " + name);
            }
            return factory;
        }

        /// <summary>
        /// Returns null when the name resolves to a domain that is not an object factory, such as
        /// an interface. In that case FindFactory reports "class not found".
        /// </summary>
        public UbiBaseObject.Factory LookupFactory(string name)
        {
            return LookupDomain(name) as UbiBaseObject.Factory;
        }

        public UbiBaseObject.Factory FindFactoryByExternalName(string externalName)
        {
            UbiBaseObject.Factory factory = LookupFactoryByExternalName(externalName);
            if (factory == null)
            {
                throw UbiCore.InternalError("Could not resolve factory from its external name '" + externalName + "'");
            }
            return factory;
        }

        // Voir avec velnefen : On a fait cette méthode pour répondre au pb de ref ext sautant quand an ne fabrique pas les mêmes classes,
        //comme dans les tests qui passent d'un monde à l'autre.
        // voici un exemple de pb résolu
        //W_VERSION_REC FORM$NOSUCHCLASS QWRLEFR
        //Stream 0:W_VERSION_REC FORM$NOSUCHCLASS QWRLEFR
        //Field 1:VRRECSTR char(255) [] 'R#A#NOSUCHCLASS#1#65'
        //The kind of table you are loading seems has changed. Please recreate it. The table is : FORM$PAGING
        public UbiBaseObject.Factory LookupFactoryByExternalName(string externalName)
        {
            return LookupFactoryByExternalName(externalName, new List<UbiBaseWorld>());
        }

        /// <summary>
        /// The same processedWorlds list is passed down the recursion, so a world reached through
        /// several links is scanned only once. External names are compared with string equality,
        /// which is ordinal and case-sensitive, unlike the lowercased keys that LookupDomain uses.
        /// </summary>
        private UbiBaseObject.Factory LookupFactoryByExternalName(string externalName, List<UbiBaseWorld> processedWorlds)
        {
            if (processedWorlds.Contains(this))
                return null;

            processedWorlds.Add(this);
            // Only this world's own domains are scanned linearly. After that, module worlds and
            // then imported worlds are searched recursively, each world at most once per lookup.
            foreach (UbiDomain domain in _domains)
            {
                UbiBaseObject.Factory factory = domain as UbiBaseObject.Factory;
                if (factory != null)
                {
                    if (factory.ExternalName == externalName)
                        return factory;
                }
            }
            foreach (UbiBaseWorld world in _modulesWorlds)
            {
                UbiBaseObject.Factory factory = world.LookupFactoryByExternalName(externalName, processedWorlds);
                if (factory != null)
                    return factory;
            }
            foreach (UbiBaseWorld world in _importedWorlds)
            {
                UbiBaseObject.Factory factory = world.LookupFactoryByExternalName(externalName, processedWorlds);
                if (factory != null)
                    return factory;
            }
            return null;
        }

        /// <summary>
        /// Searches only this world's own table index, not the linked worlds.
        /// </summary>
        public UbiBaseObject.Factory FindFactoryByTableName(string name)
        {
            UbiBaseObject.Factory factory = LookupFactoryByTableName(name);
            if (factory == null)
            {
                throw UbiCore.InternalError("table not found: " + name);
            }
            return factory;
        }

        /// <summary>
        /// Before EndWorldDefinition the index is empty, so this returns null for every name.
        /// </summary>
        public UbiBaseObject.Factory LookupFactoryByTableName(string name)
        {
            return (UbiBaseObject.Factory)_factoriesByTableName[name];
        }

        /// <summary>
        /// Returns null both when the name is unknown and when it resolves to a domain that is not
        /// an interface.
        /// </summary>
        public UbiInterface LookupInterface(string name)
        {
            return LookupDomain(name) as UbiInterface;
        }

        public UbiInterface FindInterface(string name)
        {
            UbiInterface intf = LookupInterface(name);
            if (intf == null)
            {
                throw UbiCore.InternalError("interface not found: " + name);
            }
            return intf;
        }

        public void AddInterface(UbiInterface intf)
        {
            AddDomain(intf);
        }

        //For 21R2
        /// <summary>
        /// This method has been deprecated and may disappear in the future. Please use FindDomain instead.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public UbiDomain FindDomainByRemoteName(string name)
        {
            return FindDomain(name);
        }
        //For 21R2
        /// <summary>
        /// This method has been deprecated and may disappear in the future. Please use LookupDomain instead.
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public UbiDomain LookupDomainByRemoteName(string name)
        {
            return LookupDomain(name);
        }

        /// <summary>
        /// Starts a new visited list, so every public lookup searches the whole reachable graph.
        /// </summary>
        public UbiDomain LookupDomain(string name)
        {
            return LookupDomain(name, new List<UbiBaseWorld>());
        }

        /// <summary>
        /// The search order is: the collection shortcut, then this world's map, then the worlds
        /// that import this one, then imported worlds. The first match wins, so a domain defined in
        /// this world hides any domain of the same name in a linked world.
        /// </summary>
        private UbiDomain LookupDomain(string name, List<UbiBaseWorld> processedWorlds)
        {
            if (processedWorlds.Contains(this))
                return null;

            processedWorlds.Add(this);
            // The suffix check is case-sensitive, while the map lookup below is not. For example,
            // "OrderCollection" first tries "OrderInterface". If no such interface exists, the
            // search continues with "OrderCollection" as a plain name.
            if (name.EndsWith("Collection"))
            {
                // A new visited list is required here because this world is already in
                // processedWorlds, so reusing that list would make the inner call return null at
                // once.
                UbiDomain interf = LookupDomain(name.Substring(0, name.Length - "Collection".Length) + "Interface",
                    new List<UbiBaseWorld>());
                if (interf != null)
                {
                    // The collection domain is built from the interface on each call; it is not
                    // stored in this world.
                    return UbiCollection.MakeDomain(interf);
                }
            }
            UbiDomain domain;
            // The key is lowercased the same way as in AddDomain and AddAlias, so names match
            // regardless of case.
            domain = (UbiDomain)_domainsByName[name.ToLower()];
            if (domain != null)
            {
                return domain;
            }

            foreach (UbiBaseWorld world in _modulesWorlds)
            {
                if ((domain = world.LookupDomain(name, processedWorlds)) != null)
                {
                    return domain;
                }
            }
            foreach (UbiBaseWorld world in _importedWorlds)
            {
                if ((domain = world.LookupDomain(name, processedWorlds)) != null)
                {
                    return domain;
                }
            }
            return null;
        }

        public UbiDomain FindDomain(string name)
        {
            UbiDomain domain = LookupDomain(name);
            if (domain == null)
            {
                throw UbiCore.InternalError("domain not found: " + name);
            }
            return domain;
        }

        /// <summary>
        /// The first domain registered under a name wins. A later domain whose name differs only in
        /// case is ignored without any error and is not added to _domains.
        /// </summary>
        public void AddDomain(UbiDomain domain)
        {
            string name = domain.Name.ToLower();
            if (_domainsByName[name] != null)
            {
                return;
            }
            _domainsByName[name] = domain;
            _domains.Add(domain);
        }

        /// <summary>
        /// Overwrites whatever the alias key held before. Aliases are not added to _domains, so
        /// they do not count in DomainCount or Classes, and they cannot be reached by external name
        /// or table name.
        /// </summary>
        public void AddAlias(UbiDomain domain, string alias)
        {
            _domainsByName[alias.ToLower()] = domain;
        }

        /// <summary>
        /// The id is a position in insertion order. The cast throws InvalidCastException when the
        /// domain at that position is not an interface.
        /// </summary>
        public UbiInterface GetInterfaceByInternalId(int id)
        {
            return (UbiInterface)_domains[id];
        }

        /// <summary>
        /// When no connection is passed, one is taken from the cache and disposed after the graph
        /// walk. Either way, the same worlds list then drives the scale-parameter step, so that
        /// step covers exactly the worlds whose tables were visited.
        /// </summary>
        internal void InitTables(UbiSqlConnection cnx, UbiCache cache, Dictionary<UbiBaseObject.Factory, List<UbiProperty>> preCreatedColumnsByFactory, SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher)
        {
            List<UbiBaseWorld> worlds = new List<UbiBaseWorld>();

            if (cnx == null)
            {
                // The current thread connection counter on SQL server end is from time to time incremented.
                //We have verified that only one new connection is made (coming from one specific cache) and that from time
                //to time one connection is closed by the cache. Therefore the cache fixes the leak by creating new connection
                //so that the cache's connction counter does not grow too much. That said, knowing precisely where the leak
                //comes from would however be preferable in terms of efficiency.
                using (cnx = cache.AllocDbConnection())
                {
                    InitTables(cnx, cache, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher, worlds);
                }
            }
            else
            {
                InitTables(cnx, cache, preCreatedColumnsByFactory, offLineCommandsLauncher, onLineCommandsLauncher, worlds);
            }

            // This runs after the using block has ended, so the scale-parameter holders are
            // created without the temporary connection.
            InstantiateScaleParametersHolders(cache, worlds);
        }

        /// <summary>
        /// Runs at most once per cache: after the first pass the cache flag is set, and later calls
        /// return immediately.
        /// </summary>
        private void InstantiateScaleParametersHolders(UbiCache cache, List<UbiBaseWorld> processedWorlds)
        {
            if (cache.DomainParameterValueInitialized)
                return;

            foreach (UbiBaseWorld world in processedWorlds)
            {
                world.InstantiateScaleParametersHolders(cache);
            }
            cache.DomainParameterValueInitialized = true;
        }

        /// <summary>
        /// Collects worlds depth-first: this world first, then the worlds that import it, then
        /// imported worlds, each world once.
        /// </summary>
        private void CollectWorlds(List<UbiBaseWorld> allworlds)
        {
            if (allworlds.Contains(this))
                return;

            allworlds.Add(this);
            foreach (UbiBaseWorld world in _modulesWorlds)
            {
                world.CollectWorlds(allworlds);
            }
            foreach (UbiBaseWorld world in _importedWorlds)
            {
                world.CollectWorlds(allworlds);
            }
        }

        /// <summary>
        /// Reaches the same set of worlds as InitTables does, but configures no tables.
        /// </summary>
        internal void InstantiateAllScaleParametersHolders(UbiCache cache)
        {
            List<UbiBaseWorld> worlds = new List<UbiBaseWorld>();
            CollectWorlds(worlds);
            InstantiateScaleParametersHolders(cache, worlds);
        }

        /// <summary>
        /// The schema-skip decision is evaluated and logged on every visit, before the visited
        /// check. Linked worlds are configured before this world's own tables. Only the world where
        /// the walk starts receives preCreatedColumnsByFactory; the linked worlds get null.
        /// </summary>
        private void InitTables(UbiSqlConnection cnx, UbiCache cache, Dictionary<UbiBaseObject.Factory, List<UbiProperty>> preCreatedColumnsByFactory, SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher, SbfSqlSchemaUpgrader.CommandsLauncherDelegate onLineCommandsLauncher, List<UbiBaseWorld> processedWorlds)
        {
            bool shouldSkipSchemaVerification = cache.ShouldSkipSchemaVerification(cnx, this);
            if (shouldSkipSchemaVerification)
            {
                UbiLog.Info("TABLE_FIX", "The schema of the database for world '" + Name + "' will not be verified (The velnefen meta is up-to-date)");
            }
            if (processedWorlds.Contains(this))
                return;

            processedWorlds.Add(this);
            foreach (UbiBaseWorld world in _modulesWorlds)
            {
                world.InitTables(cnx, cache, null, offLineCommandsLauncher, onLineCommandsLauncher, processedWorlds);
            }
            foreach (UbiBaseWorld world in _importedWorlds)
            {
                world.InitTables(cnx, cache, null, offLineCommandsLauncher, onLineCommandsLauncher, processedWorlds);
            }
            foreach (UbiDomain domain in _domains)
            {
                UbiBaseObject.Factory clas = domain as UbiBaseObject.Factory;
                if (clas != null)
                {
                    if (clas.HasTable)
                    {
                        // A table is configured only if this cache has not configured its factory
                        // before, so repeated initialisation does not repeat the work.
                        if (
                            cache == null || !cache.HasAlreadyBeenConfigured(clas))
                        {
                            List<UbiProperty> precreatedColumns;
                            // The explicit null assignment covers the case where the dictionary
                            // itself is null. A factory with no entry gets no pre-created columns.
                            if (preCreatedColumnsByFactory == null || !preCreatedColumnsByFactory.TryGetValue(clas, out precreatedColumns))
                            {
                                precreatedColumns = null;
                            }
                            SbfSqlSchemaUpgrader.ConfigureTable(cnx, cache, clas, shouldSkipSchemaVerification, precreatedColumns, offLineCommandsLauncher, onLineCommandsLauncher);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An empty hook that subclasses override. It is called once per world per cache, through
        /// the flag check above.
        /// </summary>
        protected internal virtual void InstantiateScaleParametersHolders(UbiCache cache)
        {
        }

        /// <summary>
        /// Delegates to the schema upgrader with a new visited list.
        /// </summary>
        internal void CreateTables(UbiSqlConnection cnx, UbiCache cache, SbfSqlSchemaUpgrader.CommandsLauncherDelegate offLineCommandsLauncher)
        {
            SbfSqlSchemaUpgrader.CreateTables(this, cnx, cache, offLineCommandsLauncher, new List<UbiBaseWorld>());
        }

        /// <summary>
        /// Gathers the schema names used anywhere in the graph, stores them on the connection's
        /// info, and creates each one that the dialect reports as missing.
        /// </summary>
        internal void InitSchemas(UbiSqlConnection cnx, UbiCache cache)
        {
            string[] schemaNames = GetAllSchemaNames(cache.ConnectionInfo);
            cnx.ConnectionInfo.SetAllSchemaNames(schemaNames);

            foreach (string schemaName in cnx.ConnectionInfo.AllSchemaNames)
            {
                if (!cnx.ConnectionInfo.Dialect.ExistSchema(cnx, schemaName))
                {
                    cnx.ConnectionInfo.Dialect.CreateSchema(cnx, schemaName);
                }
            }
        }

        internal string[] GetAllSchemaNames(SbfSqlConnectionInfo connectionInfo)
        {
            // Used as a set that ignores case. For example, "Sales" and "sales" collapse into one
            // entry, and the first spelling seen is the one kept.
            Dictionary<string, string> schemas = new Dictionary<string, string>(StringComparer.CurrentCultureIgnoreCase);
            CollectSchemaNames(new List<UbiBaseWorld>(), schemas);
            string[] result = new string[schemas.Count];
            schemas.Keys.CopyTo(result, 0);
            return result;
        }

        private void CollectSchemaNames(List<UbiBaseWorld> processedWorlds, Dictionary<string, string> schemas)
        {
            if (processedWorlds.Contains(this))
                return;

            processedWorlds.Add(this);
            foreach (UbiBaseWorld world in _modulesWorlds)
            {
                world.CollectSchemaNames(processedWorlds, schemas);
            }
            foreach (UbiBaseWorld world in _importedWorlds)
            {
                world.CollectSchemaNames(processedWorlds, schemas);
            }

            foreach (UbiDomain domain in _domains)
            {
                UbiBaseObject.Factory clas = domain as UbiBaseObject.Factory;
                if (clas != null)
                {
                    if (clas.HasTable)
                    {
                        // Everything before the first dot counts as the schema. "sales.Orders"
                        // gives "sales", "Orders" gives no schema, and "a.b.c" gives "a".
                        string[] temp = clas.TableName.Split('.');
                        if (temp.Length > 1 && !schemas.ContainsKey(temp[0]))
                        {
                            schemas.Add(temp[0], temp[0]);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If two factories share a table name, the later one replaces the earlier one in the
        /// index. The index is made read-only right after it is filled.
        /// </summary>
        private void FillFactoriesByTableName()
        {
            for (int i = 0; i < _domains.Count; i++)
            {
                UbiDomain domain = (UbiDomain)_domains[i];
                UbiBaseObject.Factory factory = domain as UbiBaseObject.Factory;
                if (factory != null)
                {
                    string name = factory.TableName;
                    if (name != null)
                    {
                        _factoriesByTableName[name] = domain;
                    }
                }
            }
            _factoriesByTableName.SetReadOnly();
        }

        /// <summary>
        /// Works over this world's classes plus the direct classes of each linked world. Each
        /// factory whose immediate CLR base type belongs to an abstract factory gets that factory
        /// as its parent. For example, if Order derives from Document and Document's factory is
        /// abstract, Order's parent becomes Document. Only the immediate base type is checked.
        /// </summary>
        private void SetParentFactories()
        {
            UbiArrayList allClasses = Classes;
            foreach (UbiBaseWorld world in _modulesWorlds)
            {
                allClasses.FillFrom(world.Classes);
            }
            foreach (UbiBaseWorld world in _importedWorlds)
            {
                allClasses.FillFrom(world.Classes);
            }
            // on cherche les classes abstraites
            UbiHashtable abstracts = new UbiHashtable();
            for (int i = 0; i < allClasses.Count; i++)
            {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)allClasses[i];
                if (factory.IsAbstract)
                {
                    abstracts[factory.Type] = factory;
                }
            }
            // pour chaque classe, on cherche la classe abstraite correspondant a la superclasse
            for (int i = 0; i < allClasses.Count; i++)
            {
                UbiBaseObject.Factory factory = (UbiBaseObject.Factory)allClasses[i];
                UbiBaseObject.Factory parentFactory = null;
                if (factory.Type.BaseType != null)
                {
                    parentFactory = (UbiBaseObject.Factory)abstracts[factory.Type.BaseType];
                }
                if (parentFactory != null)
                {
                    // Parents are also set on factories that belong to linked worlds, because
                    // those factories are part of allClasses.
                    factory.SetParentClass(parentFactory);
                }
            }
        }

        /// <summary>
        /// The collections are made read-only first, and only then are the table index built and
        /// the parents linked, so the set of domains cannot change during those steps. Freezing
        /// goes through the name map's values, which include aliased entries.
        /// </summary>
        public void EndWorldDefinition()
        {
            _domains.SetReadOnly();
            _domainsByName.SetReadOnly();
            _cacheParameters.SetReadOnly();
            _importedPackages.SetReadOnly();
            FillFactoriesByTableName();
            SetParentFactories();
            foreach (UbiDomain dom in _domainsByName.Values)
            {
                UbiClass clas = dom as UbiClass;
                if (clas != null)
                {
                    clas.Freeze();
                }
            }
        }

        /// <summary>
        /// Each domain's verification error is wrapped with the domain's name. EndWorldDefinition
        /// runs only if every domain passes.
        /// </summary>
        public void Verify()
        {
            foreach (UbiDomain dom in _domainsByName.Values)
            {
                try
                {
                    dom.Verify();
                }
                catch (Exception e)
                {
                    throw new UbiException(e, "verification failed for " + dom.Name);
                }
            }
            EndWorldDefinition();
        }

        /// <summary>
        /// Anything that is not a world, null included, makes this world sort after it. A
        /// one-character version is padded before comparing, so "2" becomes "2.00" and is compared
        /// with "1.0" as plain text.
        /// </summary>
        public int CompareTo(object comp)
        {
            UbiBaseWorld worldComp = comp as UbiBaseWorld;
            if (worldComp == null)
            {
                return 1;
            }
            int res = Name.CompareTo(worldComp.Name);
            if (res != 0)
            {
                return res;
            }
            string version = Version;
            string compVersion = worldComp.Version;
            version = version.Length == 1 ? version + ".00" : version;
            compVersion = compVersion.Length == 1 ? compVersion + ".00" : compVersion;
            return version.CompareTo(compVersion);
        }

        protected internal virtual bool UsesSqlCascadeDelete => false;

        /// <summary>
        /// Exposes the internal list itself rather than a copy. It becomes read-only after
        /// EndWorldDefinition.
        /// </summary>
        public ICollection Domains => _domains;

        /// <summary>
        /// The new parameter's index is the list size before it is added, so the first parameter
        /// gets 0. Names are not checked for duplicates.
        /// </summary>
        public UbiCacheParameter AddCacheParameter(string name, UbiDomain domain)
        {
            UbiCacheParameter cp = new UbiCacheParameter(name, domain, _cacheParameters.Count);
            _cacheParameters.Add(cp);
            return cp;
        }

        internal ICollection CacheParameters => _cacheParameters;

        /// <summary>
        /// Holds the worlds that import this one. It is filled only by AddImportedWorld on the
        /// imported side.
        /// </summary>
        private readonly List<UbiBaseWorld> _modulesWorlds = new List<UbiBaseWorld>();

        public IEnumerable<UbiBaseWorld> ModuleWorlds => _modulesWorlds;

        /// <summary>
        /// Called only from AddImportedWorld. This gives the reverse edge that lets lookups reach
        /// the worlds that import this one.
        /// </summary>
        private void AddModuleWorld(UbiBaseWorld moduleWorld)
        {
            _modulesWorlds.Add(moduleWorld);
        }

        /// <summary>
        /// Only records package names. Nothing here resolves them to worlds.
        /// </summary>
        private readonly UbiArrayList _importedPackages = new UbiArrayList();
        private readonly List<UbiBaseWorld> _importedWorlds = new List<UbiBaseWorld>();

        public void AddImportedPackage(string fullPackageName)
        {
            _importedPackages.Add(fullPackageName);
        }

        /// <summary>
        /// Records the link in both directions: if A imports B, then B lists A as a module world.
        /// Repeated calls add duplicate entries.
        /// </summary>
        public void AddImportedWorld(UbiBaseWorld importedWorld)
        {
            _importedWorlds.Add(importedWorld);
            importedWorld.AddModuleWorld(this);
        }

        public ICollection ImportedPackages => _importedPackages;

        public IEnumerable<UbiBaseWorld> ImportedWorlds => _importedWorlds;

        /// <summary>
        /// Follows only import links, transitively, and ignores module links. It keeps no visited
        /// list, so it relies on the import links not forming a cycle.
        /// </summary>
        public bool ImportsWorld(UbiBaseWorld world)
        {
            if (_importedWorlds.Contains(world))
            {
                return true;
            }
            foreach (UbiBaseWorld importedWorld in _importedWorlds)
            {
                if (importedWorld.ImportsWorld(world))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Covers only one level: this world, then its direct module worlds, then its direct
        /// imported worlds. A world linked both ways appears twice in the result.
        /// </summary>
        internal IEnumerable<UbiBaseWorld> GetAllWorlds()
        {
            List<UbiBaseWorld> retour = new List<UbiBaseWorld>();
            retour.Add(this);
            retour.AddRange(ModuleWorlds);
            retour.AddRange(ImportedWorlds);
            return retour;
        }


        public virtual bool UseLockManager => false;

        /// <summary>
        /// An empty hook that subclasses override to run their own table setup on the given
        /// connection.
        /// </summary>
        protected internal virtual void InitializeTables(UbiSqlConnection cnx, UbiCache cache)
        {
        }

        protected internal virtual void InitializeSecurityItems(UbiCache cache)
        {
        }

        /// <summary>
        /// The default reports that nothing changed. Subclasses set the flag when their scripts
        /// alter the schema.
        /// </summary>
        protected internal virtual void ExecuteUpgradeDatabaseSQLScriptsAfterCreateTable(UbiCache cache, int velnefenVersionFromDB, UbiSqlConnection cnx, out bool schemaHasBeenModified)
        {
            schemaHasBeenModified = false;
        }

        protected internal virtual void ExecuteUpgradeDatabaseSQLScriptsBeforeCreateTable(UbiCache cache, int velnefenVersionFromDB, UbiSqlConnection cnx, out bool schemaHasBeenModified)
        {
            schemaHasBeenModified = false;
        }

        /// <summary>
        /// Converts GUID columns stored as 26-character strings into native GUID columns, when the
        /// stored framework version is below 2. It works only on this world's own non-abstract
        /// factories that use GUID primary keys. Errors are logged and not rethrown. If any table
        /// was converted, the method throws at the end to force a restart.
        /// </summary>
        public void ConvertGuids(UbiCache cache)
        {
            SbfSqlDialect dialect = cache.ConnectionInfo.Dialect;
            string scopeForLog = "GUID_UPDATE";
            int nbTablesConverted = 0;
            try
            {
                using (UbiSqlConnection cnx = new UbiSqlConnection(cache.ConnectionInfo))
                {
                    int version = -1;
                    // The information table's name comes from the cache, which takes into account
                    // whether the dialect adds extra columns.
                    string tableName = cache.GetTableName(cache.World.InformationManagerFactory.InformationFactory, dialect.HasExtraColumns());
                    try
                    {
                        using (UbiSqlResultSet rs = cnx.ExecuteQuery("SELECT " + UbiInformationObject.Factory.FrameworkMetaModelVersionColumnName + " FROM " + tableName))
                        {
                            if (rs.MoveNext())
                            {
                                version = dialect.GetInt(rs, 0);
                            }
                        }
                    }
                    catch
                    {
                        // Table is empty or inexistent
                    }

                    // -1 means the query failed or returned no row. That is treated as an empty
                    // database, and nothing is changed.
                    if (version == -1)
                    {
                        UbiLog.Info(scopeForLog, "Base is empty : nothing to convert, dialect = " + dialect.Url);
                        return;
                    }

                    UbiLog.Info(scopeForLog, "Version of framework  = " + version + ", dialect = " + dialect.Url);
                    // Version 2 or higher means the conversion has already run, so the method
                    // returns without any change.
                    if (version >= 2)
                    {
                        return;
                    }
                    UbiLog.Info(scopeForLog, "Starting migration to framework version 2, dialect = " + dialect.Url);

                    foreach (UbiDomain dom in Domains)
                    {

                        UbiBaseObject.Factory factory = dom as UbiBaseObject.Factory;
                        if ((factory != null) && factory.UseGuidAsPK && !factory.IsAbstract)
                        {
                            // The schema is read from the live database, so only columns that
                            // actually exist are converted.
                            SbfSqlDialect.TableSchema schema = cache.GetDbSchema(cnx)[factory.TableName];
                            List<UbiProperty> props = new List<UbiProperty>();
                            foreach (UbiProperty prop in factory.Properties)
                            {
                                // Volatile GUID properties have no stored column to convert and
                                // are skipped, as are properties whose column is missing.
                                if ((prop.Domain is UbiGuid.Domain) && !prop.IsVolatile)
                                {
                                    SbfSqlDialect.ColumnSchema col = schema[prop.ColumnName];
                                    if (col != null)
                                    {
                                        props.Add(prop);
                                    }
                                }
                            }

                            if (props.Count == 0)
                                continue;
                            // The counter goes up before the table's statements run, so it counts
                            // tables where conversion started.
                            nbTablesConverted++;
                            UbiProperty[] guidProperties = props.ToArray();

                            UbiLog.Info(scopeForLog, "  Converting table " + factory.TableName + " (" + guidProperties.Length + " columns to convert)");
                            // We create a intermediate column to memorize the instanceId->new guid correspondance
                            // We can't interleave "create temporary property" + "dropColumn/createColumn guid" because
                            // we don't know all classes in the same stage. (First classes=run ASetProperty on all classes. Second stage=drop column/add column for all classes)
                            UbiProperty tmpProp = new UbiProperty(factory, "xxxxxxxTmpId", UbiGuid.NullableDomain);
                            List<string> createTmpCommands = new List<string>();
                            dialect.AddSqlCommandAddColumn(factory.TableName, tmpProp, createTmpCommands);
                            foreach (string cmd in createTmpCommands)
                            {
                                cnx.ExecuteNonQuery(cmd);
                            }
                            UbiLog.Info(scopeForLog, "    Temp instanceId created");

                            // We load all instanceIds with all properties that should be converted in memory
                            // We create the correct update orders (column of temporary id + set guid colmns =@MemoryValue where instance id= id).
                            // This is executed in a later stage
                            List<Guid?[]> instIdPropGuidValsList = new List<Guid?[]>();
                            // Each row becomes an array where index 0 holds the instance id and
                            // index i+1 holds property i. With two properties, every array has
                            // three entries.
                            string cmdStr = "SELECT InstanceId";
                            for (int i = 0; i < guidProperties.Length; i++)
                            {
                                cmdStr += ", " + guidProperties[i].ColumnName;
                            }
                            cmdStr += " FROM " + factory.TableName;
                            UbiLog.Info(scopeForLog, "    " + cmdStr);
                            List<string> updTmpIdCommands = new List<string>();
                            using (UbiSqlResultSet rs = cnx.ExecuteQuery(cmdStr))
                            {
                                while (rs.MoveNext())
                                {
                                    Guid?[] instIdPropGuidVals = new Guid?[guidProperties.Length + 1];
                                    string instId = dialect.GetString(rs, 0);
                                    instIdPropGuidVals[0] = UbiGuid.FromString26(instId);
                                    for (int i = 0; i < guidProperties.Length; i++)
                                    {
                                        string prop26 = dialect.GetString(rs, i + 1);
                                        // A null column value stays null, and the later update
                                        // leaves that column unset for that row.
                                        if (prop26 == null)
                                        {
                                            instIdPropGuidVals[i + 1] = null;
                                        }
                                        else
                                        {
                                            instIdPropGuidVals[i + 1] = UbiGuid.FromString26(prop26);
                                        }
                                    }
                                    instIdPropGuidValsList.Add(instIdPropGuidVals);
                                    // The temporary-id update matches the row by its original
                                    // string instance id and stores that id converted to a GUID.
                                    updTmpIdCommands.Add("UPDATE " + factory.TableName + " SET " + tmpProp.Name + " = " + dialect.FormatGuid(instIdPropGuidVals[0].Value) + " WHERE InstanceId = " + dialect.FormatString(instId));
                                }
                            }
                            UbiLog.Info(scopeForLog, "      " + updTmpIdCommands.Count + " lines to convert");
                            // These updates run only after the reader has been disposed, so no
                            // statement executes while the result set is still open.
                            foreach (string cmd in updTmpIdCommands)
                            {
                                cnx.ExecuteNonQuery(cmd);
                            }

                            // Now we change the targer table format
                            List<string> commands = new List<string>();
                            List<string> createCommands = new List<string>();
                            // Drops are gathered in one list and creates in another, so every old
                            // column is dropped before any new one is added. Drops use the live
                            // column schema, and creates use the property definition.
                            for (int i = 0; i < guidProperties.Length; i++)
                            {
                                dialect.AddSqlCommandRemoveColumn(factory.TableName, schema[guidProperties[i].ColumnName], commands);
                                dialect.AddSqlCommandAddColumn(factory.TableName, guidProperties[i], createCommands);
                            }
                            UbiLog.Info(scopeForLog, "    " + guidProperties.Length + " columns to drop");
                            foreach (string cmd in commands)
                            {
                                UbiLog.Info(scopeForLog, "      " + cmd);
                                cnx.ExecuteNonQuery(cmd);
                            }

                            UbiLog.Info(scopeForLog, "    " + guidProperties.Length + " columns to create");
                            foreach (string cmd in createCommands)
                            {
                                UbiLog.Info(scopeForLog, "      " + cmd);
                                cnx.ExecuteNonQuery(cmd);
                            }

                            // Rows are now found through the temporary GUID column, because the
                            // original string id column may itself have been dropped and
                            // recreated. For example, values [g1, null] produce an update that
                            // sets only the first column.
                            foreach (Guid?[] instIdPropGuidVals in instIdPropGuidValsList)
                            {
                                // We update the rows to the correct values
                                string updCmd = "UPDATE " + dialect.BracketName(factory.TableName) + " SET ";
                                bool hasValues = false;
                                for (int i = 0; i < guidProperties.Length; i++)
                                {
                                    // If null : don't update anthing
                                    if (instIdPropGuidVals[i + 1].HasValue)
                                    {
                                        if (hasValues)
                                        {
                                            updCmd += ", ";
                                        }
                                        updCmd += guidProperties[i].ColumnName + "=" + dialect.FormatGuid(instIdPropGuidVals[i + 1].Value);
                                        hasValues = true;
                                    }
                                }
                                // A row whose GUID columns were all null needs no update.
                                if (!hasValues)
                                    continue;
                                updCmd += " WHERE " + dialect.BracketName(tmpProp.Name) + " = " + dialect.FormatGuid(instIdPropGuidVals[0].Value);
                                cnx.ExecuteNonQuery(updCmd);
                            }

                            // Drop the intermediate column
                            cnx.ExecuteNonQuery("ALTER TABLE " + dialect.BracketName(factory.TableName) + " DROP COLUMN " + dialect.BracketName(tmpProp.Name));

                            UbiLog.Info(scopeForLog, "  Table " + factory.TableName + " converted");
                        }
                    }

                    UbiLog.Info(scopeForLog, "Migration is over, " + nbTablesConverted + " tables converted");
                    // Only rows still below version 2 are raised to 2, so running the method again
                    // finds version 2 and returns at the version check.
                    cnx.ExecuteNonQuery("UPDATE " + UbiInformationObject.Factory.Tablename + " SET " + UbiInformationObject.Factory.FrameworkMetaModelVersionColumnName + "= 2 WHERE " + UbiInformationObject.Factory.FrameworkMetaModelVersionColumnName + " < 2");
                    cnx.Close();
                }
            }
            catch (Exception e)
            {
                // The exception is logged, and the method then continues to the restart check
                // below.
                UbiLog.Exception(e);
            }
            // This runs even after a logged failure, so any table that began conversion still
            // triggers the restart exception.
            if (nbTablesConverted > 0)
            {
                string bigMsg = "Schema has been converted. Application must be restarted";
                UbiLog.Info(scopeForLog, bigMsg);
                throw new Exception(bigMsg);
            }
        }

        protected internal virtual bool CompatibleTableFix { get { return false; } }

        /// <summary>
        /// The default throws; subclasses that have a root manager override it.
        /// </summary>
        public virtual SbfBaseMainManager.Factory RootFactory
        {
            get { throw new UbiException("world does not have any root factory"); }
        }

        /// <summary>
        /// The element's name is taken as a domain name and resolved through the world graph,
        /// falling back to FindLocalFactory. The resolved domain then builds the object from the
        /// element, with this world and null as its first two arguments.
        /// </summary>
        protected internal virtual object DeserializeFromXml(XmlElement elt)
        {
            string name = elt.Name;
            UbiDomain domain = LookupDomain(name);
            if (domain == null)
            {
                domain = UbiBaseObject.FindLocalFactory(name);
            }
            return domain.CreateFromXmlElement(this, null, elt);
        }

        /// <summary>
        /// The default is false; subclasses override it to turn on the feature.
        /// </summary>
        public virtual bool NeedDirtyObjectsFeature()
        {
            return false;
        }
    }
}
