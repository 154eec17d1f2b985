/*
 * A TreeView with its own multi-selection, driven by modifier keys at select time. OnBeforeSelect
 * cancels Ctrl-clicks on nodes already chosen and records the anchor node. OnAfterSelect then adds
 * single nodes, ranges or a fresh single node to the selected list and recolours nodes to show the
 * selection. Whenever the list changes, RemovePaintFromNodes runs before entries are removed and
 * PaintSelectedNodes runs afterwards. Renderer registration with the shared manager happens in the
 * constructor and in SetRenderType, and is undone on dispose.
 */
namespace CalneLia.Kernel.Core.Gui.Forms
{
    public class TreeViewEx : System.Windows.Forms.TreeView, IRendererControl
    {
        /// <summary>
        /// Stays null when the assigned or global renderer does not implement the tree view
        /// interface.
        /// </summary>
        private ITreeViewExRenderer renderer;
        private RenderType renderType;

        /// <summary>
        /// Nodes in the custom selection, in the order they were added; Shift ranges add nodes that
        /// were not already present.
        /// </summary>
        protected System.Collections.Generic.List<System.Windows.Forms.TreeNode> selectedNodes;
        protected System.Windows.Forms.TreeNode lastSelectedNode;
        /// <summary>
        /// Anchor for Shift ranges: it is kept during Shift-clicks and reset by any other click.
        /// </summary>
        protected System.Windows.Forms.TreeNode firstSelectedNode;

        public TreeViewEx()
        {
            selectedNodes = new System.Collections.Generic.List<System.Windows.Forms.TreeNode>();
            SelectionBackColor = System.Drawing.SystemColors.Highlight;
            SelectionForeColor = System.Drawing.SystemColors.HighlightText;

            // The control registers with the manager and initialises itself only when the global
            // renderer supports tree views.
            renderer = RendererManager.Renderer as ITreeViewExRenderer;
            if (renderer != null)
            {
                RendererManager.Controls.Add(this);
                renderer.InitTreeView(this);
            }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public IRenderer Renderer
        {
            get { return renderer; }
            set { SetRenderer(value); }
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public RenderType RenderType
        {
            get { return renderType; }
            set { SetRenderType(value); }
        }

        public System.Collections.Generic.List<System.Windows.Forms.TreeNode> SelectedNodes
        {
            get { return selectedNodes; }
            // The old list object is emptied after its nodes get their colours back, so any caller
            // holding it sees it cleared. The new value must not be null, because it is enumerated
            // right away to paint it.
            set
            {
                RemovePaintFromNodes();
                selectedNodes.Clear();
                selectedNodes = value;
                PaintSelectedNodes();
            }
        }

        public System.Drawing.Color SelectionBackColor { get; set; }
        public System.Drawing.Color SelectionForeColor { get; set; }

        protected override void Dispose(bool disposing)
        {
            // Also removes an entry added by SetRenderType; a missing entry is ignored.
            base.Dispose(disposing);
            RendererManager.Controls.RemoveIfPresent(this);
        }

        private void SetRenderer(IRenderer renderer)
        {
            // Any renderer that does not implement the tree view interface is stored as null; the
            // redraw applies the change at once.
            this.renderer = renderer as ITreeViewExRenderer;
            Invalidate();
        }

        private void SetRenderType(RenderType renderType)
        {
            // Repeating the current value does nothing, so the list is not touched twice.
            if (this.renderType == renderType)
                return;
            this.renderType = renderType;
            // Only the Local type keeps the control in the manager's list; every other type
            // removes it.
            if (renderType == RenderType.Local)
            {
                RendererManager.Controls.AddIfAbsent(this);
                return;
            }
            RendererManager.Controls.RemoveIfPresent(this);
        }

        protected override void OnBeforeSelect(System.Windows.Forms.TreeViewCancelEventArgs e)
        {
            base.OnBeforeSelect(e);

            // Equality means only Ctrl or Shift held alone counts; with Ctrl and Shift together,
            // both flags are false.
            bool isControlKeyPressed = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control);
            bool isShiftKeyPressed = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);
            //deselect
            if (isControlKeyPressed && selectedNodes.Contains(e.Node))
            {
                // Cancelling keeps the native selection off the node, and the node is dropped from
                // the custom list instead.
                e.Cancel = true;
                RemovePaintFromNodes();
                selectedNodes.Remove(e.Node);
                PaintSelectedNodes();
                return;
            }

            lastSelectedNode = e.Node;

            // During a Shift-click the earlier anchor is kept unless there is none yet, so the
            // range runs from it.
            if (!isShiftKeyPressed || this.firstSelectedNode == null)
            {
                this.firstSelectedNode = e.Node;
            }

        }

        protected override void OnAfterSelect(System.Windows.Forms.TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);

            bool isControlKeyPressed = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control);
            bool isShiftKeyPressed = (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift);

            //multi            
            if (isControlKeyPressed)
            {
                if (!selectedNodes.Contains(e.Node))
                    selectedNodes.Add(e.Node);
                else
                {
                    RemovePaintFromNodes();
                    selectedNodes.Remove(e.Node);
                }
                PaintSelectedNodes();
            }
            else
                if (isShiftKeyPressed)
                {
                    System.Collections.Generic.Queue<System.Windows.Forms.TreeNode> q = new System.Collections.Generic.Queue<System.Windows.Forms.TreeNode>();

                    System.Windows.Forms.TreeNode start = this.firstSelectedNode;
                    System.Windows.Forms.TreeNode end = e.Node;

                    // Ancestor test in both directions. If the clicked node is an ancestor of the
                    // anchor, the two are swapped, so start is always the ancestor.
                    bool isDescendant = IsParent(this.firstSelectedNode, e.Node);
                    if (!isDescendant)
                    {
                        isDescendant = IsParent(end, start);
                        if (isDescendant)
                        {
                            System.Windows.Forms.TreeNode tmp = start;
                            start = end;
                            end = tmp;
                        }

                    }

                    if (isDescendant)
                    {
                        // Walks up from the deeper node through start, stopping at start's parent.
                        // For example, with anchor A and click on its grandchild C, C, B and A are
                        // queued.
                        for (System.Windows.Forms.TreeNode i = end; i != start.Parent; i = i.Parent)
                        {
                            if (!selectedNodes.Contains(i))
                                q.Enqueue(i);
                        }
                    }
                    else
                    {
                        //nu sunt descendenti
                        if ((start.Parent == null && end.Parent == null) ||  //radacina
                                (start.Parent != null && start.Parent.Nodes.Contains(end)))  // au aceeasi parinte
                        {
                            //Aflu diferenta da indici si fac startul sa fie primul in pereche
                            int diff = start.Index;
                            int diff2 = end.Index;

                            if (diff2 < diff)
                            {
                                System.Windows.Forms.TreeNode tmp = start;
                                start = end;
                                end = tmp;
                                diff = start.Index;
                                diff2 = end.Index;
                            }
                            System.Windows.Forms.TreeNode t = start;
                            while (diff <= diff2)
                            {
                                if (!selectedNodes.Contains(t))
                                    q.Enqueue(t);
                                t = t.NextNode;
                                diff++;
                            }

                        }
                        else
                        {
                            //Nu au aceeasi parinte                            
                            if (!selectedNodes.Contains(start))
                                q.Enqueue(start);

                            if (!selectedNodes.Contains(end))
                                q.Enqueue(end);
                        }
                    }

                    selectedNodes.AddRange(q);
                    PaintSelectedNodes();

                    // The clicked node becomes the anchor, so the next Shift-click extends from
                    // here.
                    this.firstSelectedNode = e.Node;
                }
                else
                {
                    // A plain click restores colours and drops every earlier node, so only the
                    // clicked node remains; no selection colours are applied in this branch.
                    if (selectedNodes != null && selectedNodes.Count > 0)
                    {
                        RemovePaintFromNodes();
                        selectedNodes.Clear();
                    }
                    selectedNodes.Add(e.Node);
                }
        }

        // This method will test whether the given node parentNode is the 
        // node childNode itself or one of its ancestors.
        protected bool IsParent(System.Windows.Forms.TreeNode parentNode, System.Windows.Forms.TreeNode childNode)
        {
            // Walks childNode's Parent chain until it meets parentNode or passes the root. For
            // example, with a root R and its child X, IsParent(R, X) is true and IsParent(X, R) is
            // false.
            if (parentNode == childNode)
                return true;

            System.Windows.Forms.TreeNode tmp = childNode;
            bool isAncestor = false;

            while (!isAncestor && tmp != null)
            {
                tmp = tmp.Parent;
                isAncestor = (tmp == parentNode);
            }

            return isAncestor;
        }

        protected void PaintSelectedNodes()
        {
            // Overwrites each node's own colours; their earlier values are not kept anywhere.
            foreach (System.Windows.Forms.TreeNode node in selectedNodes)
            {
                node.BackColor = SelectionBackColor;
                node.ForeColor = SelectionForeColor;
            }
        }

        protected void RemovePaintFromNodes()
        {
            if (selectedNodes.Count == 0)
                return;

            // Nodes return to the tree's current colours, not to whatever colours each node had
            // before it was selected.
            System.Drawing.Color color = BackColor;
            System.Drawing.Color foreColor = ForeColor;
            foreach (System.Windows.Forms.TreeNode node in selectedNodes)
            {
                node.BackColor = color;
                node.ForeColor = foreColor;
            }

        }

    }
}
