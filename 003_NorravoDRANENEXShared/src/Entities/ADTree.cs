namespace Norravo.DRANENEX.Shared.Entities
{
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// Entity for the AD node structure
  /// </summary>
  public class ADTree
  {
    /// <summary>
    /// The nodes
    /// </summary>
    private List<ADTreeNode> nodes;

    /// <summary>
    /// Gets the nodes.
    /// </summary>
    public ADTreeNode[] Nodes
    {
      // Returns a new array on each read and never null. It is empty when the message had no
      // nodes.
      get { return this.nodes == null ? new ADTreeNode[0] : this.nodes.ToArray(); }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ADTree"/> class.
    /// </summary>
    /// <param name="adTree">The proto object to be copied in.</param>
    public ADTree(ProtoADTree adTree)
    {
      // A null tree is rejected. A tree without nodes is accepted and reports no nodes.
      if (adTree == null)
      {
        throw new ArgumentNullException("adTree");
      }

      if (adTree.adnodes != null)
      {
        this.nodes = new List<ADTreeNode>();
        foreach (var node in adTree.adnodes)
        {
          this.nodes.Add(new ADTreeNode(node));
        }
      }
    }
  }
}
