/*
 * Defines the name/value pairs a test attaches to its results, such as timings, and the list type
 * that holds them. Both properties serialize as XML attributes, and the parameterless constructor
 * lets XmlSerializer create instances.
 */
using System;
using System.Collections.Generic;

namespace Sage.Shared.Supervision.Core
{
    [Serializable]
    public class ComponentInformations : System.Collections.Generic.List<CComponentInformation>
    {
        
    }


    [Serializable]
    public class CComponentInformation
    {
        private string _name, _value;
       
        
        public CComponentInformation()
	    {
            
	    }

        public CComponentInformation(String n, String v)
        {
            _name =n;
            _value=v;
        }

        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name
        {
            get{return _name;}
            set{_name=value;}
        }

        
        [System.Xml.Serialization.XmlAttribute("Value")]
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
}
