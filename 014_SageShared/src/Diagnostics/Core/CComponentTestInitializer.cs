/*
 * Holds one node of a test-configuration tree read from XML and turns it into a runtime
 * CComponentTest tree. LoadFromFile deserializes the whole tree with XmlSerializer and then calls
 * AfterLoad, which walks Tests recursively and sets each child's Parent, because Parent is not
 * stored in the XML. Build is then called on the root with a null parent. It copies the settings
 * into a new CComponentTest, resolves the callback through reflection and recurses into the
 * children. A disabled node yields null and is dropped together with its whole subtree.
 */
#pragma warning disable CA2201
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Text;
using System.IO;

using Sage.Shared.Supervision.Core;
using Sage.Shared.Supervision.Util;

namespace Sage.Shared.Diagnostics.Core
{
	[Serializable()]
	public class CComponentTestInitializer
	{
		private CComponentTestInitializer _parent;
		private string _name;
		private string _logPath;
		private bool _isOnline;
		private string[] _parameters;
		private string _description;
		private string _callBackAssembly;
		private string _callBackClassName;
		private string _callBackFuncName;
		private bool _callBackClassSingleton;
		private string _callBackClassAccessorName;
		private bool _propagatetoparent;
		private ListIComponentTestInitializer _childs;
		/// <summary>
		/// XmlSerializer builds the object through the constructor and assigns only the attributes
		/// it finds, so these defaults survive loading. An omitted Enable means enabled, and
		/// omitted times read "00:00" and "23:59".
		/// </summary>
		private bool _enable = true;
		private string _starttime = "00:00";
		private string _endtime = "23:59";

		public CComponentTestInitializer()
		{
		}


		/// <summary>
		/// Kept out of the XML so the serializer never follows the child-to-parent back link;
		/// AfterLoad sets it again after loading.
		/// </summary>
		[XmlIgnore]
		public CComponentTestInitializer Parent
		{
			get { return _parent; }
			set { _parent = value; }
		}

		[XmlAttribute("Name")]
		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		[XmlAttribute("IsOnline")]
		public bool IsOnline
		{
			get { return _isOnline; }
			set { _isOnline = value; }
		}

		[XmlAttribute("LogPath")]
		public string LogPath
		{
			get { return _logPath; }
			set { _logPath = value; }
		}

		/// <summary>
		/// Has no XmlAttribute, so it is written as a nested element with one entry per string. The
		/// testers read it by position, e.g. Parameters[0] as a connection string or URL.
		/// </summary>
		public string[] Parameters
		{
			get { return _parameters; }
			set { _parameters = value; }
		}

		[XmlAttribute("Description")]
		public string Description
		{
			get { return _description; }
			set { _description = value; }
		}

		[XmlAttribute("Enable")]
		public bool Enable
		{
			get { return _enable; }
			set { _enable = value; }
		}

		[XmlAttribute("StartTime")]
		public string StartTime
		{
			get { return _starttime; }
			set { _starttime = value; }
		}

		[XmlAttribute("EndTime")]
		public string EndTime
		{
			get { return _endtime; }
			set { _endtime = value; }
		}

		[XmlAttribute("CallBackAssembly")]
		public string CallBackAssembly
		{
			get { return _callBackAssembly; }
			set { _callBackAssembly = value; }
		}

		[XmlAttribute("CallBackClassName")]
		public string CallBackClassName
		{
			get { return _callBackClassName; }
			set { _callBackClassName = value; }
		}
		[XmlAttribute("CallBackFuncName")]
		public string CallBackFuncName
		{
			get { return _callBackFuncName; }
			set { _callBackFuncName = value; }
		}

		[XmlAttribute("CallBackClassSingleton")]
		public bool CallBackClassSingleton
		{
			get { return _callBackClassSingleton; }
			set { _callBackClassSingleton = value; }
		}

		[XmlAttribute("CallBackClassAccessorName")]
		public string CallBackClassAccessorName
		{
			get { return _callBackClassAccessorName; }
			set { _callBackClassAccessorName = value; }
		}

		[XmlAttribute("Propagatetoparent")]
		public bool Propagatetoparent
		{
			get { return _propagatetoparent; }
			set { _propagatetoparent = value; }
		}

		/// <summary>
		/// Child nodes, written as a nested element; null or empty means a leaf.
		/// </summary>
		public ListIComponentTestInitializer Tests
		{
			get { return _childs; }
			set { _childs = value; }
		}

		/// <summary>
		/// Binds CallBackFuncName of CallBackClassName in CallBackAssembly to a TestComponent
		/// delegate. The target is the static property named by CallBackClassAccessorName when
		/// CallBackClassSingleton is set, and a newly created instance otherwise. Reflection
		/// failures reach the caller.
		/// </summary>
		public TestComponent BuildCallBack()
		{
			return (TestComponent)UReflexion.GetDelegate(typeof(TestComponent), CallBackAssembly, CallBackClassName, CallBackFuncName, CallBackClassSingleton, CallBackClassAccessorName);
		}

		// Important pour la création des tester à partir de cette instance
		private string BuildTypeTest()
		{
			StringBuilder _result = new StringBuilder(100);
			// Null names become empty, so class "Checks" with no function name gives "Checks.".
			_result.AppendFormat("{0}.{1}", CallBackClassName ?? string.Empty, CallBackFuncName ?? string.Empty);

			// Retourne le résultat
			return _result.ToString();
		}

		/// <summary>
		/// Throws ArgumentNullException for a null or empty path and a plain Exception when the
		/// file does not exist; deserialization errors are rethrown from the catch.
		/// </summary>
		public static CComponentTestInitializer LoadFromFile(string file)
		{
			// Controle
			if (String.IsNullOrEmpty(file))
				throw new ArgumentNullException("file", "Le nom du fichier ne peut être null ou vide");

			// Controle application
			if (File.Exists(file) == false)
				throw new Exception("Impossible de trouver " + file);

			// Chargement dans le fichier
			try
			{
				using (StreamReader sw = new StreamReader(file))
				{
					XmlSerializer _serializer = new XmlSerializer(typeof(CComponentTestInitializer));
					CComponentTestInitializer _result = (CComponentTestInitializer)_serializer.Deserialize(sw);
					sw.Close();

					// Must run before Build or any use of Parent, since deserialization leaves
					// every Parent null.
					_result.AfterLoad();

					return _result;
				} // using
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		// Création d'un Component de test (on passe les paramêtres pour la gestion des childs)
		public CComponentTest Build(Sage.Shared.Supervision.Core.CComponentTest parent)
		{
			// Returning null is what prunes a disabled node. The caller's loop skips null
			// children, so none of its descendants are built either.
			if (Enable == false) return null;

			Sage.Shared.Supervision.Core.CComponentTest _result = new CComponentTest();
			// Remplissage des infos
			_result.Name = this.Name;
			// For the root, parent is null; each child gets the new _result as its parent in the
			// recursive call below.
			_result.Parent = parent;
			_result.Parameters = this.Parameters;
			_result.Description = this.Description;
			_result.StartTime = this.StartTime;
			_result.EndTime = this.EndTime;
			_result.Propagatetoparent = this.Propagatetoparent;
			_result.TypeTest = this.BuildTypeTest();
			// The callback is resolved for every enabled node that has callback attributes. A node
			// with none of them is built with no callback.
			if (!String.IsNullOrEmpty(CallBackAssembly) || !String.IsNullOrEmpty(CallBackClassName) || !String.IsNullOrEmpty(CallBackFuncName))
				_result.CallBack = this.BuildCallBack();

			// Manière récursive
			if ((Tests != null) && (Tests.Count > 0))
			{
				foreach (CComponentTestInitializer _it in Tests)
				{
					Sage.Shared.Supervision.Core.CComponentTest _child = _it.Build(_result);
					if (_child != null)
					{
						// The list is created only when the first enabled child is built, so a
						// node whose children are all disabled keeps Tests null.
						if (_result.Tests == null) _result.Tests = new ListComponentTests();
						_result.Tests.Add(_child);
					}
				}
			}

			// Retourne le résultat
			return _result;
		}

		/// <summary>
		/// The walk is depth-first, so one call on the root sets Parent on every node of the tree;
		/// a null or empty Tests ends the recursion.
		/// </summary>
		public void AfterLoad()
		{
			if ((Tests != null) && (Tests.Count > 0))
			{
				foreach (CComponentTestInitializer _it in Tests)
				{
					_it.Parent = this;
					// Manière récursive
					_it.AfterLoad();
				}
			}
		}
	}
}
