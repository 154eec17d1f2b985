/*
 * Keeps user settings as one JSON object, read from and written to a file named by the subclass
 * inside a "LanvaFen" folder under the user's ApplicationData directory. Dotted property names
 * such as "a.b.c" address nested objects: reads walk the tree and fall back to the type's default,
 * and writes create any missing levels. Changes stay in memory until Save runs, so callers should
 * Load first and Save after setting values. Script code reaches the same operations through
 * ExecuterRubriqueVirtuelle, which dispatches on the entry's name.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CalneLia.Kernel.Model.Common;
using Newtonsoft.Json.Linq;
using CalneLia.Kernel.CoalaScript;
using CalneLia.Kernel.Core.CoalaType;
using System.Linq;
using Newtonsoft.Json;

namespace CalneLia.Kernel.Model.Commun
{
    public abstract class AbstractUserSettingsService : ObjetLangageGOO
    {
        protected string SettingsFileName { get; set; }

        protected JObject settings { get; set; }

        protected AbstractUserSettingsService(string filename)
        {
            SettingsFileName = filename;
        }

        private String GetSettingFilename()
        {
            return Path.Combine(Path.Combine(
                     Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LanvaFen")), SettingsFileName);
        }

        /// <summary>
        /// A missing file leaves settings untouched, possibly null. If the file holds JSON that is
        /// not an object, the "as JObject" cast stores null. Any read or parse exception is
        /// swallowed, leaving the previous settings in place.
        /// </summary>
        public void Load()
        {
            try
            {
                string filename = GetSettingFilename();
                // Load settings only if settings file exists.
                if (File.Exists(filename))
                {
                    string json = "";
                    json = System.IO.File.ReadAllText(filename);
                    settings =JsonConvert.DeserializeObject(json) as JObject;
                }
            }
            catch (Exception e)
            {
                // We do not generate an error because this error is not the user problem.
            }
        }

        /// <summary>
        /// Unlike Load, exceptions here reach the caller. The directory is created on first save so
        /// that WriteAllText does not fail on a fresh profile.
        /// </summary>
        public void Save()
        {
            string filename = GetSettingFilename();
            string json = JsonConvert.SerializeObject(settings);
            FileInfo fi = new FileInfo(filename);
            if (!fi.Directory.Exists)
            {
                fi.Directory.Create();
            }
            System.IO.File.WriteAllText(filename, json);
        }

        public T GetUserProperty<T>(string propertyName)
        {
            return GetUSerPropertyWithPath<T>(propertyName);
        }



        /// <summary>
        /// Settings are created lazily so that a first write works even when Load found no file.
        /// </summary>
        public void SetUserProperty<T>(string propertyName, T value)
        {
            if (settings == null)
            {
                settings = new JObject();
            }
            SetUserPropertyWithPath<T>(propertyName, value);

        }

        /// <summary>
        /// For "ui.theme" the loop reads settings["ui"] and then ["theme"], stopping early once a
        /// level is missing. The index check makes sure every segment was consumed before
        /// converting. Conversion errors, such as a non-boolean text read as bool, and indexing
        /// into a plain value both land in the catch and give default(T).
        /// </summary>
        private T GetUSerPropertyWithPath<T>(string propertyName)
        {
            T val = default(T);
            if (settings != null)
            {
                string[] splittedPath = propertyName.Split('.');
                if (splittedPath != null)
                {
                    try
                    {
                        JToken token = null;
                        int index = 1;
                        token = settings[splittedPath[0]];
                        while ((index < splittedPath.Length) && (token != null))
                        {
                            token = token[splittedPath[index]];
                            index++;
                        }
                        if (token != null && index == splittedPath.Length)
                        {
                            val = token.Value<T>();  
                        }
                        else
                        {
                            val = default(T);
                        }
                    }
                    catch (Exception)
                    {
                        val = default(T);
                    }
                }
            }
            return val;

        }

        private void SetUserPropertyWithPath<T>(string propertyName, T value)
        {
            string[] splittedPath = propertyName.Split('.');
            SetNodeProperty<T>(settings, splittedPath.ToList(), value);
            
        }

        /// <summary>
        /// A new key gets a fresh JValue. An existing key has its value replaced in place, so its
        /// position in the object is kept.
        /// </summary>
        private JObject SetLeafProperty<T>(JObject jsonObject, string propertyName, T value)
        {
            if (jsonObject == null)
            {
                jsonObject = new JObject();
            }
            JToken tokenValue = new JValue(value);
            JToken x = null;
            if (!jsonObject.TryGetValue(propertyName, out x))
            {
                jsonObject.Add(propertyName, tokenValue);
            }
            else
            {
                (x as JValue).Value = value;
            }
            return jsonObject;
        }


       /// <summary>
       /// Every segment except the last names an intermediate object, which is created when absent.
       /// For "a.b.c" on an empty root this yields {"a":{"b":{"c":value}}}. The root passed in is
       /// modified and returned as the same instance. An existing non-object value at an
       /// intermediate key makes the cast throw.
       /// </summary>
       public JObject  SetNodeProperty<T>(JObject jsonObject,List<string> path, T value)
        {
            JObject tmp = jsonObject;
            for (int i = 0; i < path.Count - 1; i++)
            {
                    string part = path[i];
                    JToken v = null;
                    if (!tmp.TryGetValue(part, out v))
                    {
                    JObject new_node = new JObject();
                        tmp.Add(part, new_node);

                    }
                tmp = (JObject)tmp[part];
            }
            SetLeafProperty<T>(tmp, path[path.Count - 1], value);
            return jsonObject;

        }

        private JObject SetProperty<T>(JObject currentObject, List<string> path, T value)
        {
            JObject new_object = null;
            if (currentObject != null)
            {
                new_object = new JObject();                
            }
            else
            {
                new_object = currentObject;
            }
            
            return new_object;
        }

        /// <summary>
        /// Arguments come from RecupererArgumentsRubrique. In the setters the value is popped
        /// before the property name. Getters push their result back onto the caller's stackValues.
        /// </summary>
        public override void ExecuterRubriqueVirtuelle(Rubrique rub, int uneDate, ValueStack stackValues)
        {
            CoalaDateTime.CoalaDate2Date(uneDate);
            string name = rub.Nom;
            switch (name)
            {
                // Only this entry persists to disk; the set entries change memory alone.
                case saveSettingsFunction:
                    this.Save();
                    break;
                case getStringSettingFunction:
                    {
                        ValueStack vs = RecupererArgumentsRubrique(rub, stackValues);
                        string propertyName = vs.PopString();
                        // A missing or unconvertible property pushes null.
                        string value = this.GetUserProperty<string>(propertyName);
                        stackValues.PushString(value);
                        break;
                    }
                case setStringSettingFunction:
                    {
                        ValueStack vs = RecupererArgumentsRubrique(rub, stackValues);
                        string value = vs.PopString();
                        string propertyName = vs.PopString();
                        this.SetUserProperty<string>(propertyName, value);
                        break;
                    }
                case getBoolSettingFunction:
                    {
                        ValueStack vs = RecupererArgumentsRubrique(rub, stackValues);
                        string propertyName = vs.PopString();
                        // A missing or unconvertible property pushes false.
                        bool value = this.GetUserProperty<bool>(propertyName);
                        stackValues.PushBool(value);
                        break;
                    }
                case setBoolSettingsFunction:
                    {
                        ValueStack vs = RecupererArgumentsRubrique(rub, stackValues);
                        bool value = vs.PopBool();
                        string propertyName = vs.PopString();
                        this.SetUserProperty<bool>(propertyName, value);
                        break;
                    }
                // Names not handled here are passed to the base class implementation.
                default:
                    base.ExecuterRubriqueVirtuelle(rub, uneDate, stackValues);
                    break;
            }
        }

        /// <summary>
        /// Names compared against rub.Nom in ExecuterRubriqueVirtuelle; changing one changes what
        /// script code must call.
        /// </summary>
        private const string saveSettingsFunction = "sauver";
        private const string getStringSettingFunction = "getStringSetting";
        private const string setStringSettingFunction = "setStringSetting";
        private const string getBoolSettingFunction = "getBoolSetting";
        private const string setBoolSettingsFunction = "setBoolSetting";

    }

    /// <summary>
    /// Plain holder of four public string fields, with no behaviour.
    /// </summary>
    public class AppInsightAccount{
        public string CoolId;
        public string InstrumentationKey;
        public string ApiId;
        public string ApiKey;
    }

}
