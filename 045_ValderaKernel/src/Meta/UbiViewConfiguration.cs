/*
 * Describes which parts of an interface a view shows, as a list of nodes that can each carry a
 * nested configuration, which makes the whole a tree. NodeList.FromInterface builds one level: an
 * identity node, then one node per property, then for abstract interfaces one node per subclass.
 * Property nodes whose domain is an interface, or a collection of one, carry that interface's name
 * as the child interface name. RemoveDisabledNodes prunes the tree recursively, and the lookups
 * and pruning lock the node list's SyncRoot.
 */
using System;
using Valdera.Kernel.Collections;
using Valdera.Kernel.Core;

namespace Valdera.Kernel.Meta
{



	/// <summary>
	/// Summary description for UbiViewConfiguration.
	/// </summary>
	[Serializable]
	public class UbiViewConfiguration
	{
		[Serializable]
		public class Node
		{
			private string _name;
			private string _displayName;
			private bool _isCollection;
			private bool _isSubclass;
			private string _childInterfaceName;
			private bool _enabled;
			private UbiViewConfiguration _childConfiguration;
			private string _expression;

			public Node() {}
			
			public Node(string name) 
			{
				_name = name;
			}

			public Node(string name, bool isCollection, string childInterfaceName) 
			{
				_name = name;
				_isCollection = isCollection;
				_childInterfaceName = childInterfaceName;
			}

			public string Name
			{
				get { return _name; }
				set { _name = value; }
			}

			public string DisplayName
			{
				// A null display name falls back to Name; an empty string is returned as is.
				get { return _displayName == null ? _name : _displayName; }
				set { _displayName = value; }
			}

			/// <summary>
			/// Determines whether the node is a collection or not 
			/// </summary>
			public bool IsCollection
			{
				get { return _isCollection; }
				set { _isCollection = value; }
			}

			public bool IsSubclass
			{
				get { return _isSubclass; }
				set { _isSubclass = value; }
			}

			public string ChildInterfaceName
			{
				get { return _childInterfaceName; }
				set { _childInterfaceName = value; }
			}

			public bool Enabled
			{
				get { return _enabled; }
				set { _enabled = value; }
			}

			public UbiViewConfiguration ChildConfiguration
			{
				get { return _childConfiguration; }
				set { _childConfiguration = value; }
			}

			/// <summary>
			/// Gets and sets the expression
			/// </summary>
			public string Expression
			{
				get { return _expression; }
				set { _expression = value; }
			}

			public override string ToString() 
			{ 
				return DisplayName; 
			}
		}  
 

		[Serializable]
		public class NodeList : System.Collections.ArrayList
		{
			/// <summary>
			/// Indexer
			/// </summary>
			public Node this[int i] {
				get { return (Node)base[i]; }
			}

			/// <summary>
			/// Initialize from scratch an UbiViewConfiguration object
			/// </summary>
			/// <param name="interf">The interface for which we want generation</param>
			public static NodeList FromInterface(UbiInterface interf)
			{
				NodeList list = new NodeList();
				// Add identity Node
				Node identityNode = new Node(UbiViewConfiguration.IdentityPropertyName, false, null);
				identityNode.DisplayName = UbiMetaStringsBase.IdentityViewConfigurationNodeDisplayName;
				identityNode.Expression = IdentityPropertyName;
				list.Add(identityNode);
				// Add property Node
				foreach(UbiProperty p in interf.Properties)
				{
					String childInterfaceName = GetInterfaceName(p.Domain);
					// The node is a collection only when the domain is a collection domain; the
					// child name is null for scalar domains.
					Node n = new Node(p.Name, p.Domain is UbiCollection.Domain, childInterfaceName);
					if (childInterfaceName == null)
					{
					    n.DisplayName = p.DisplayName;
					}
					else
					{
						// Example: a property with display name "Owner" whose domain displays as
						// "Customer" gets "Owner - Customer".
						n.DisplayName = p.DisplayName + " - " + p.Domain.DisplayName;
					}
					list.Add(n);
				}
				// Add subclasses Node
				if(interf.IsAbstract)          
				{
					foreach(UbiInterface childInterf in interf.Subclasses)
					{
						// A subclass node uses the subclass name both as its own name and as its
						// child interface name, so FindSubClass can find it.
						Node childNode = new Node(childInterf.Name, false, childInterf.Name);
						childNode.DisplayName = childInterf.DisplayName;
						childNode.IsSubclass = true;
						list.Add(childNode);
					}
				}
				return list;
			}


			private static string GetInterfaceName(UbiDomain domain)
			{
				UbiInterface interf = domain as UbiInterface;
				if (interf != null)
					return interf.Name;
				
				UbiCollection.Domain collectionDomain = domain as UbiCollection.Domain;
				if (collectionDomain != null)
					return GetInterfaceName(collectionDomain.ElementDomain);

				return null;
			}

		}

		[Serializable]
		public sealed class ValidationResult
		{
			private string _error;
			private bool _isCollection;
			private string _interfaceName;

			public string Error
			{
				get { return _error; }
				set { _error = value; }
			}

			public bool IsCollection
			{
				get { return _isCollection; }
				set { _isCollection = value; }
			}

			public string InterfaceName
			{
				get { return _interfaceName; }
				set { _interfaceName = value; }
			}
		}

		public static readonly string IdentityPropertyName = "IdentityValue";

		private string _name;
		private string _displayName;
		private NodeList _nodes;

		public UbiViewConfiguration() 
		{
		}

		public static UbiViewConfiguration FromInterface(string interfaceName, UbiInterface interf)
		{
			UbiViewConfiguration cfg = new UbiViewConfiguration(interfaceName, NodeList.FromInterface(interf));
			cfg.DisplayName = interf.DisplayName;
			return cfg;
		}

		public UbiViewConfiguration(string name, NodeList nodes)
		{
			_name = name;
			_nodes = nodes;
		}

		public string Name
		{
			get { return _name; }
			set { _name = value; }
		}

		public string DisplayName
		{
			get { return _displayName == null ? _name : _displayName; }
			set { _displayName = value; }
		}

		public NodeList Nodes 
		{
			get {return _nodes;}
		}

		public Node FindNode(string name) 
		{
			// Returns the first node whose name matches exactly (case-sensitive) and throws
			// UbiException when there is none.
			lock(_nodes.SyncRoot)
			{
				foreach(Node n in _nodes)
				{
					if (n.Name.Equals(name))
						return n;
				}
				throw new UbiException("config node not found: " + name);
			}
		}

		public Node FindSubClass(string interfaceName) 
		{
			lock(_nodes.SyncRoot)
			{
				foreach(Node n in _nodes)
				{
					// Only subclass nodes are considered, so a property node with the same child
					// interface name is never returned.
					if (n.IsSubclass && n.ChildInterfaceName.Equals(interfaceName))
						return n;
				}
				throw new UbiException("config node not found: " + interfaceName);
			}
		}

		public override string ToString() 
		{ 
			return this.DisplayName; 
		}


		public void RemoveDisabledNodes()
		{
			lock(_nodes.SyncRoot)
			{
				NodeList newNodes = new NodeList();
				foreach(Node n in _nodes)
				{
					// New nodes start with Enabled false, so pruning a list fresh from
					// FromInterface removes every node. Kept nodes stay in order, and only their
					// child configurations are pruned.
					if(n.Enabled)
					{
						if(n.ChildConfiguration != null)
							n.ChildConfiguration.RemoveDisabledNodes();
						newNodes.Add(n);
					}
				}
				// The field is replaced rather than edited in place, so a list obtained earlier
				// from Nodes keeps the removed nodes.
				_nodes = newNodes;
			}
		}
	}
}
