/*
 * A TreeView subclass that adds selected-node queries, sibling reordering, container-aware
 * drag/drop moves, and lookup of nodes by path text or by Tag. Moves ask the IUbiObjectContainer
 * in a node's Tag whether it accepts the dragged object, and fall back to placing it beside the
 * target. When DynamicLoad is set, OnBeforeExpand calls the overridable LoadChildren so subclasses
 * can fill a node only when it is opened. Selection can be set through SelectedPath or
 * SelectedTag, and each setter searches the whole tree.
 */
namespace Valdera.Desktop.Forms
{
    using System.Drawing;
    using System.Windows.Forms;

    using Valdera.Kernel.Core;

    /// <summary>Specialised treeview class with generic functionality for more advanced uses. Includes drag/drop and clone node functionality.</summary>
    public class UbiTreeView : TreeView
    {

        // Fields...
        private bool _hasDynamicLoad = false;

        #region Public Properties...

        [System.ComponentModel.Browsable(false)]
        public virtual bool DynamicLoad
        {
            // Setting this is the only way to turn on the child loading in OnBeforeExpand.
            set
            {
                _hasDynamicLoad = value;
            }
        }

        #endregion

        public bool SelectedNodeHasChildren()
        {
            TreeNode treeNode = this.SelectedNode;
            if (treeNode == null)
            {
                return false;
            }
            return (treeNode.Nodes.Count > 0);
        }

        /// <summary>
        /// This is the inverse of UbiTreeViewHelper.CanExpandNode, so a leaf or an unselected tree
        /// also counts as expanded, and an expanded node with a collapsed child that has children
        /// does not.
        /// </summary>
        public bool SelectedNodeIsExpanded()
        {
            if (UbiTreeViewHelper.CanExpandNode(this.SelectedNode))
            {
                return false;
            }
            return true;
        }

        public bool SelectedNodeHasPrevNode()
        {
            TreeNode treeNode = this.SelectedNode;
            // The null-conditional keeps this false when nothing is selected instead of throwing.
            return (treeNode != null ? treeNode.PrevNode : null) != null;
        }

        public bool SelectedNodeHasNextNode()
        {
            TreeNode treeNode = this.SelectedNode;
            return (treeNode != null ? treeNode.NextNode : null) != null;
        }

        public void MoveUpTreeViewItem()
        {
            TreeNode treeNode = this.SelectedNode;
            if (treeNode == null)
            {
                return;
            }
            TreeNode parent = treeNode.Parent;
            // Index 0 gives -1, so the first sibling stays where it is.
            int newIndex = treeNode.Index - 1;
            if (newIndex < 0)
            {
                return;
            }
            // The node is removed before it is inserted so it is moved rather than held in two
            // places; selection is then restored because removal can move it.
            parent.Nodes.Remove(treeNode);
            parent.Nodes.Insert(newIndex, treeNode);
            this.SelectedNode = treeNode;
        }

        public void MoveDownTreeViewItem()
        {
            TreeNode treeNode = this.SelectedNode;
            if (treeNode == null)
            {
                return;
            }
            TreeNode parent = treeNode.Parent;
            // For the last of three siblings (Index 2) newIndex is 3, which equals Count and passes the
            // check; after removal Count is 2, so inserting at 3 goes past the end of the
            // collection.
            int newIndex = treeNode.Index + 1;
            if (newIndex > parent.Nodes.Count)
            {
                return;
            }
            parent.Nodes.Remove(treeNode);
            parent.Nodes.Insert(newIndex, treeNode);
            this.SelectedNode = treeNode;
        }

        /// <summary>
        /// If the target's Tag is a container that accepts the source's Tag, the source becomes the
        /// target's child: first with shift, last without. Otherwise the source is placed beside
        /// the target in the target's parent, if that parent's container accepts it: before the
        /// target with shift, after it without. If neither accepts, the tree is left unchanged.
        /// </summary>
        public void CommonContainerMoveNode(bool useShift, TreeNode sourceNode, TreeNode targetNode)
        {
            IUbiObjectContainer ubiObjectContainer = targetNode.Tag as IUbiObjectContainer;
            if (ubiObjectContainer != null)
            {
                if (ubiObjectContainer.AcceptsChildObject(sourceNode.Tag))
                {
                    sourceNode.Parent.Nodes.Remove(sourceNode);
                    if (useShift)
                    {
                        targetNode.Nodes.Insert(0, sourceNode);
                    }
                    else
                    {
                        targetNode.Nodes.Add(sourceNode);
                    }
                    return;
                }

                // Move to same level
                var index = targetNode.Index;
                targetNode = targetNode.Parent;
                ubiObjectContainer = targetNode.Tag as IUbiObjectContainer;
                if ((ubiObjectContainer != null) && ubiObjectContainer.AcceptsChildObject(sourceNode.Tag))
                {
                    sourceNode.Parent.Nodes.Remove(sourceNode);
                    if (useShift)
                    {
                        targetNode.Nodes.Insert(index, sourceNode);
                    }
                    else
                    {
                        targetNode.Nodes.Insert(index + 1, sourceNode);
                    }
                    return;
                }
            }
            else
            {
                // Move to same level
                var index = targetNode.Index;
                targetNode = targetNode.Parent;
                var targetContainer = targetNode.Tag as IUbiObjectContainer;
                if ((targetContainer != null) && targetContainer.AcceptsChildObject(sourceNode.Tag))
                {
                    sourceNode.Parent.Nodes.Remove(sourceNode);
                    if (useShift)
                    {
                        targetNode.Nodes.Insert(index, sourceNode);
                    }
                    else
                    {
                        targetNode.Nodes.Insert(index + 1, sourceNode);
                    }
                }
            }
        }

        public TreeNode MoveNode(TreeNode source, TreeNode destination)
        {
            if (destination == null)
            {
                return null;
            }
            int diff = 0;
            // This picks the side of the destination. For example, with source at index 1 and
            // destination at 3, the clone goes in at 4 (after the destination). Once the source is
            // removed, the clone sits at 3. A source after the destination is inserted before it.
            if (source.Index < destination.Index)
            {
                diff = 1;
            }
            // The clone is inserted before the source is removed. Its expansion state is then
            // copied by hand.
            TreeNode fromN = (TreeNode)source.Clone();

            destination.Parent.Nodes.Insert(destination.Index + diff, fromN);
            if (source.IsExpanded)
            {
                fromN.Expand();
            }
            source.Remove();
            return fromN;
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(null)]
        public string SelectedPath
        {
            get
            {
                TreeNode node = this.SelectedNode;
                return node?.FullPath;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                // Only the first character of PathSeparator is used for splitting.
                var node = this._getNodeFromPath(value.Split(this.PathSeparator[0]), this.Nodes);
                if (node != null)
                {
                    this.SelectedNode = node;
                    // A differing FullPath means only a prefix of the path matched, so the deepest
                    // node that matched is expanded. For "A\B\X" where B has no child X, B is
                    // selected and expanded.
                    if (!node.FullPath.Equals(value))
                    {
                        node.Expand();
                    }
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(null)]
        public object SelectedTag
        {
            get
            {
                TreeNode node = this.SelectedNode;
                return node?.Tag;
            }
            set
            {
                if (value == null)
                {
                    return;
                }

                var node = this._getNodeFromTag(value, this.Nodes);
                if (node != null)
                {
                    this.SelectedNode = node;
                }
            }
        }

        /// <summary>
        /// This matches path segments against node Text level by level and returns the deepest node
        /// reached. It only follows the first sibling whose text matches, even if a later sibling
        /// with the same text would match more of the path.
        /// </summary>
        TreeNode _getNodeFromPath(string[] path, TreeNodeCollection nodes)
        {
            if (path.Length == 0)
            {
                return null;
            }
            if (nodes.Count == 0)
            {
                return null;
            }

            var first = path[0];
            foreach (TreeNode node in nodes)
            {
                if (node.Text.Equals(first))
                {
                    if (path.Length == 1)
                    {
                        return node;
                    }
                    else
                    {
                        string[] subPath = new string[path.Length - 1];
                        System.Array.Copy(path, 1, subPath, 0, subPath.Length);
                        var subNode = this._getNodeFromPath(subPath, node.Nodes);
                        if (subNode == null)
                        {
                            return node;
                        }
                        return subNode;
                    }
                }
            }
            return null;
        }

        TreeNode _getNodeFromTag(object tag, TreeNodeCollection nodes)
        {
            if (nodes.Count == 0)
            {
                return null;
            }
            foreach (TreeNode node in nodes)
            {
                // This compares by reference, so an equal but distinct object is not found. The
                // search is depth-first and returns the first match.
                if (node.Tag == tag)
                {
                    return node;
                }
                if (node.Nodes.Count > 0)
                {
                    var n = this._getNodeFromTag(tag, node.Nodes);
                    if (n != null)
                    {
                        return n;
                    }
                }
            }
            return null;
        }

        public virtual void AddNode(object value, string text)
        {
            var node = new TreeNode(text) { Tag = value };
            this.Nodes.Add(node);
        }

        public virtual TreeNode FindNodeDragDrop(int mouseX, int mouseY)
        {
            return _findNode(mouseX, mouseY);
        }

        public virtual TreeNode FindNodeMouseUp(int mouseX, int mouseY)
        {
            // Unlike FindNodeDragDrop, the coordinates are passed through unconverted, so they
            // must already be client coordinates, as mouse events give.
            return base.GetNodeAt(mouseX, mouseY);
        }

        private TreeNode _findNode(int mouseX, int mouseY)
        {
            if (this.FindForm() != null)
            {
                // The coordinates are treated as screen coordinates, as drag events supply, and
                // converted to client space. The method returns null while the control is not on a
                // form.
                var point = this.PointToClient(new Point(mouseX, mouseY));
                return base.GetNodeAt(point.X, point.Y);
            }
            return null;
        }

        /// <summary>
        /// This does nothing here; subclasses override it to fill the node's children when dynamic
        /// loading is on.
        /// </summary>
        public virtual void LoadChildren(TreeNode node)
        {
        }

        protected override void OnBeforeExpand(TreeViewCancelEventArgs e)
        {
            // Only proceed if specified.
            if (_hasDynamicLoad)
            {
                this.Cursor = Cursors.WaitCursor;
                TreeNode node = e.Node;
                // BeginUpdate/EndUpdate stop the control from redrawing for each child added.
                BeginUpdate();
                LoadChildren(node);
                EndUpdate();
                this.Cursor = Cursors.Default;
            }
            // The base call comes after loading, so BeforeExpand handlers see the loaded children.
            base.OnBeforeExpand(e);
        }
    }
}
