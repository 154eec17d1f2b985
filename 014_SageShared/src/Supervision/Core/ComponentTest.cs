/*
 * Models one node of a tree of component tests and runs that tree. DoTest resets the node's status
 * and runs its CallBack delegate under a timer, then pushes a non-Ok status upward through
 * PropagateErrorToParent. It then runs the enabled children on thread-pool work items in batches
 * of at most five, waiting for each batch before starting the next. Each child repeats these steps
 * for its own children and signals the wait handle it was given when it finishes. Children that
 * ran are copied into EnabledTests, which XML serialization writes while it ignores Tests. The
 * root, having no Parent, finally maps its status to the Global_ values.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Globalization;
using System.Threading;
using Sage.Shared.Supervision.Handler;
using Sage.Shared.Supervision.Util;

namespace Sage.Shared.Supervision.Core
{
    [Serializable]
    public class ListComponentTests : System.Collections.Generic.List<CComponentTest>
    {
    }

    [Serializable]
    public class CComponentTest
    {
        /// <summary>
        /// Batch size for child runs: with 12 enabled children, batches run 5, 5, then 2, with
        /// three handles signalled by hand.
        /// </summary>
        const int MAX_CONCURRENT_TEST = 5;
        
        /// <summary>
        /// Parent, parameters, callback and the propagation flag are runtime-only, marked
        /// NonSerialized and, where they are properties, XmlIgnore.
        /// </summary>
        [NonSerialized]
        private CComponentTest _parent;

        private string _name, _description, _typetest;
        /// <summary>
        /// The default window covers the whole day, so a test with no explicit times is enabled at
        /// any hour; both values must parse as "HH:mm".
        /// </summary>
        private string _starttime = "00:00";
        private string _endtime = "23:59";
        [NonSerialized]
        private string[] _parameters;
        enumStatus _status=enumStatus.Ok;
        [NonSerialized]
        private TestComponent _callBack;
        /// <summary>
        /// Null until AddInformation is first called; _DoTestInternal sets it back to null at the
        /// start of each run so entries from earlier runs don't carry over.
        /// </summary>
        private ComponentInformations _informations = null;
        private String _errormessage;
        private String _ChildNodesInError;
        private String _actionToSolveProblem;
        [NonSerialized]
        private bool _propagatetoparent=false;
        private ListComponentTests _childs;
        private ListComponentTests _enableChilds;
        
        public CComponentTest()
	    {
            
	    }

        [System.Xml.Serialization.XmlIgnore]
        public CComponentTest Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }
        
        [System.Xml.Serialization.XmlAttribute("Name")]
        public string Name
        {
            get{return _name;}
            set{_name=value;}
        }
        
        [System.Xml.Serialization.XmlAttribute("Description")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string StartTime
        {
            get { return _starttime; }
            set { _starttime = value; }
        }


        [System.Xml.Serialization.XmlIgnore]
        public string EndTime
        {
            get { return _endtime; }
            set { _endtime = value; }
        }

        [System.Xml.Serialization.XmlIgnore]
        public string[] Parameters
        {
            get { return _parameters; }
            set { _parameters = value; }
        }


        [System.Xml.Serialization.XmlAttribute("TypeTest")]
        public string TypeTest
        {
            get{return _typetest;}
            set{_typetest=value;}
        }

        [System.Xml.Serialization.XmlIgnore]
        public TestComponent CallBack
        {
            get { return _callBack; }
            set { this._callBack = value; }
        }

        public ComponentInformations Informations
        {
            get { return this._informations; }
            set { this._informations = value; }
        }

        /// <summary>
        /// Code de l'etat du test
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("Status")]
        public enumStatus Status
        {
            get { return this._status; }
            set { this._status = value; }
        }

        public String ChildNodesInError
        {
            get { return this._ChildNodesInError; }
            set { this._ChildNodesInError = value; }
        }
        
        /// <summary>
        /// Message d'erreur
        /// </summary>
        public String Errormessage
        {
            get { return this._errormessage; }
            set { this._errormessage = value; }
        }

         /// <summary>
        /// Action a realiser pour resoudre le probleme
        /// </summary>
        public String ActionToSolveProblem
        {
            get { return this._actionToSolveProblem; }
            set { this._actionToSolveProblem = value; }
        }

        /// Propagate error to parent modules
        [System.Xml.Serialization.XmlIgnore]
        public Boolean Propagatetoparent
        {
            get { return this._propagatetoparent; }
            set { this._propagatetoparent = value; }
        }
        
        /// <summary>
        /// Les sous modules de test
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public ListComponentTests Tests
        {
            get { return _childs; }
            set { _childs = value; }
        }

        /// <summary>
        /// Has only a getter; it returns the children chosen on the latest run of this node and
        /// stays null until that node has run once.
        /// </summary>
        [System.Xml.Serialization.XmlElement("Tests")]
        public ListComponentTests EnabledTests
        {
            get { return _enableChilds; }
        }

        public void AddInformation(CComponentInformation a)
        {
            if (_informations == null)
                _informations = new ComponentInformations();

            this._informations.Add(a);
        }

        /// <summary>
        /// Builds a semicolon-separated list of child names: null then "A" gives "A", adding "B"
        /// gives "A;B", and adding "A" again leaves it unchanged.
        /// </summary>
        public void AddNodeInError(String n)
        {
            if (this._ChildNodesInError == null)
            {
                this._ChildNodesInError = n;
                return;
            }

            if (this._ChildNodesInError.IndexOf(n) >= 0)
                return;
           
            this._ChildNodesInError = this._ChildNodesInError + ";" + n;
        }

        /// <summary>
        /// Climbs only while the current node has a non-Ok status, a parent, and its own
        /// Propagatetoparent set. A parent already at Error keeps Error; otherwise it takes this
        /// node's status. Each ancestor records the child's name, then its own flag decides whether
        /// the climb goes on.
        /// </summary>
        public void PropagateErrorToParent()
        {
            if (_status != enumStatus.Ok && _parent != null && _propagatetoparent == true)
            {
                if (_parent.Status != enumStatus.Error)
                    _parent.Status = this.Status;
                _parent.AddNodeInError(this.Name);
                _parent.PropagateErrorToParent();
            }
        }

        /// <summary>
        /// ParseExact with only hours and minutes fills in today's date, so the test compares the
        /// current time of day with the window. Example: window 08:00–18:00 at 19:30 gives false. A
        /// start later than the end never matches. A badly formatted time throws FormatException,
        /// which the child loop below catches.
        /// </summary>
        public Boolean IsEnable
        {
            get
            {
                if (!string.IsNullOrEmpty(this._starttime) && !string.IsNullOrEmpty(this._endtime))
                {
                    DateTime starttime = DateTime.ParseExact(this._starttime, "HH:mm", new CultureInfo("fr-FR", true));
                    DateTime endtime = DateTime.ParseExact(this._endtime, "HH:mm", new CultureInfo("fr-FR", true));
                    DateTime now = DateTime.Now;
                    if (now < starttime || now > endtime)
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Wraps the context in the same object-array shape the thread-pool path uses, with no wait
        /// handle, so the whole tree under this node runs before the call returns.
        /// </summary>
        public void DoTest(HttpContext context)
        {
            this._DoTestInternal(new Object[] { context });
        }

        /// <summary>
        /// Takes object so it matches WaitCallback. The param must be an object[] with an
        /// HttpContext first and, optionally, an AutoResetEvent second, which is set at the very
        /// end.
        /// </summary>
        public void _DoTestInternal(Object param)
        {
            Object[] paramArray = (Object[])param;
            HttpContext context = (HttpContext)paramArray[0];

            // Reset before the callback runs: the root starts at Global_Ok and children at Ok. The
            // callback is expected to lower the status and fill the error message.
            if (this._parent == null)
                this._status = enumStatus.Global_Ok;
            else
                this._status = enumStatus.Ok;
            
            this._errormessage = "";

            AutoResetEvent waitHandle = null;
            if (paramArray.Length > 1)
                waitHandle = (AutoResetEvent)paramArray[1];

            this._informations = null;

            // Nodes with no callback only group their children. When there is a callback, its
            // elapsed time is recorded as an information entry, and non-Ok results are logged
            // through the handler's static logger.
            if (this.CallBack != null)
            {
                UTimer at = new UTimer();
                this.CallBack(context, this);
                at.Stop();
                this.AddInformation(new CComponentInformation("TimeTest (ms)", at.ResultMilliSecond()));

                if (this._status != enumStatus.Ok && this._status != enumStatus.Global_Ok)
                {
                    TestBatteryHandler.GetLogger().DoLog("CComponentTest::Test " + this.Name + " end with error status : " + this._status.ToString() + " / " + this._errormessage);
                }

                at.Dispose();
            }

            if (this._status != enumStatus.Ok)
                this.PropagateErrorToParent();

            if (_enableChilds == null)
                _enableChilds = new ListComponentTests();

            // Cleared and refilled on every run, so EnabledTests reflects only the time windows in
            // force this time.
            _enableChilds.Clear();

            if (this.Tests != null)
            {
                // Fresh events for each run, one per slot; each queued child sets the event of its
                // own slot when it finishes.
                WaitHandle[] waitHandles = new WaitHandle[MAX_CONCURRENT_TEST];
                for (int i = 0; i < MAX_CONCURRENT_TEST; i++)
                    waitHandles[i] = new AutoResetEvent(false);

                
                int currentIndex = 0;
                while (currentIndex < this.Tests.Count)
                {
                    int loop = 0;

                    while (loop < MAX_CONCURRENT_TEST && currentIndex < this.Tests.Count)
                    {
                        CComponentTest childTest = this.Tests[currentIndex];

                        // A start or end time that doesn't parse as "HH:mm" disables that child
                        // instead of failing the whole run.
                        bool enabled;
                        try
                        {
                            enabled = childTest.IsEnable;
                        }
                        catch (FormatException)
                        {
                            enabled = false;
                        }

                        if (enabled)
                        {
                            _enableChilds.Add(childTest);
                            ThreadPool.QueueUserWorkItem(new WaitCallback(childTest._DoTestInternal), new object[] { context, waitHandles[loop] });
                            loop++;
                        }
                        
                        currentIndex++;
                    }

                    
                    // Slots left unused in a short batch, because of disabled children or the end
                    // of the list, are set here; otherwise WaitAll would wait on handles no child
                    // signals.
                    for (; loop < MAX_CONCURRENT_TEST; loop++)
                        ((AutoResetEvent)waitHandles[loop]).Set();

                    // Waits until every slot of the batch has signalled, so at most five children
                    // of this node run at once, and the next batch starts only after the slowest
                    // one ends.
                    WaitHandle.WaitAll(waitHandles);
                }
            }

            // Only the root maps plain statuses to their Global_ forms; Unknown and values that
            // are already global stay as they are.
            if (this._parent == null)
            {
                if (this._status == enumStatus.Ok)
                    this._status = enumStatus.Global_Ok;
                else if (this._status == enumStatus.Error)
                    this._status = enumStatus.Global_Error;
                else if (this._status == enumStatus.Warning)
                    this._status = enumStatus.Global_Warning;
            }

            // Signalled last, after the children and the status mapping, so a parent waiting on
            // this slot sees the final status.
            if (waitHandle != null)
                waitHandle.Set();
        }
    }
}
