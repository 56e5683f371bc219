/*
 * Tree root node; the value constructor implicitly runs the parameterless base constructor, so
 * Nodes exists before Value is set.
 */
namespace Norravo.DRANENEX.Shared.Entities
{
	public class Tree<T> : TreeNode<T>
	{
		public Tree() : base()
		{
			
		}

		public Tree(T RootValue)
		{
			this.Value = RootValue;
		}
	}
}
