/*
 * Supplies the one setting the supervision handler needs: the path of the test initializer file.
 * The value comes from an application configuration section or from an XML file under the site
 * root. GetConfig checks the ASP.NET cache first, then loads through LoadFromWebConfig or
 * LoadFromFile and stores the result under the same cache key, so later calls skip parsing. The
 * section handler turns the configuration section's XML node into the same type with
 * XmlSerializer, which is what ConfigurationManager returns when the section is declared with it.
 */
using System;
using System.Configuration;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Web;


namespace Sage.Shared.Supervision.Config
{
    [Serializable]
    [XmlRoot("TestBatteryConfig")]
    public class TestBatteryConfig
    {
        private string _FileComponentTestInitailizer;

        public string FileComponentTestInitailizer
        {
            get { return _FileComponentTestInitailizer; }
            set { _FileComponentTestInitailizer = value; }
        }

        public TestBatteryConfig()
        {
        }

        /// <summary>
        /// Casts whatever the registered section handler produced; a section declared with
        /// TestBatteryConfigSerializerSectionHandler yields a TestBatteryConfig.
        /// </summary>
        private static TestBatteryConfig LoadFromWebConfig()
        {
            TestBatteryConfig i = (TestBatteryConfig)ConfigurationManager.GetSection("TestBatteryConfig");
            return i;
        }

        /// <summary>
        /// Checks the path before opening a reader, so a null, empty or absent path gives a message
        /// about the path rather than a stream error.
        /// </summary>
        private static TestBatteryConfig LoadFromFile(String f)
        {
            if (String.IsNullOrEmpty(f))
                throw new Exception("Le fichier de config est vide !");

            if (File.Exists(f) == false)
                throw new Exception(f + " ,n'existe pas !");
           
            using (StreamReader sr = new StreamReader(f))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TestBatteryConfig));
                TestBatteryConfig entity;
                entity = (TestBatteryConfig)serializer.Deserialize(sr);
                return entity;
            }
        }

        public static TestBatteryConfig GetConfig()
        {
            if (HttpRuntime.Cache != null && HttpRuntime.Cache["TestBatteryConfig"] != null)
                return (TestBatteryConfig)HttpRuntime.Cache["TestBatteryConfig"];

            TestBatteryConfig config = null;
           
            // The section is looked up once here to pick the source and again inside
            // LoadFromWebConfig.
            if (ConfigurationManager.GetSection("TestBatteryConfig") != null)
                config = LoadFromWebConfig();
            else
                config = LoadFromFile(HttpContext.Current.Server.MapPath("TestBattery\\TestBatteryConfig.xml"));
            
            
            if (HttpRuntime.Cache != null)
                HttpRuntime.Cache["TestBatteryConfig"] = config;

            return config;
        }
    }


    public class TestBatteryConfigSerializerSectionHandler : IConfigurationSectionHandler
    {
        public object Create(object parent, object configContext, XmlNode section)
        {
            XmlSerializer mySerializer = new XmlSerializer(typeof(TestBatteryConfig));
            XmlReader reader = new XmlNodeReader(section);
            
            return mySerializer.Deserialize(reader);
         }
    }

}
