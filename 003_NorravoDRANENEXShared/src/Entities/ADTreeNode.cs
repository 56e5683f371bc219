namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// An AD node.
  /// </summary>
  public class ADTreeNode
  {
    /// <summary>
    /// The name of the node.
    /// </summary>
    private string name;

    /// <summary>
    /// The type of the node.
    /// </summary>
    private ADTreeNodeType type;

    /// <summary>
    /// The sub-nodes of the node.
    /// </summary>
    private List<ADTreeNode> nodes;

    /// <summary>
    /// Gets the sub-nodes.
    /// </summary>
    public ADTreeNode[] Nodes
    {
      get { return this.nodes == null ? new ADTreeNode[0] : this.nodes.ToArray(); }
    }

    /// <summary>
    /// Gets the type of the node.
    /// </summary>
    public ADTreeNodeType Type
    {
      get { return this.type; }
    }

    /// <summary>
    /// Gets the name of the node.
    /// </summary>
    public string Name
    {
      get { return this.name; }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ADTreeNode"/> class.
    /// </summary>
    /// <param name="node">The proto node copied in.</param>
    public ADTreeNode(ProtoADTreeNode node)
    {
      if (node == null)
      {
        throw new ArgumentNullException("node");
      }

      this.name = node.name;
      // Cast by numeric value, so the two enums must keep matching numbers. An unknown value is
      // stored unchecked.
      this.type = (ADTreeNodeType)node.type;

      // Child nodes are copied recursively, as deep as the message goes. A node without children
      // reports an empty Nodes array.
      if (node.adnodes != null)
      {
        this.nodes = new List<ADTreeNode>();
        foreach (var subnode in node.adnodes)
        {
          this.nodes.Add(new ADTreeNode(subnode));
        }
      }
    }
  }
}
