/*
 * Describes a named view over an entity interface as a list of nodes: one per property, plus one
 * per derived interface when the interface is abstract. Each node can be enabled and can hold a
 * nested configuration for its child interface. FromInterface and NodeList.FromInterface build the
 * list from the meta model. Lookups by name or by subclass scan it under the list's SyncRoot lock,
 * and RemoveDisabledNodes prunes the tree recursively. Display names fall back to Name when none
 * is set.
 */
namespace Sage.Shared.MetaModel
{
  using System;
  using System.Collections;
  using System.Xml.Serialization;

  [Serializable]
  public class MetaViewConfiguration
  {
    public MetaViewConfiguration ()
    {
    }

    /// <summary>
    /// The view name comes from the caller and the display name from the domain; the nodes come
    /// from NodeList.FromInterface and start disabled.
    /// </summary>
    public static MetaViewConfiguration FromInterface (string interfaceName, IMetaEntityDomain interf)
    {
      NodeList nodes = NodeList.FromInterface(interf);

      MetaViewConfiguration config = new MetaViewConfiguration(interfaceName, nodes);
      config.DisplayName = interf.DisplayName;

      return config;
    }

    public MetaViewConfiguration (string name, NodeList nodes)
    {
      _name = name;
      _nodes = nodes;
    }

    private string _name;

    [XmlAttribute]
    public string Name
    {
      get { return _name; }
      set { _name = value; }
    }

    private string _filter;

    [XmlAttribute]
    public string Filter
    {
      get { return _filter; }
      set { _filter = value; }
    }

    /// <summary>
    /// Excluded from XML serialization, so it is only ever set in code.
    /// </summary>
    [XmlIgnore]
    // native type that this view must be used with
    public Type ViewType { get; set; }

    private string _displayName;

    [XmlAttribute]
    public string DisplayName
    {
      // Falls back to Name while no display name is set, so assigning null restores the fallback.
      get { return _displayName == null ? _name : _displayName; }
      set { _displayName = value; }
    }

    private NodeList _nodes;

    public NodeList Nodes
    {
      get
      {
        // Created on first read, so Nodes never returns null and lookups work on an empty
        // configuration.
        if (_nodes == null)
        {
          _nodes = new NodeList();
        }

        return _nodes;
      }

      set { _nodes = value; }
    }

    /// <summary>
    /// Linear, case-sensitive search returning the first node with that name, or null. Every node
    /// needs a non-null Name, or the Equals call throws.
    /// </summary>
    public Node this [string name]
    {
      get
      {
        NodeList nodes = Nodes; // make sure the configuration is not empty

        // FindSubClass and RemoveDisabledNodes lock the same SyncRoot while they scan the list.
        lock (nodes.SyncRoot)
        {
          foreach (Node node in _nodes)
          {
            if (node.Name.Equals(name))
            {
              return node;
            }
          }
        }

        return null;
      }
    }

    public Node FindNode (string name)
    {
      Node node = this [name];
      if (node != null)
      {
        return node;
      }

      throw new ApplicationException("config node not found: " + name);
    }

    public Node FindSubClass (string interfaceName)
    {
      // Matches subclass nodes only; a property node whose child interface has the same name is
      // skipped.
      lock (Nodes.SyncRoot)
      {
        foreach (Node node in _nodes)
        {
          if (node.IsSubclass)
          {
            if (node.ChildInterfaceName == interfaceName)
            {
              return node;
            }
          }
        }
      }

      throw new ApplicationException("config node not found: " + interfaceName);
    }

    public override string ToString ()
    {
      return DisplayName;
    }

    /// <summary>
    /// Keeps enabled nodes in their order and prunes their child configurations; disabled nodes are
    /// dropped together with their whole subtree.
    /// </summary>
    public void RemoveDisabledNodes ()
    {
      lock (Nodes.SyncRoot)
      {
        // A new list is built because an ArrayList cannot be changed while it is being enumerated.
        NodeList newNodes = new NodeList();

        foreach (Node node in _nodes)
        {
          if (node.Enabled)
          {
            if (node.ChildConfiguration != null)
            {
              node.ChildConfiguration.RemoveDisabledNodes();
            }

            newNodes.Add(node);
          }
        }

        _nodes = newNodes;
      }
    }

    /// <summary>
    /// One entry of a view: either a property of the interface or, when IsSubclass is set, a
    /// derived interface.
    /// </summary>
    [Serializable]
    public class Node
    {
      public Node ()
      {
      }

      public Node (string name)
      {
        Name = name;
      }

      public Node (string name, string displayName, bool enabled)
      {
        Name = name;
        _displayName = displayName;
        Enabled = enabled;
      }

      /// <summary>
      /// This form leaves the node disabled.
      /// </summary>
      public Node (string name, bool isCollection, string childInterfaceName)
        : this(name, isCollection, childInterfaceName, false)
      {
      }

      public Node (string name, bool isCollection, string childInterfaceName, bool enabled)
      {
        Name = name;
        IsCollection = isCollection;
        ChildInterfaceName = childInterfaceName;
        Enabled = enabled;
      }

      [XmlAttribute]
      public string Name { get; set; }

      private string _displayName;

      [XmlAttribute]
      public string DisplayName
      {
        // Same fallback as the view: Name is shown until a display name is set.
        get { return _displayName == null ? Name : _displayName; }
        set { _displayName = value; }
      }

      [XmlAttribute]
      public bool IsCollection { get; set; }

      [XmlAttribute]
      public string LinkInterfaceName { get; set; }

      [XmlAttribute]
      public bool IsSubclass { get; set; }

      [XmlAttribute]
      public bool IsCompositionLink { get; set; }

      [XmlAttribute]
      public string ChildInterfaceName { get; set; }

      [XmlAttribute]
      public bool Enabled { get; set; }

      /// <summary>
      /// Not marked as an attribute, so XML serialization writes it as a nested element.
      /// </summary>
      public MetaViewConfiguration ChildConfiguration { get; set; }

      [XmlAttribute]
      public string Expression { get; set; }

      public override string ToString ()
      {
        return DisplayName;
      }
    }

    [Serializable]
    public class NodeList : ArrayList
    {
      public new Node this [int i]
      {
        get { return (Node) base [i]; }
        set { base [i] = value; }
      }

      /// <summary>
      /// Example: a property with name and display name Billing, whose domain is an entity domain
      /// Address with display name Address, yields a node Billing with ChildInterfaceName Address,
      /// IsCollection false and display name "Billing - Address". A plain value property keeps only
      /// its own display name.
      /// </summary>
      public static NodeList FromInterface (IMetaEntityDomain interf)
      {
        NodeList nodes = new NodeList();

        foreach (IMetaProperty property in interf.Properties)
        {
          string childInterfaceName = GetInterfaceName(property.Domain);
          Node node = new Node(property.Name, (property.Domain is IMetaCollectionDomain), childInterfaceName);
          if (childInterfaceName == null)
          {
            node.DisplayName = property.DisplayName;
          }
          else
          {
            // For a collection property this appends the collection domain's display name, not the
            // element domain's.
            node.DisplayName = property.DisplayName + " - " + property.Domain.DisplayName;
          }
          node.IsCompositionLink = property.IsCompositionLink;
          nodes.Add(node);
        }

        // Derived interfaces follow the property nodes; each gets a node whose Name and
        // ChildInterfaceName are both the derived interface's name.
        if (interf.IsAbstract)
        {
          foreach (IMetaEntityDomain derivedInterf in interf.DerivedEntityDomains)
          {
            Node node = new Node(derivedInterf.Name, false, derivedInterf.Name);
            node.DisplayName = derivedInterf.DisplayName;
            node.IsSubclass = true;
            nodes.Add(node);
          }
        }

        return nodes;
      }

      /// <summary>
      /// Unwraps collection domains recursively, so a collection of collections of entities still
      /// yields the entity name; any other domain gives null.
      /// </summary>
      private static string GetInterfaceName (IMetaDomain domain)
      {
        IMetaEntityDomain entityDomain = domain as IMetaEntityDomain;

        if (entityDomain != null)
        {
          return entityDomain.Name;
        }

        IMetaCollectionDomain collectionDomain = domain as IMetaCollectionDomain;

        if (collectionDomain != null)
        {
          return GetInterfaceName(collectionDomain.ElementDomain);
        }

        return null;
      }
    }

    /// <summary>
    /// Result type of IMetaViewConfigurationProvider.ValidateExpression, holding an Error text plus
    /// IsCollection and InterfaceName values.
    /// </summary>
    [Serializable]
    public sealed class ValidationResult
    {
      public string Error { get; set; }

      public bool IsCollection { get; set; }

      public string InterfaceName { get; set; }
    }
  }
}
