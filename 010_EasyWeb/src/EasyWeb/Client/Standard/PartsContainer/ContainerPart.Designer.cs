using System.Linq;

namespace EasyWeb.Client.Standard.PartsContainer
{
  public class ContainerPart : System.Windows.Forms.Panel
  {
    readonly ContainerPartControlBase _PartControl;

    readonly TitleBar _TitleBar;
    readonly System.Windows.Forms.Panel _PanelDragDropEnterIndicator;

    public ContainerPartControlBase PartControl
    {
      get { return _PartControl; }
    }

    public ContainerPart(Container aContainer, ContainerPartControlBase aPartControl)
    {
      _Container = aContainer;
      _PartControl = aPartControl;
      this.Caption = aPartControl.Caption;

      _PanelDragDropEnterIndicator = new System.Windows.Forms.Panel();
      _PanelDragDropEnterIndicator.Size = new System.Drawing.Size(10, 2);
      _PanelDragDropEnterIndicator.Dock = System.Windows.Forms.DockStyle.Top;
      _PanelDragDropEnterIndicator.BackColor = System.Drawing.Color.Black;
      _PanelDragDropEnterIndicator.Visible = false;

      this.AutoSize = false;
      _TitleBar = new TitleBar();
      _TitleBar.Caption = aPartControl.Caption;
      _TitleBar.Dock = System.Windows.Forms.DockStyle.Top;
      _TitleBar.Icon = _PartControl.Icon;
      if (_TitleBar.CloseButtonVisible = _PartControl.CloseButtonVisible)
        _TitleBar.Close += TitleBarClose;
      _TitleBar.PositionMove += TitleBarMove;

      if (_TitleBar.ExpandCollapseControlVisible = _PartControl.AllowExpandCollapse)
        _TitleBar.ExpandCollapse += TitleBarExpandCollapse;

      if (this.AllowDrop = _PartControl.AllowDragAndDrop)
        _TitleBar.MouseMove += _TitleBar_MouseMove;

      if (_TitleBar.EnabledCheckBoxVisible = _PartControl.SkipControlVisible)
      {
        _TitleBar.EnabledCheckBoxChanged += TitleBarSkip;
        _TitleBar.EnabledCheckBoxChecked = !_PartControl.Enabled;
      }

      _PartControl.Resize += PartControlResize;

      _PartControl.Dock = System.Windows.Forms.DockStyle.Top;

      Controls.Add(_PartControl);
      Controls.Add(_TitleBar);
      Controls.Add(_PanelDragDropEnterIndicator);
    }

    readonly Container _Container;

    public event System.Action PartColapsedStateChanged;

    internal void ExpandCollapse(bool aCollapse)
    {
      SetPartControlVisible(aCollapse);
      _TitleBar.SetCollapsedState(aCollapse);
    }

    void SetPartControlVisible(bool aCollapse)
    {
      _PartControl.Visible = !aCollapse;
      _TitleBar.Caption = string.Format("{0}{1}", Caption, aCollapse ? string.IsNullOrEmpty(_PartControl.FilterCaptionInfo) ? string.Empty : string.Format(" - {0}", _PartControl.FilterCaptionInfo) : string.Empty);
      UpdateSize();
    }

    public void SetMoveUpVisible(bool aVisible)
    {
      _TitleBar.SetMoveUpVisible(aVisible);
    }

    public void SetMoveDnVisible(bool aVisible)
    {
      _TitleBar.SetMoveDnVisible(aVisible);
    }

    void TitleBarClose()
    {
      _Container.RemovePart(_PartControl);
    }

    void TitleBarExpandCollapse(bool aCollapse)
    {
      SetPartControlVisible(aCollapse);
      OnPartColapsedStateChanged();
    }

    void TitleBarSkip(bool aSkip)
    {
      _PartControl.Enabled = !aSkip;
    }

    void TitleBarMove(bool aDown)
    {
      var lThis = this;
      ContainerPart lTarget = null;
      if (_Container != null)
        using (var lEnumerator = _Container.Controls.OfType<ContainerPart>().GetEnumerator())
          while (lEnumerator.MoveNext())
          {
            var lCurrent = lEnumerator.Current;

            if (lCurrent.Equals(lThis))
            {
              if (aDown || !lEnumerator.MoveNext())
                break;

              lTarget = lEnumerator.Current;
              break;
            }

            lTarget = lCurrent;
          }

      if (lTarget != null)
        HandleDragDrop(lTarget, lThis);
    }

    void PartControlResize(object sender, System.EventArgs e)
    {
      UpdateSize();
    }

    void UpdateSize()
    {
      this.Height = this._TitleBar.Height + (_PartControl.Visible ? _PartControl.Height : (int)1);
    }

    void OnPartColapsedStateChanged()
    {
      if (PartColapsedStateChanged != null)
        PartColapsedStateChanged();
    }

    public string Caption { get; set; }

    public int Priority
    {
      get { return _PartControl.Priority; }
    }

    void _TitleBar_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
    {
      if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
        this.DoDragDrop(this, System.Windows.Forms.DragDropEffects.Move);
    }

    void SetDragState(bool? aUpDown, bool aLeaveOrDrop)
    {
      _PanelDragDropEnterIndicator.Visible = !aLeaveOrDrop;

      if (aUpDown != null)
      {
        this.Controls.SetChildIndex(_PanelDragDropEnterIndicator, (bool)aUpDown ? 0 : this.Controls.Count - 1);
        _PanelDragDropEnterIndicator.Dock = (bool)aUpDown ? System.Windows.Forms.DockStyle.Bottom : System.Windows.Forms.DockStyle.Top;
      }
    }

    void HandleDragEnter(System.Windows.Forms.DragEventArgs drgevent)
    {
      var lThis = this;
      var lPart = (ContainerPart)drgevent.Data.GetData(typeof(ContainerPart));

      if (lPart != null && lPart.Priority == lThis.Priority && !lPart.Equals(lThis))
      {
        drgevent.Effect = System.Windows.Forms.DragDropEffects.Move;
        SetDragState(_Container.Controls.GetChildIndex(lThis) < _Container.Controls.GetChildIndex(lPart), false);
      }
      else
        drgevent.Effect = System.Windows.Forms.DragDropEffects.None;
    }

    void HandleDragDrop(ContainerPart targetContainerPart, ContainerPart sourceContainerPart)
    {
      if (sourceContainerPart != null && sourceContainerPart.Priority == targetContainerPart.Priority && !sourceContainerPart.Equals(targetContainerPart) && _Container != null)
      {
        _Container.DropPart(sourceContainerPart, targetContainerPart);
        SetDragState(null, true);
      }
    }

    protected override void OnDragEnter(System.Windows.Forms.DragEventArgs drgevent)
    {
      HandleDragEnter(drgevent);
    }

    protected override void OnDragDrop(System.Windows.Forms.DragEventArgs drgevent)
    {
      var lSourceContainerPart = (ContainerPart)drgevent.Data.GetData(typeof(ContainerPart));
      if (drgevent.Effect == System.Windows.Forms.DragDropEffects.Move && lSourceContainerPart != null)
      {
        var lThis = this;
        HandleDragDrop(lThis, lSourceContainerPart);
      }
    }

    protected override void OnDragLeave(System.EventArgs e)
    {
      SetDragState(null, true);
    }
  }
}
