/*
 * Represents a flat-file import layout: a class name, a collection of named Setting objects that
 * hold the parsing options, and a collection of ImportColumn definitions. The typed properties
 * read and write the settings by name through GetSetting and SetSetting, and the "Choice" strings,
 * split on '|', list the allowed values. The internal Init methods take a DADSUBase and must be
 * called to fill MandatoryColumns, flag enum columns and collect key-bearing groups before those
 * results are read. Equals compares column layout and settings, and Clone copies them. The nested
 * factory declares Version, ClassName, Columns and Settings as the model's properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Meta;

using AlteTra.Service;
using AlteTra.CalculsDADSU.Main;
using AlteTra.CalculsDADSU.Cahier;

namespace AlteTra.Velnefen.ImportPaie.FlatFileImport
{
	/// <summary>
	/// GEST_V.5.0: ImportModel.
	/// </summary>
	public class ImportModel : UbiSerializableObject
	{
		/// <summary>
		/// Constructeur.
		/// </summary>
		/// <param name="parent">Objet responsable de l'objet créé.</param>
		public ImportModel(object parent) : base(ImportModel.FACTORY, parent)
		{
            // Both collections start empty; MandatoryColumns stays empty until
            // InitMandatoryColumns runs, and MandatoryAlternativeColumns is not filled anywhere in
            // this class.
            Settings = Setting.FACTORY.NewCollection();
            Columns = ImportColumn.FACTORY.NewCollection();
            MandatoryColumns = new UbiList<ImportColumn>();
            MandatoryAlternativeColumns = new UbiList<ImportColumn>();
            Version = "1";
		}

		#region Properties
		public string Version { get; set; }

        public string ClassName { get; set; }

        /// <summary>
        /// A null or empty ClassName gives Unknown; otherwise Enum.Parse is case-sensitive and
        /// throws ArgumentException for a name that is not a member, so an unknown name does not
        /// fall through to Unknown.
        /// </summary>
        public MainImportHelper.ClassToImport GetClassType()
        {
            if (string.IsNullOrEmpty(ClassName))
                return MainImportHelper.ClassToImport.Unknown;
            object obj = Enum.Parse(typeof(MainImportHelper.ClassToImport), ClassName);
            if (obj != null && obj is MainImportHelper.ClassToImport)
                return (MainImportHelper.ClassToImport)obj;
            return MainImportHelper.ClassToImport.Unknown;
        }

        #region Settings

        public UbiCollection Settings { get; private set; }

        /// <summary>
        /// Looks the setting up with a filter expression on Name, using the quoted name; callers in
        /// this class treat a null result as "setting absent".
        /// </summary>
        public Setting GetSetting(string name)
        {
            return (Setting)Settings.FirstElementSuchThat("Name=" + UbiString.Quote(name));
        }
        
        private string GetSettingString(string name)
        {
            Setting setting = GetSetting(name);
            if (setting != null)
                return setting.Value;
            return "";
        }
        
        /// <summary>
        /// For example, a Choice of "a|b||c" gives {"a","b","c"} because empty entries are dropped;
        /// a missing setting gives a one-element array holding "", not an empty array.
        /// </summary>
        private string[] GetSettingChoiceValues(string name)
        {
            Setting setting = GetSetting(name);
            if (setting != null)
                return setting.Choice.Split(new char[] {'|'}, StringSplitOptions.RemoveEmptyEntries);
            return new string[] {""};
        }
        
        /// <summary>
        /// Keeps only the first character of each '|'-separated entry, so "ab|;" gives {'a',';'}; a
        /// missing setting gives an empty array, unlike GetSettingChoiceValues.
        /// </summary>
        private char[] GetSettingCharsChoiceValues(string name)
        {
            Setting setting = GetSetting(name);
            List<char> chars = new List<char>();
            if (setting != null)
            {
                string[] strs = setting.Choice.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (string str in strs)
                    chars.Add(str[0]);
            }
            return chars.ToArray();
        }
                
        /// <summary>
        /// Updates the existing setting in place, or appends a new one created with a null parent;
        /// only Name and Value are set on a new entry.
        /// </summary>
        public void SetSetting(string name, string value)
        {
            Setting setting = GetSetting(name);
            if (setting != null) {
                setting.Value = value;
            } else {
                setting = new Setting(null);
                setting.Name = name;
                setting.Value = value;
                Settings.Add(setting);
            }
        }

        /// <summary>
        /// An absent or empty value reads as 0; a non-numeric value makes int.Parse throw
        /// FormatException.
        /// </summary>
        public int StartFromLine
        {
            get {
                Setting setting = GetSetting("StartFromLine");
                if ((setting != null) && !string.IsNullOrEmpty(setting.Value))
                    return int.Parse(setting.Value);
                return 0;
            }
            set { SetSetting("StartFromLine", value.ToString()); }
        }
        
        /// <summary>
        /// Defaults to true when the setting is absent or empty; bool.Parse accepts "True"/"False"
        /// in any case, which matches what the setter writes through ToString.
        /// </summary>
        public bool HasHeader
        {
            get {
                Setting setting = GetSetting("HasHeader");
                if ((setting == null) || string.IsNullOrEmpty(setting.Value))
                    return true;
                return bool.Parse(setting.Value);
            }
            set { SetSetting("HasHeader", value.ToString()); }
        }
        
        public string FormatDate
        {
            get { return GetSettingString("FormatDate"); }
            set { SetSetting("FormatDate", value); }
        }
        
        public string[] FormatDateChoice {
            get { return GetSettingChoiceValues("FormatDate"); }
        }
        
        public string FormatDecimal
        {
            get { return GetSettingString("FormatDecimal"); }
            set { SetSetting("FormatDecimal", value); }
        }
        
        public string[] FormatDecimalChoice {
            get { return GetSettingChoiceValues("FormatDecimal"); }
        }

        /// <summary>
        /// Stored under the setting name "FormatBoolean", not "FormatTrueFalse", so saved models
        /// must use that name.
        /// </summary>
        public string FormatTrueFalse
        {
            get { return GetSettingString("FormatBoolean"); }
            set { SetSetting("FormatBoolean", value); }
        }

        public string[] FormatTrueFalseChoice
        {
            get { return GetSettingChoiceValues("FormatBoolean"); }
        }

        public string SeparatorsString
        {
            get { return GetSettingString("Separators"); }
            set { SetSetting("Separators", value); }
        }

        public string[] SeparatorsChoice
        {
            get { return GetSettingChoiceValues("Separators"); }
        }
        /// <summary>
        /// Read-only here: there is no setter, so the value only comes from an existing
        /// "TextIdentifier" setting, else "".
        /// </summary>
        public string TextIdentifier
        {
            get
            {
                Setting setting = GetSetting("TextIdentifier");
                if (setting != null)
                    return setting.Value;
                return "";
            }
        }

        #endregion Settings

        #region Columns

        public UbiCollection Columns { get; private set; }

        /// <summary>
        /// Rebuilds the list from the top-level Columns only; child columns are not scanned, so
        /// IsPartOfPrimaryKey sees only top-level mandatory columns.
        /// </summary>
        internal void InitMandatoryColumns()
        {
            MandatoryColumns.Clear();
            foreach (ImportColumn col in Columns)
            {
                if (col.Mandatory)
                    MandatoryColumns.Add(col);
            }
        }

        /// <summary>
        /// A column becomes an enum when its Property is a known rubrique and the nature rubrique
        /// registered for that rubrique's parent group has the same number; columns that fail
        /// either check keep their current IsEnum value, since it is never reset to false.
        /// </summary>
        internal void InitEnumColumns(DADSUBase dadsu)
        {
            foreach (ImportColumn col in Columns)
            {
                SxxBase elem = dadsu.ListeRubriquesCahierTechnique.FindByNumero(col.Property);
                if (elem == null)
                    continue;
                
                ListeSxxRubriqueNature lis = dadsu.ListesRubriquesNature;
                SxxRubriqueNature rubNature = lis.FindRubriqueNatureByNumeroGroupe(elem.Parent.Numero);
                if ((rubNature == null) || (rubNature.NumeroRubriqueNature != col.Property))
                    continue;

                col.IsEnum = true;
            }
        }

        /// <summary>
        /// Stays null until the first key-bearing group is found, which is why
        /// GroupesAjoutSuppressionPresent checks for null before Count.
        /// </summary>
        public List<SxxGroupe> GroupesAjoutSuppression { get; private set; }

        public bool GroupesAjoutSuppressionPresent {
            get { return GroupesAjoutSuppression != null && GroupesAjoutSuppression.Count > 0; }
        }

        /// <summary>
        /// Only columns whose Property is found among the technical-list rubriques are considered;
        /// for each one, the walk starts at that rubrique's parent group.
        /// </summary>
        internal void InitGroupeAjoutSuppressionColumns(DADSUBase dadsu)
        {
            foreach (ImportColumn col in Columns)
            {
                SxxBase dadsuBase = dadsu.ListeRubriquesCahierTechnique.FindByNumero(col.Property);
                if (dadsuBase != null)
                    InitGroupeAjoutSuppressionColumn(dadsu, col, dadsuBase.Parent);
            }
        }

        /// <summary>
        /// Recurses up the parent chain until a null parent. For example, a rubrique in group G2,
        /// whose parent G1 has key rubriques and G2 has none, adds only G1 but still flags the
        /// column.
        /// </summary>
        private void InitGroupeAjoutSuppressionColumn(DADSUBase dadsu, ImportColumn column, SxxGroupe groupe)
        {
            if (groupe != null)
            {
                if (groupe.GetRubriquesCle(dadsu).Count > 0)
                    AddGroupeAjoutSuppression(column, groupe);
                InitGroupeAjoutSuppressionColumn(dadsu, column, groupe.Parent);
            }
        }

        private void AddGroupeAjoutSuppression(ImportColumn column, SxxGroupe groupe)
        {
            if (GroupesAjoutSuppression == null)
                GroupesAjoutSuppression = new List<SxxGroupe>();
            
            // IndexOf prevents duplicates when several columns, or repeated Init calls, reach the
            // same group.
            if (GroupesAjoutSuppression.IndexOf(groupe) < 0)
                GroupesAjoutSuppression.Add(groupe);

            column.UnAncetreEstGroupeAjoutSuppression = true;
        }

        #endregion Columns

        #region Mandatory Columns

        public UbiList<ImportColumn> MandatoryColumns { get; private set; }
        public UbiList<ImportColumn> MandatoryAlternativeColumns { get; private set; }

        /// <summary>
        /// Matches on Property, plus PropertyMember only when the column has one. A column with an
        /// empty PropertyMember therefore matches any mandatory column with the same Property,
        /// whatever its member.
        /// </summary>
        internal bool IsPartOfPrimaryKey(ImportColumn col)
        {
            string search = "Property=" + UbiString.Quote(col.Property);
            if (!string.IsNullOrEmpty(col.PropertyMember))
                search += " AND PropertyMember=" + UbiString.Quote(col.PropertyMember);
            ImportColumn found = MandatoryColumns.FirstElementSuchThat(search);
            return found != null;
        }
        #endregion Mandatory Columns
                
        /// <summary>
        /// GEST_V.5.0: Méthode permettant de récupérer la colonne avec la même propriété.
        /// </summary>
        /// <param name="col">ImportColumn</param>
        /// <returns>ImportColumn, Null si non trouvé</returns>
        public ImportColumn FindColumnWithSameProperty(ImportColumn col)
        {
            string search = "Property=" + UbiString.Quote(col.Property);
            if (!string.IsNullOrEmpty(col.PropertyMember))
                search += " AND PropertyMember=" + UbiString.Quote(col.PropertyMember);

            // The top-level columns are searched first, and only on a miss are the direct children
            // of each column searched, in column order; deeper descendants are not visited, and
            // the first match wins.
            ImportColumn found = (ImportColumn)Columns.FirstElementSuchThat(search);

            if (found == null)
            {
                foreach (ImportColumn impCol in Columns)
                {
                    // Parcourt les enfants de la colonne
                    UbiList<ImportColumn> childs = impCol.Childs;
                    if (childs != null && childs.Count > 0)
                    {
                        found = childs.FirstElementSuchThat(search);
                        if (found != null)
                            break;
                    }
                }
            }
            return found;
        }


        /// <summary>
        /// GEST_V.5.0: Redéfinition de la méthode Equals.
        /// </summary>
        /// <param name="obj">objet à comparer.</param>
        /// <returns>Vrai si l'objet passé est identique.</returns>
        public override bool Equals(object obj)
        {
            // The argument is cast directly, so a non-ImportModel argument throws
            // InvalidCastException instead of returning false.
            ImportModel c = (ImportModel)obj;

            // Each column of the other model must have a counterpart here, found by Property and
            // PropertyMember, including among child columns. Count and debug-string equality are
            // checked afterwards, so order and full content also matter.
            foreach (ImportColumn importCol in c.Columns)
            {
                // Parcourt les colonnes du fichier par rapport aux colonnes possibles
                ImportColumn colFound = this.FindColumnWithSameProperty(importCol);
                
                if (colFound == null)
                {
                    return false;
                }
            }

            if (this.Columns.Count != c.Columns.Count)
                return false;

            if (this.Columns.ToDebugString() != c.Columns.ToDebugString())
                return false;

            // The settings are compared through the typed properties, so absent settings compare
            // by their defaults (for example HasHeader true, StartFromLine 0), and settings
            // without a typed property are ignored.
            if (this.FormatDecimal != c.FormatDecimal)
                return false;
            
            if (this.FormatDate != c.FormatDate)
                return false;
            
            if (this.FormatTrueFalse != c.FormatTrueFalse)
                return false;
            
            if (this.HasHeader != c.HasHeader)
                return false;
            
            if (this.StartFromLine != c.StartFromLine)
                return false;

            if (this.SeparatorsString != c.SeparatorsString)
                return false;

            if (this.TextIdentifier != c.TextIdentifier)
                return false;
            
            return true;

        }

        /// <summary>
        /// GEST_V.5.0: Redéfinition de la méthode GetHashCode.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        
        /// <summary>
        /// GEST_V.5.0: Retourne une copie de cette instance.
        /// </summary>
        /// <returns>Copie de cette instance.</returns>
        public ImportModel Clone()
        {
            // The copy has a null parent. Mandatory, enum and add/remove-group results are not
            // carried over, so the Init methods must be run again on the copy.
            ImportModel importModel = new ImportModel(null);
            importModel.Version = Version;
            importModel.ClassName = ClassName;
            foreach (Setting setting in this.Settings)
            {
                // Each Setting is cloned individually so that editing the copy's settings does not
                // change this model.
                importModel.Settings.Add(setting.Clone());
            }
            // Récupèration des colonnes
            importModel.Columns.FillFrom(this.Columns);
            return importModel;
        }
        #endregion
        
        #region Factory

        /// <summary>
        /// A shared factory instance; the constructor passes it to the base class.
        /// </summary>
        public static readonly Factory FACTORY = new ImportModelFactory();
		
		/// <summary>
		/// Registers the type under the name "ImportModel" and declares its four properties: two
		/// string-valued, and two collections whose elements come from the ImportColumn and Setting
		/// factories.
		/// </summary>
		internal class ImportModelFactory : Factory
		{
			private readonly UbiProperty _settingsProperty;
            private readonly UbiProperty _columnsProperty;
            private readonly UbiProperty _versionProperty;
            private readonly UbiProperty _classNameProperty;
			/// <summary>
			/// Constructeur.
			/// </summary>
			public ImportModelFactory() : base("ImportModel", typeof(ImportModel))
            {
                _versionProperty = new UbiProperty(this, "Version", UbiString.DefaultDomain);
                _classNameProperty = new UbiProperty(this, "ClassName", UbiString.DefaultDomain);
                _columnsProperty = new UbiProperty(this, "Columns", UbiCollection.MakeDomain(ImportColumn.FACTORY));
                _settingsProperty = new UbiProperty(this, "Settings", UbiCollection.MakeDomain(Setting.FACTORY));
            }

			/// <summary>
			/// Creates an empty model attached to the given parent, with the constructor's
			/// defaults.
			/// </summary>
			public override UbiSerializableObject CreateObject(object parent)
			{
				return new ImportModel(parent);
			}
		}
		#endregion
	}
}
