/*
 * Static helpers for tree views: selecting the node under a point while scrolling a neighbouring
 * node into view, sorting node collections in place, and testing whether a node or its direct
 * children can still be expanded.
 */
namespace Valdera.Desktop.Forms
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    using Valdera.Kernel.Collections;
    using Valdera.Kernel.Core;

    public static class UbiTreeViewHelper
    {
        public static TreeNode SelectedNodeFromPoint(Object sender, Point pt)
        {
            return _selectedNodeFromPoint(sender, pt, false);
        }

        public static TreeNode SelectedNodeFromClientPoint(Object sender, Point pt)
        {
            return _selectedNodeFromPoint(sender, pt, true);
        }

        private static TreeNode _selectedNodeFromPoint(Object sender, Point pt, bool toClient)
        {
            TreeView view = sender as TreeView;
            if (toClient)
            {
                pt = view.PointToClient(pt);
            }

            // y is the distance from the bottom edge. With Height 200 and pt.Y 150, y is 50, below
            // the midpoint, so the next visible node is scrolled into view. With pt.Y 30, y is
            // 170, so the previous node is. A point exactly on the midpoint matches neither branch
            // and selects nothing.
            int y = view.Height - pt.Y;
            TreeNode foundNode = null;

            if ((y < (view.Height / 2)) && (y > 0))
            {
                TreeNode node = view.GetNodeAt(pt.X, pt.Y);
                if (node != null)
                {
                    node.NextVisibleNode?.EnsureVisible();
                    foundNode = node;
                }
            }
            if ((y > (view.Height / 2)) && (y < view.Height))
            {
                TreeNode node = view.GetNodeAt(pt.X, pt.Y);
                if (node != null)
                {
                    node.PrevVisibleNode?.EnsureVisible();
                    foundNode = node;
                }
            }

            if (foundNode != null)
            {
                view.SelectedNode = foundNode;
            }
            return foundNode;
        }

        /// <summary>Sorts tree nodes.</summary>
        /// <param name="nodes">Tree nodes to sort</param>
        /// <param name="comparer">Comparer to use to sort, or null to use the default comparer</param>
        /// <param name="recurse">True to recurse sub nodes</param>
        public static void SortTreeNodeCollection(TreeNodeCollection nodes, IComparer comparer, bool recurse)
        {
            if (nodes.Count == 0)
            {
                return;
            }
            // The nodes are copied out before Clear, because clearing first would lose them. They
            // are then re-added in sorted order.
            UbiArrayList list = new UbiArrayList();
            foreach (TreeNode node in nodes)
            {
                list.Add(node);
            }
            if (comparer == null)
            {
                list.Sort();
            }
            else
            {
                list.Sort(comparer);
            }
            nodes.Clear();
            foreach (TreeNode node in list)
            {
                nodes.Add(node);
                if (recurse)
                {
                    // Each child collection is sorted right after its parent is re-added, using
                    // the same comparer.
                    UbiTreeViewHelper.SortTreeNodeCollection(node.Nodes, comparer, true);
                }
            }
        }

        /// <summary>Sorts tree nodes.</summary>
        /// <param name="nodes">Tree nodes to sort</param>
        /// <param name="recurse">True to recurse sub nodes</param>
        public static void SortTreeNodeCollection(TreeNodeCollection nodes, bool recurse)
        {
            UbiTreeViewHelper.SortTreeNodeCollection(nodes, null, recurse);
        }

        public static bool CanExpandNode(TreeNode node)
        {
            if (node == null)
            {
                return false;
            }
            if (node.Nodes.Count == 0)
            {
                return false;
            }
            if (!node.IsExpanded)
            {
                return true;
            }

            var childNodes = node.Nodes.Cast<TreeNode>();
            // Only one level down is checked: the result is true when some direct child has
            // children and is collapsed.
            return childNodes.Any(childNode => (childNode.Nodes.Count > 0) && !childNode.IsExpanded);
        }
    }
}
