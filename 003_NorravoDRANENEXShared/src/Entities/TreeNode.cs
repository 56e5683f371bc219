/*
 * Implements a generic tree node holding a value, a parent link and a child list, with disposal
 * that can cascade through the subtree. The Parent setter keeps both directions in sync; adding a
 * node through Nodes alone does not set that node's Parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Norravo.DRANENEX.Shared.Entities
{
	public class TreeNode<T> : IDisposable
	{
		public enum TreeTraversalType
		{
			TopDown,
			BottomUp
		}

		private bool _IsDisposed = false;
		private TreeNodeList<T> _Nodes;
		private TreeNode<T> _Parent;
		private T _Value;

		private TreeTraversalType _DisposeTraversal = TreeTraversalType.BottomUp;

		public TreeTraversalType DisposeTraversal
		{
			get { return _DisposeTraversal; }
			set { _DisposeTraversal = value; }
		}

		public TreeNode()
		{
			this.Nodes = new TreeNodeList<T>();
		}

		public TreeNode(T Value)
		{
			this.Value = Value;
			this.Parent = null;
			this.Nodes = new TreeNodeList<T>();
		}

		public TreeNode(T Value, TreeNode<T> Parent)
		{
			this.Value = Value;
			this.Parent = Parent;
			this.Nodes = new TreeNodeList<T>();
		}

		public bool IsDisposed
		{
			get { return _IsDisposed; }
		}

		/// <summary>
		/// Throws if the node is already disposed, then raises Disposing. Children are disposed
		/// only when Value is IDisposable: BottomUp disposes them before the value, TopDown after
		/// it.
		/// </summary>
		public void Dispose()
		{
			this.CheckDisposed();
			this.OnDisposing();
			if (this.Value is IDisposable)
			{
				if (this.DisposeTraversal == TreeTraversalType.BottomUp)
				{
					foreach (TreeNode<T> node in Nodes)
					{
						node.Dispose();
					}
				}
				(this.Value as IDisposable).Dispose();
				if (this.DisposeTraversal == TreeTraversalType.TopDown)
				{
					foreach (TreeNode<T> node in Nodes)
					{
						node.Dispose();
					}
				}
			}
			_IsDisposed = true;
		}

		public event EventHandler Disposing;

		protected void OnDisposing()
		{
			if (this.Disposing != null)
				this.Disposing(this, EventArgs.Empty);
		}

		public void CheckDisposed()
		{
			if (this.IsDisposed)
				throw new ObjectDisposedException(this.GetType().Name);
		}

		public TreeNode<T> Parent
		{
			get { return _Parent; }
			// Detaches this node from the old parent's list, then appends it to the new parent's
			// list unless it is already there. Assigning the current parent again does nothing,
			// and assigning null only detaches.
			set
			{
				if (value == _Parent)
					return;

				if (_Parent != null)
					_Parent.Nodes.Remove(this);

				if (value != null && !value.Nodes.Contains(this))
					value.Nodes.Add(this);

				_Parent = value;
			}
		}

		/// <summary>
		/// Follows Parent links upward until one is null; a node with no parent is its own root.
		/// </summary>
		public TreeNode<T> Root
		{
			get
			{
				TreeNode<T> node = this;
				while (node.Parent != null)
				{
					node = node.Parent;
				}
				return node;
			}
		}

		public TreeNodeList<T> Nodes
		{
			get { return _Nodes; }
			private set { _Nodes = value; }
		}

		public T Value
		{
			get { return _Value; }
			set { _Value = value; }
		}
	}
}
