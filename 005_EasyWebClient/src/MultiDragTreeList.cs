/*
 * Extends the tree list so that several selected nodes can be dragged together and dropped onto
 * another node, which becomes their new parent. A press records a small box around the pointer and
 * sets the drag state to Begin; leaving that box while moving packs the top-most selected nodes
 * into a DataObject and starts the system drag. While hovering, the node under the pointer is
 * checked and remembered, and the drop moves each packed node under it. _DragState is shared by
 * all mouse and drag handlers: pressing Escape marks the drag as cancelled, so the following
 * mouse-up is swallowed. Virtual hooks let subclasses change the payload, the validity check and
 * the move itself.
 */
namespace EasyWeb.Client
  {
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.Drawing;
  using System.Linq;
  using System.Windows.Forms;
  using Zenrilin.Windows.Forms;
  using DevExpress.XtraTreeList.Nodes;
  using System.Collections;
  using DevExpress.XtraTreeList;

  /// <summary>
  /// Class that adds auto-drag-and-drop and multi-row-drag to the <see cref="DevExpress.XtraTreeList.TreeList"/>.
  /// </summary>
  public class MultiDragTreeList : TreeList
    {
    
    #region P U B L I C

    /// <summary>
    /// Gets or sets a value indicating if dragging is allowed or not.
    /// </summary>
    [DefaultValue(false)]
    [Category("DragDrop")]
    public bool AllowDrag 
      {
      get { return _AllowDrag; }
      set
        {
        // Setting this also sets the built-in OptionsBehavior.DragNodes, so both always hold the
        // same value.
        _AllowDrag = value;
        OptionsBehavior.DragNodes = value;
        }
      }
    
    #endregion P U B L I C

    #region P R O T E C T E D

    protected override void OnMouseDown(MouseEventArgs e)
      {
      if (AllowDrag)
        {
        var dragSize = SystemInformation.DragSize;
        // The box is centred on the press point, e.g. with a 4x4 DragSize a press at (100,50)
        // gives a rectangle at (98,48) sized 4x4; small jitter inside it does not start a drag.
        _DragBox = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
        _DragState = DragState.Begin;
        }

      // Ctrl-Click gets screwed up by tree view. When you begin the multi-select, it deselects all. 
      // This compensates by only selecting the clicked node when there are no items selected.
      if (KeyboardInfo.KeyControl)
        {
        var clickedNode = CalcHitInfo(new Point(e.X, e.Y)).Node; //get clicked node
        if (Selection.Count == 1 && Selection[0] == clickedNode)
          {
          FocusedNode = clickedNode; //set focus so it still changes
          return; //skip base: this is a noop
          } //only selection is same as clicked, change focus and do noop
        } //ctrl is pressed

      base.OnMouseDown(e);
      }

    protected override void OnMouseUp(MouseEventArgs e)
      {
      // After an Escape-cancelled drag the release is swallowed entirely: the state is reset and
      // neither the selection logic nor the base handler runs.
      if (_DragState == DragState.Cancelled)
        {
        _DragState = DragState.None;
        return;
        }
      // A left-button release ends any Begin or drag state, so the selection logic below treats it
      // as a plain click.
      if (AllowDrag && e.Button == MouseButtons.Left)
        _DragState = DragState.None;

      if (_DragState == DragState.None)
        {
        Point p = new Point(e.X, e.Y);
        TreeListNode item = this.CalcHitInfo(p).Node;

        if (item != null)
          {

          this.BeginUpdate();

          // Select items
          if (this.OptionsSelection.MultiSelect)
            {

            // With Ctrl held, a node is added only when nothing is selected; in every other Ctrl
            // case this block leaves the selection unchanged.
            if (KeyboardInfo.KeyControl)
              {
              // Control
              if (this.Selection.Count == 0)
                this.Selection.Add(item);
              }
            else if (!KeyboardInfo.KeyShift)
              {
              // Normal
              if ((this.Selection.Count != 1 || (this.Selection.Count > 0 && this.Selection[0] != item)))
                this.Selection.Clear();

              this.Selection.Add(item);
              }
            } //multiselect options set

          this.EndUpdate();

          } //item exists
        } //is click event

      base.OnMouseUp(e);
      }

    protected override void OnMouseMove(MouseEventArgs e)
      {
      // The drag starts only once the pointer leaves the box while still in Begin; setting
      // Dragging first stops later moves from starting a second drag.
      if (AllowDrag && _DragState == DragState.Begin && !_DragBox.Contains(e.X, e.Y))
        {
        _DragState = DragState.Dragging;
        var dataObject = new DataObject();
        FillDataObject(dataObject);
        DoDragDrop(dataObject, DragDropEffects.All);
        }

      base.OnMouseMove(e);
      }

    protected virtual void FillDataObject(DataObject dataObject)
      {
      dataObject.SetData(typeof(TreeListNode[]), NodesToDrag.ToArray());
      }

    private IEnumerable<TreeListNode> NodesToDrag
      {
      get
        {
        // The HashSet removes duplicate selections; a node is yielded only if none of its
        // ancestors is selected, e.g. a selection of A, a child of A, and B yields A and B, so a
        // subtree is moved once with its root.
        var AllNodes = new HashSet<TreeListNode>(Selection.Cast<TreeListNode>());
        foreach (var node in AllNodes)
          {
          bool isChildOfOtherNode = true;
          for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
            {
            if (AllNodes.Contains(parent))
              {
              isChildOfOtherNode = false;
              break;
              }
            }

          if (isChildOfOtherNode)
            yield return node;
          }
        } //getter
      }

    protected override void OnDragOver(DragEventArgs drgevent)
      {
      // Starting from None rejects the drop whenever the data is not a node array or the pointer
      // is over empty space.
      drgevent.Effect = DragDropEffects.None;

      if (AllowDrag && this.AllowDrop)
        {
        if (DragDataPresent(drgevent.Data))
          {
          var dropPoint = this.PointToClient(new Point(drgevent.X, drgevent.Y));
          // The hovered node is kept in _DropTarget because OnDragDrop uses it instead of
          // recomputing the target from the drop point.
          _DropTarget = this.CalcHitInfo(dropPoint).Node;
          if (_DropTarget != null)
            drgevent.Effect = GetDropEffectCore(drgevent.Data, _DropTarget, DragDropEffects.Move);

          _DragState = drgevent.Effect != DragDropEffects.None ? DragState.Dragging : DragState.InvalidTarget;
          this.Invalidate(true);
          }
        }

      base.OnDragOver(drgevent);
      }

    protected virtual bool DragDataPresent(IDataObject dataObject)
      {
      return dataObject.GetDataPresent(typeof(TreeListNode[]));
      }

    protected virtual DragDropEffects GetDropEffectCore(IDataObject dataObject, TreeListNode dropTarget, DragDropEffects allowedEffect)
      {
      var nodes = (TreeListNode[])dataObject.GetData(typeof(TreeListNode[]));
      // Nodes already directly under the target would not move, so they are removed from the
      // check, and if none are left the drop is refused.
      nodes = nodes.Where(node => node.ParentNode != dropTarget).ToArray();

      if (nodes.Length == 0) return DragDropEffects.None;
      Func<TreeListNode, TreeListNode, bool> isDescendant = (target, node) =>
        {
        for (var check = node; check != null; check = check.ParentNode)
          if (check == target) return true;
        return false;
        };

      // isDescendant walks up from the target; e.g. dragging A onto a grandchild of A reaches A on
      // the way up, so the drop is refused, as it is when the target itself is among the dragged
      // nodes.
      if (nodes.Any(node => node == dropTarget || isDescendant(node, dropTarget))) //not /allowed/ is your parent (already cut) or your children
        return DragDropEffects.None;

      return allowedEffect;
      }

    protected override void OnDragDrop(DragEventArgs drgevent)
      {
      // The base handler runs first; the nodes are then moved to the target found during the last
      // drag-over.
      base.OnDragDrop(drgevent);

      if (AllowDrag && this.AllowDrop)
        {
        if (DragDataPresent(drgevent.Data))
          DoDropData(drgevent, drgevent.Data, _DropTarget);

        _DragState = DragState.None;
        }
      }

    protected virtual void DoDropData(DragEventArgs drgevent, IDataObject dataObject, TreeListNode dropTarget)
      {
      var dragNodes = (TreeListNode[])dataObject.GetData(typeof(TreeListNode[]));

      BeginUpdate();
      // Each node is moved in array order inside one BeginUpdate/EndUpdate pair, so the tree
      // redraws once after all moves.
      foreach (var node in dragNodes)
        {
        this.MoveNode(node, dropTarget);
        }

      EndUpdate();
      }

    protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
      {
      // Escape only marks the state here; the next OnMouseUp consumes the Cancelled state and
      // resets it to None.
      if (qcdevent.EscapePressed)
        _DragState = DragState.Cancelled;
      base.OnQueryContinueDrag(qcdevent);
      }
    
    #endregion P R O T E C T E D

    #region P R I V A T E

    private enum DragState
      {
      None,
      Begin,
      Dragging,
      InvalidTarget,
      Cancelled
      }

    private bool _AllowDrag = false;
    private Rectangle _DragBox;
    private TreeListNode _DropTarget;
    private DragState _DragState;

    #endregion P R I V A T E
    }
  }
