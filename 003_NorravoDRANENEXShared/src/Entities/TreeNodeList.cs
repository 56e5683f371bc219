using System.Collections.Generic;

namespace Norravo.DRANENEX.Shared.Entities
{
	/// <summary>
	/// A list of child nodes. Add returns the node it added.
	/// </summary>
	public class TreeNodeList<T> : List<TreeNode<T>>
	{
		public TreeNodeList()
		{ }

		/// <summary>
		/// This hides List.Add. Adding here does not set the node's Parent.
		/// </summary>
		public new TreeNode<T> Add(TreeNode<T> Node)
		{
			// Adds a node to the collection
			base.Add(Node);
			return Node;
		}

		public TreeNode<T> Add(T Value)
		{
			// Add a new node to the collection based on the passed vale
			return Add(new TreeNode<T>(Value));
		}

		public override string ToString()
		{
			return "Count=" + this.Count.ToString();
		}
	}
}
