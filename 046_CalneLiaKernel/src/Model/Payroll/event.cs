/*
 * Represents one dated change to a model tree, stored entirely in the inherited Valeurs
 * dictionary. The stored fields are a business date as a Coala integer date, a technical date plus
 * seconds since midnight, a target path, an object type, an ordered id list, a dictionary of
 * changed attributes and a command code of ADD, MOD or DEL. The typed properties convert between
 * these stored forms and .NET values on each access. Events sort by business date and then by
 * technical timestamp, and IsAapplicable checks them against a cutoff. EventClass registers the
 * type with the script runtime as Evenement.
 */
using CalneLia.Kernel.CoalaScript.Type;
using CalneLia.Kernel.Core;
using CalneLia.Kernel.Core.Common;
using CalneLia.Kernel.Core.CoalaType;
using CalneLia.Kernel.Database.Sos;
using CalneLia.Kernel.Model.Common;
using CalneLia.Kernel.Model.Site;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace CalneLia.Kernel.Model.Payroll
{
    public sealed class Event: ObjetLangageGOO, IComparable
    {
        public static readonly string ValueAttributeName = "value";
        public static readonly string CommandAttributeName = "command";
        public static readonly string IdAttributeName = "id";
        public static readonly string PathAttributeName = "path";
        public static readonly string TypeAttributeName = "type";
        public static readonly string TechDateAttributeName = "datetech";
        public static readonly string TechHourAttributeName = "hourtech";
        public DateTime Date
        {
            get { return ((int)this.Valeurs["date"]).CoalaDate2Date(); }
            set { int date = value.Date2CoalaDate(); this.Valeurs["date"] = date;  }
        }
        /// <summary>
        /// Rebuilds a timestamp from the day of datetech and from hourtech as seconds since
        /// midnight, so 3725 gives 01:02:05. The setter stores 3600*h + 60*m + s and drops
        /// milliseconds.
        /// </summary>
        public DateTime TechDateTime
        {
            get {

                var date = ((int)this.Valeurs[TechDateAttributeName]).CoalaDate2Date();
                var time = (int)this.Valeurs[TechHourAttributeName];
                var h = time / 3600 ;
                var m = (time - h * 3600) / 60 ;
                var s = (time - h * 3600 - m * 60) ;

                return new DateTime(date.Year,date.Month, date.Day, h, m, s); 
            }
            set { int datetech = value.Date2CoalaDate();
                int hourtech = value.Hour * 3600 + value.Minute * 60 + value.Second;
                this.Valeurs[TechDateAttributeName] = datetech;
                this.Valeurs[TechHourAttributeName] = hourtech;
            }
        }

        /// <summary>
        /// The comparison is strict, so an event dated exactly at the cutoff is not applicable.
        /// </summary>
        public bool IsAapplicable(DateTime date) { 

            return this.Date < date;
        }
        public string Path
        {
            get { return (string)this.Valeurs["path"]; }
            set { this.Valeurs["path"] = value; }
        }

        public string ObjectType
        {
            get { return (string)this.Valeurs["type"]; }
            set { this.Valeurs["type"] = value; }
        }

        /// <summary>
        /// The getter returns a new list built by ToList, so edits to it are not stored; assign the
        /// property or call AddId instead. Assigning null stores an empty collection.
        /// </summary>
        public List<string> Ids
        {
            get {
                return ((OrderedCollectionSauvee)this.Valeurs["id"]).ToList<string>();

            }
            set { this.Valeurs["id"] = value != null? value.ToOrderedCollectionSauvee(): new OrderedCollectionSauvee() ; }
        }

        public CoalaDictionary Value
        {
            get { return (CoalaDictionary)this.Valeurs["value"]; }
            set { this.valeurs["value"] = value; }
        }

        /// <summary>
        /// An unrecognised or null code reads back as Add, and an enum value outside the three
        /// cases stores null.
        /// </summary>
        public EventCommandType Command
        {
            get {
               var command = (string) this.Valeurs["command"]; 
               var theCommand = EventCommandType.Add;
                switch (command) {
                    case "ADD" :
                    theCommand = EventCommandType.Add;
                    break;
                    case "MOD" :
                    theCommand = EventCommandType.Modify;
                    break;
                    case "DEL" :
                    theCommand = EventCommandType.Delete;
                    break;
                }

                return theCommand; 
            }
            set {
                string theCommand = null;
                switch (value) {
                    case EventCommandType.Add:
                    theCommand = "ADD";
                    break;
                    case EventCommandType.Modify :
                    theCommand = "MOD";
                    break;
                    case EventCommandType.Delete:
                    theCommand = "DEL";
                    break;
                }
                this.Valeurs["command"] = theCommand;

            }
        }

        /// <summary>
        /// Appends to the stored id collection when one is present and otherwise starts a new one,
        /// so it also works on a fresh event.
        /// </summary>
        public void AddId(string id) {
            var idList = new OrderedCollectionSauvee();
            if (this.Valeurs.ContainsKey("id") && this.Valeurs["id"] != null && this.Valeurs["id"] is OrderedCollectionSauvee)
            {
               idList = (OrderedCollectionSauvee)this.Valeurs["id"];
            }
            idList.Add(id);
            this.Valeurs["id"] = idList;
        }
        /// <summary>
        /// Formats a header with date, command, path, comma-joined ids and technical timestamp,
        /// then one tab-indented key=value line per changed attribute.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            sb.AppendLine($"@{this.Date} {this.Command.ToString()} - {this.Path}/[{this.Ids.Aggregate((i,j)=> i + ", " + j)}] (({this.TechDateTime}))\n");
            if (this.Value != null && this.Value.Count > 0) { 
                foreach (var e in this.Value.Keys.ToList()) { 
                   var value = this.Value[e].ToString();
                    sb.AppendLine("\t" + e + "=" + value + "\n");
                }
            }
            return sb.ToString();
        }
        #region class info
        public override CoalaClass ThisClass
        {
            get
            {
                return eventclass;
            }

        }
        public static readonly EventClass eventclass = new EventClass();
        #endregion
        /// <summary>
        /// A null or non-Event argument yields 1, so this event sorts after it. Events with equal
        /// business dates are ordered by their stored technical timestamps.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result = 1;
            if (obj != null && obj is Event)
            {
                var c = obj as Event;
                result = Date.CompareTo(c.Date);
                if (result == 0) {
                    result = TechDateTime.CompareTo(c.TechDateTime);
                }
            }
            return result;
        }
    }

    public sealed class EventClass : ObjetLangageGOOClass
    {
        #region class info
        public override string _NomClasseCoala()
        {
            return "Evenement";
        }
        public override Tiroir _ToutesVariables()
        {
            return this._Variables();
        }
        #endregion

        #region init globale
        public override object NewInstance()
        {
            return new Event();
        }
        #endregion
    }
}
