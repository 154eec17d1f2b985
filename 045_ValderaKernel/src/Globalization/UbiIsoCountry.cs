/*
 * Keeps an in-memory registry of countries keyed by three-letter, two-letter and numeric codes,
 * loaded once by the static constructor from an XML file under the common application data folder.
 * If that file is missing, it is first written from a resource embedded in the calling assembly.
 * If the file is older than the configured number of days, a semicolon-separated list is
 * downloaded and each row becomes a country whose constructor registers it, and the resulting list
 * is serialized over the XML file. Whatever is then on disk is deserialized and indexed, so
 * lookups, euro lists and sorted lists all read the same static tables. Sorting compares labels in
 * the current thread's locale.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Valdera.Kernel.Core;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Diagnostics;
using Valdera.Kernel.Http;
using Valdera.Kernel.IO;
using System.Collections.Generic;
using System.Reflection;

namespace Valdera.Kernel.Globalization
{
	public sealed class UbiIsoCountry : UbiValue, IComparable
	{
        // la liste de pays (avec numcode) n'est fournie qu'avec l'iso 3166
        // http://www.iso.org/iso/en/prods-services/iso3166ma/index.html

        // http://www.opengeocode.org/download/documents/

        #region static members		

        private static readonly Dictionary<string, UbiIsoCountry> _hashBy2Letter = new Dictionary<string, UbiIsoCountry>();
        private static readonly Dictionary<string, UbiIsoCountry> _hashBy3Letter = new Dictionary<string, UbiIsoCountry>();
        private static readonly Dictionary<int, UbiIsoCountry> _hashByNumeric = new Dictionary<int, UbiIsoCountry>();
        /// <summary>
        /// Not readonly because deserialization in FillTables replaces the list. A reference taken
        /// before a Reset keeps pointing at the old list.
        /// </summary>
        private static List<UbiIsoCountry> _countryList = new List<UbiIsoCountry>();
        private static UbiIsoCountry [] _countryArray;
        private static readonly List<UbiIsoCountry> _euroCountryList = new List<UbiIsoCountry>();
        /// <summary>
        /// Membership is tested with string.Contains on this comma-separated text, so a code counts
        /// when it appears anywhere in it, e.g. "FRA".
        /// </summary>
        public static readonly string EuroCountries = "AUT, BEL, BGR, CYP, CZE, DEU, DNK, EST, ESP, FIN, FRA, GBR, GRC, HUN, ITA, " +
                                                      " IRL, LTU, LVA, LUX, MLT, NLD, POL, PRT, ROU, SVK, SVN, SWE";
        static UbiIsoCountry()
        {
            Reset();
        }

        /// <summary>
        /// Rebuilds every table from scratch. The static constructor calls it once, and calling it
        /// again reloads the file and may trigger a new download.
        /// </summary>
        internal static void Reset()
        {
            FillTables();
        }

        private static void FillTables() 
        {
            // All tables are cleared first because the constructor used during a download adds to
            // them directly, and the loop below re-adds every deserialized entry.
            _hashBy2Letter.Clear();
            _hashBy3Letter.Clear();
            _hashByNumeric.Clear();
            _countryList.Clear();
            _countryArray = null;
            _euroCountryList.Clear();

            // comme la version locale n'est pas autant à jour que la version Internet,
            // on prefere la dernière version du fichier qui  est telechargée de temps en temps

            string fileName = UbiApplicationData.CommonFolder + @"\Iso\countrylist.xml";

            // on cree le dossier si necessaire
            var directoryInfo = new FileInfo(fileName).Directory;
            // The folder must exist before the embedded copy or the downloaded CSV can be written
            // into it.
            if (!directoryInfo.Exists)
            {
                directoryInfo.Create();
            }

            if (!File.Exists(fileName))
            {
                // On first run the embedded resource seeds the file, so a country list exists even
                // if the download below fails.
                System.IO.Stream map = Assembly.GetCallingAssembly().GetManifestResourceStream("Valdera.Kernel.Globalization.countrylist.xml");
                System.IO.StreamReader sr = new System.IO.StreamReader(map);
                string s = sr.ReadToEnd();
                // on le sauve tout de suite, ainsi meme en erreur, on peut initialiser ISoCountries
                UbiFile.SaveText(fileName, s);
            }

            System.DateTime local = File.GetLastWriteTimeUtc(fileName);
            TimeSpan span = System.DateTime.UtcNow - local;
            // Refreshes only when the last write is more than MaxDays whole days old. For example,
            // a file written 10.5 days ago gives span.Days 10, which refreshes only if MaxDays is
            // below 10.
            if (span.Days > SbfDiagnosticsConfigContainer.MaxDays) 
            {
                try {
                    // FillFromInternet fills _countryList through the constructor, and that list
                    // is then serialized over the XML file. FillFromInternet wraps every failure
                    // in UbiException, the only type caught here, so a failed download is logged
                    // and the existing file is loaded instead.
                    FillFromInternet();

                    // save to XML
                    XmlSerializer ser1 = new XmlSerializer(_countryList.GetType());
                    using(FileStream file1 = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                    {
                        ser1.Serialize(file1, _countryList);
                    }
                }
                catch (UbiException e) {
                    UbiLog.Exception(new UbiException(e, "error during update of UbiIsoCountry from Internet"));
                }
                

            }
            // load from XML
            XmlSerializer ser = new XmlSerializer(_countryList.GetType());
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                _countryList = (List<UbiIsoCountry>) ser.Deserialize(file);
            }
            // Cleared again because countries created during a download were already added to the
            // euro list by their constructor.
            _euroCountryList.Clear();

            foreach (UbiIsoCountry c in _countryList) 
            {
                // An entry without a three-letter code aborts the whole load with an exception,
                // leaving the tables partly filled.
                if (string.IsNullOrEmpty(c.Iso3Letter)) 
                {
                    throw new UbiException("invalid call to UbiIsoCountry constructor : iso3Letter cannot be null");
                }

                if (EuroCountries.Contains(c.Iso3Letter))
                {
                    _euroCountryList.Add(c);
                }

                // A later duplicate code overwrites the earlier entry in each dictionary, while
                // _countryList keeps both.
                _hashBy3Letter[c.Iso3Letter] = c;
                if (!string.IsNullOrEmpty(c.Iso2Letter)) 
                {
                    _hashBy2Letter[c.Iso2Letter] = c;
                }
                // -1 marks a country without a numeric code; such entries can only be found by
                // letter code.
                if (c.IsoNumeric != -1) 
                {
                    _hashByNumeric[c.IsoNumeric] = c;
                }
            }
            _countryArray = _countryList.ToArray();
        }

        /// <summary>
        /// Downloads the semicolon-separated list to a CSV file beside the XML and creates one
        /// country per non-comment line. Any failure, including a line too short for the label
        /// columns, is rethrown as UbiException.
        /// </summary>
        private static void FillFromInternet() 
        {
            try 
            {
                // source : http://opengeocode.org/download.php#codes

                string fileName = UbiApplicationData.CommonFolder + @"\Iso\countrylist.csv";

                UbiHttpUtils.DownloadFile("http://opengeocode.org/download/countrynames.txt", fileName);

                using(StreamReader r = new StreamReader(fileName))
                {
                    string line;

                    while((line = r.ReadLine()) != null)
                    {
                        // Lines starting with '#' are treated as comments and skipped.
                        if( !line.StartsWith("#"))
                        {
                            const int iso2Index = 0;
                            const int nameUkIndex = 4; // anglais
                            const int nameFrenchIndex = 8;
                            const int nameSpanishIndex = 12;
                            const int nameItalianIndex = 18;

                            // Uses field 0 for the two-letter code, field 1 (trimmed) for the
                            // three-letter code, field 2 for the numeric code, and fields 4, 8, 12
                            // and 18 for labels. A line with fewer than 19 fields throws
                            // IndexOutOfRangeException.
                            string [] words = line.Split(';');

                            string isoAlpha2 = words[iso2Index];
                            string isoAlpha3 = words[1].Trim();
                            string numId = words[2];

                            // An empty numeric field keeps -1. A non-empty field that fails to
                            // parse makes TryParse set isoNum to 0, so the country is registered
                            // under 0.
                            int isoNum = -1;
                            if( !string.IsNullOrEmpty(numId))
                            {
                                int.TryParse(numId, out isoNum);
                            }

                            // The constructor adds the instance to the static tables and to
                            // _countryList, so no explicit add follows.
                            UbiIsoCountry country = new UbiIsoCountry(isoAlpha2, isoAlpha3, isoNum);

                            // Labels are keyed by these lowercase codes, which Label matches
                            // against the lowercased country of the current locale.
                            country._labelByCountry = new Dictionary<string, string>();
                            country._labelByCountry["uk"] = words[nameUkIndex].Trim();
                            country._labelByCountry["fr"] = words[nameFrenchIndex].Trim();
                            country._labelByCountry["es"] = words[nameSpanishIndex].Trim();
                            country._labelByCountry["it"] = words[nameItalianIndex].Trim();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw new UbiException(e, "Impossible de contruire UbiIsoContry: problème dans le telechargement du fichier");
            }
        }
        #endregion
        
        private string _iso2Letter;

        private string _iso3Letter;

        private int _isoNumeric;

        
        
        /// <summary>
        /// Maps a lowercase code to a country name. It stays null for entries loaded without
        /// labels, and Label then falls back to the shared country-name strings.
        /// </summary>
        private Dictionary<string, string> _labelByCountry;
        

        /// <summary>
        /// Parameterless constructor for deserialization; unlike the other constructor, it
        /// registers nothing.
        /// </summary>
        private UbiIsoCountry()
        {
        }

        /// <summary>
        /// Fields are assigned before the null check. The instance is added to the static tables as
        /// soon as it is built, replacing any earlier country with the same codes.
        /// </summary>
        private UbiIsoCountry(string iso2Letter, string iso3Letter, int isoNumeric)
        {
            _iso2Letter = iso2Letter;
            _iso3Letter = iso3Letter;
            _isoNumeric = isoNumeric;

            if (string.IsNullOrEmpty(iso3Letter)) 
            {
                throw new UbiException("invalid call to UbiIsoCountry constructor : iso3Letter cannot be null");
            }
            _hashBy3Letter[iso3Letter] = this;
            _countryList.Add(this);

            if (EuroCountries.Contains(Iso3Letter))
            {
                _euroCountryList.Add(this);
            }

            if (!string.IsNullOrEmpty(iso2Letter)) 
            {
                _hashBy2Letter[iso2Letter] = this;
            }
            if( isoNumeric != -1) 
            {
                _hashByNumeric[isoNumeric] = this;
            }

        }

        /// <summary>
        /// Identity is the three-letter code only, which is also the key of _hashBy3Letter.
        /// GetHashCode uses the same field, so the two stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            UbiIsoCountry c = obj as UbiIsoCountry;
            if (c == null) return false;
            return c._iso3Letter.Equals(_iso3Letter);
        }

        public override int GetHashCode()
        {
            return _iso3Letter.GetHashCode();
        }
        
        public int NumericIsoCode 
        {
            get { return _isoNumeric;}
        }

        /// <summary>
        /// Same value as Iso3Letter, but read-only and carrying no XML attribute.
        /// </summary>
        public string IsoCode 
        {
            get { return _iso3Letter;}
        }

        // pour la serialization XML

        [XmlAttribute]
        public string Iso3Letter 
        {
            get { return _iso3Letter;}
            set { _iso3Letter = value;}
        }

        [XmlAttribute]
        public int IsoNumeric 
        {
            get { return _isoNumeric;}
            set { _isoNumeric = value;}
        }

        [XmlAttribute]
        public string Iso2Letter 
        {
            get { return _iso2Letter;}
            set { _iso2Letter = value;}
        }


        /// <summary>
        /// XML-friendly form of one label entry. The Labels property converts the label dictionary
        /// to and from an array of these.
        /// </summary>
        [Serializable]
        public class XmlKeyValuePair
        {
            private string _key;
            private string _value;

            [XmlAttribute]
            public string Key {
                get => _key;
                set => _key = value;
            }

            [XmlAttribute]
            public string Value {
                get => _value;
                set => _value = value;
            }

            public XmlKeyValuePair()
            {
            }

            public XmlKeyValuePair(string key, string value)
            {
                _key = key;
                _value = value;
            }
        }

        // libelle du pays dans la langue courante
        public string Label
        {
            get 
            {
                // The current locale's country code is lowercased, so "FR" becomes "fr" before the
                // downloaded labels are searched.
                if (_labelByCountry != null && _labelByCountry.ContainsKey(UbiCurrentThread.Locale.Country.ToLower())) 
                {
                    return _labelByCountry[UbiCurrentThread.Locale.Country.ToLower()];
                }

                // Falls back to the shared country-name strings by two-letter code when no labels
                // are held or the locale's country has none.
                return UbiGlobalizationStrings.CountryName(_iso2Letter);
            }
        }

        [XmlArrayItem("Label")]
        [XmlArray]
        public XmlKeyValuePair[] Labels
        {
            // Returns null when no labels are held; otherwise each read builds a fresh array from
            // the dictionary.
            get {
                if (_labelByCountry == null) return null;
                List<XmlKeyValuePair> k = new List<XmlKeyValuePair>();
                foreach(KeyValuePair<string , string> kv in _labelByCountry) 
                {
                    k.Add(new XmlKeyValuePair(kv.Key, kv.Value));
                }
                return k.ToArray();
            }
            set {
                // Setting replaces the whole dictionary, so after loading, only the labels read
                // from the XML file remain.
                _labelByCountry = new Dictionary<string, string>();
                foreach (XmlKeyValuePair kv in value) {
                    _labelByCountry[kv.Key] = kv.Value;
                }
            }
        }

        #region IComparable Members

        /// <summary>
        /// Orders countries by Label in the current locale, so the sort order depends on the
        /// thread's locale. A null or non-country argument returns 1, placing this instance after
        /// it.
        /// </summary>
        public int CompareTo(object obj)
        {
            UbiIsoCountry c = obj as UbiIsoCountry;
            if (c == null) return 1;
            return Label.CompareTo(c.Label);
        }

        #endregion

        #region public static

        /// <summary>
        /// The lookup is exact and case-sensitive, so "fra" does not find a country stored as
        /// "FRA". Null is returned when neither table has the code.
        /// </summary>
        public static UbiIsoCountry GetCountry(string iso) 
        {
            // on essaye d'abord avec le code alpha3 qui fait 3 letter,
            // sinon on teste avec le code alpha2
            if (_hashBy3Letter.ContainsKey(iso)) 
            {
                return _hashBy3Letter[iso];
            }
            else if (_hashBy2Letter.ContainsKey(iso)) 
            {
                return _hashBy2Letter[iso];
            }

            return null;
         }

        /// <summary>
        /// Copies the euro list in load order. When includeEuro is false, the entry at index 0 (the
        /// first euro country loaded) is removed before the rest are sorted by Label.
        /// </summary>
        public static UbiArrayList GetEuroCountries(bool includeEuro) 
        {
            UbiIsoCountry[] c = _euroCountryList.ToArray();
            UbiArrayList temp = new UbiArrayList(c, c.Length);
            if (!includeEuro) 
            {
                temp.RemoveAt(0);
            }
            temp.Sort();
            return temp;
        }

        /// <summary>
        /// Returns every loaded country sorted by Label; AllCountries returns the same countries
        /// unsorted, in load order.
        /// </summary>
        public static UbiArrayList GetAllCountries() 
        {
            UbiIsoCountry[] c = _countryList.ToArray();
            UbiArrayList temp = new UbiArrayList(c, c.Length);
            temp.Sort();
            return temp;
         }

        public static UbiIsoCountry[] AllCountries {
            get=> _countryList.ToArray();
        }

        /// <summary>
        /// Returns the three-letter code registered under the numeric code, or null when there is
        /// none.
        /// </summary>
        public static string NumericToAlphaCode(int isoNumeric)
        {
            if (!_hashByNumeric.ContainsKey(isoNumeric))
            {
                return null;
            }
            else
            {
                return _hashByNumeric[isoNumeric]._iso3Letter;
            }
        }

        #endregion
    }
}
