/*
 * Loads the JSON list of an entity's properties, links it to the compiled class of the same name,
 * and serves both to the fields editor. The constructor does this in a fixed order: resolve the
 * JSON path, load the entity, get a compiler for the project root, find the class, then link the
 * entity to it. Name lookups try the entity first and fall back to the class. Save writes back to
 * the same resolved path. The label lists for data types, currencies and enum item kinds are built
 * on first request and cached in fields.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CalneLia.CoalaScript;
using CalneLia.CoalaScript.Compiler;
using CalneLia.Kernel.Service.CoalaScriptCompiler;

namespace CalneLia.Kernel.Gui.Forms
{
    public class FieldsModel : IFieldsModel
    {
        private readonly string file;
        private readonly Entity entity;
        private readonly Compiler compiler;
        private readonly ClassGroup classGroup;

        /// <summary>
        /// Built on the first call to GetDataTypes and reused afterwards, so every caller gets the
        /// same list instance.
        /// </summary>
        private List<Tuple<DataType, string>> dataTypes;
        private List<Tuple<CurrencyType, string>> currencyTypes;
        private List<string> enumItemTypes;

        public FieldsModel(string file)
        {
            // Any path without a ".json" extension is redirected to the sibling JSON file with the
            // same base name, e.g. "dir/Payroll.cs" becomes "dir/Payroll.json". The comparison is
            // case-sensitive, so "dir/Payroll.JSON" is also redirected, to "dir/Payroll.json".
            this.file = new FileInfo(file).Extension != ".json" ? Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + ".json") : file;

            entity = CoalaJsonPropertiesSerializer.Load(this.file);
            entity.JoinChildParent();

            var rootDirectory = CoalaScriptCompilerService.GetRootDirectoryFromFile(this.file);
            compiler = CoalaScriptCompilerService.GetCompilerInstance(rootDirectory);
            // The class found by the entity's name is kept as the fallback source for
            // FindProperty.
            classGroup = compiler.Project.ClassNamed(entity.Name);

            entity.Link(classGroup);
        }

        public void Save()
        {
            // Mutates the in-memory entity: special properties are removed before writing, and
            // they stay removed after the save.
            entity.RemoveSpecialProperties();
            CoalaJsonPropertiesSerializer.Write(file, entity);
        }

        public string GetName()
        {
            return entity.Name;
        }

        public List<Property> GetList()
        {
            // Returns the children of the "_own_" group, or null when that property is missing or
            // is not a GroupProperty.
            return (entity.FindProperty("_own_") as GroupProperty)?.Properties;
        }

        public Property FindProperty(string name)
        {
            // An entity definition shadows a class definition with the same name. The result is
            // null only when neither has that name, and the presenter relies on this to detect
            // name clashes.
            return entity.FindProperty(name) ?? classGroup.FindProperty(name);
        }

        public Property CurrentProperty { get; set; }

        public List<Tuple<DataType, string>> GetDataTypes()
        {
            // Lazy build: callers that modify the returned list change what later calls return.
            if (dataTypes == null)
            {
                dataTypes = new List<Tuple<DataType, string>>();
                dataTypes.Add(new Tuple<DataType, string>(DataType.STRING, "Chaine"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.INT, "Entier"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.MONEY, "Monnaie"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.FLOAT, "Réel"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.BOOL, "Booléen"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.DATE, "Date"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.ENUM, "Enuméré"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.LIST, "Liste"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.OBJECT, "Objet"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.DELAY, "Durée"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.MOVEMENT_VALUE, "Valeur / Durée"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.MULTIMEDIA, "Multi-média"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.HOURMINUTE, "HeureMinute"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.TYPE_SCRIPT, "Graphique"));
                dataTypes.Add(new Tuple<DataType, string>(DataType.COLOR, "Couleur"));
            }
            return dataTypes;
        }

        public List<Tuple<CurrencyType, string>> GetCurrencyTypes()
        {
            if (currencyTypes == null)
            {
                currencyTypes = new List<Tuple<CurrencyType, string>>();
                currencyTypes.Add(new Tuple<CurrencyType, string>(CurrencyType.Francs, "Francs"));
                currencyTypes.Add(new Tuple<CurrencyType, string>(CurrencyType.Euros, "Euros"));
                currencyTypes.Add(new Tuple<CurrencyType, string>(CurrencyType.ContextualCurrencyType, "Contextuelle"));
            }
            return currencyTypes;
        }

        public List<string> GetEnumItemTypes()
        {
            if (enumItemTypes == null)
            {
                enumItemTypes = new List<string>();
                enumItemTypes.Add("Entités");
                enumItemTypes.Add("Collaborateurs");
                enumItemTypes.Add("Profils");
                enumItemTypes.Add("Etablissement");
                enumItemTypes.Add("Salarie");
                enumItemTypes.Add("Variables");
                enumItemTypes.Add("Balances");
            }
            return enumItemTypes;
        }

        public List<string> GetClassPropertiesNames(string className)
        {
            if (string.IsNullOrEmpty(className))
                return null;

            var @class = compiler.Project.ClassNamed(className);
            if (@class == null)
                return null;

            // Keeps properties that are not IGroupProperty, and group-capable ones whose IsGroup
            // is false. Real groups are left out, so only leaf property names are offered.
            return @class.GetProperties(DataType.MASK).Where(p => !(p is IGroupProperty) || !((IGroupProperty)p).IsGroup).Select(p => p.Name).ToList();
        }

        public bool IsValidClassName(string className)
        {
            // Uses an exact key match on the project's class table, whereas
            // GetClassPropertiesNames resolves names through ClassNamed.
            return compiler.Project.Classes.ContainsKey(className);
        }
    }
}
