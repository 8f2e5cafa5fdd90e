using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace EasyWeb.Client.Standard.PartsContainer
{
    /// <summary>
    /// A scrolling column of parts, each shown in a ContainerPart under its title bar. Parts are kept
    /// from top to bottom by falling Priority, a new part goes below the others of its priority,
    /// and parts of the same priority can be moved and dragged among each other. The column's
    /// order is the reverse of Controls (the last control docks topmost).
    /// </summary>
    public class Container : Panel
    {
        /// <summary>A part was moved, or switched on or off.</summary>
        public event Action PartChanged;

        /// <summary>A part was taken out; its control is no longer in the container.</summary>
        public event PartRemovedDelegate PartRemoved;

        public Container()
        {
            AutoScroll = true;
        }

        /// <summary>The part controls of type T, in the order of Controls (bottom part first).</summary>
        public T[] Parts<T>() where T : ContainerPartControlBase
        {
            return ContainerParts.Select(part => part.PartControl).OfType<T>().ToArray();
        }

        public void AddPart(ContainerPartControlBase aPartControl)
        {
            var part = new ContainerPart(this, aPartControl);
            part.Dock = DockStyle.Top;
            aPartControl.EnabledChanged += PartControlEnabledChanged;

            List<ContainerPart> column = ColumnOrder();
            int index = column.FindLastIndex(p => p.Priority >= part.Priority) + 1;
            column.Insert(index, part);

            SuspendLayout();
            try
            {
                Controls.Add(part);
                ApplyColumnOrder(column);
                part.ExpandCollapse(false);
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        /// <summary>Takes the part of the control out and tells PartRemoved.</summary>
        public void RemovePart(ContainerPartControlBase aPartControl)
        {
            ContainerPart part = ContainerParts.FirstOrDefault(p => p.PartControl == aPartControl);
            if (part == null)
                return;
            aPartControl.EnabledChanged -= PartControlEnabledChanged;
            Controls.Remove(part);
            part.Controls.Remove(aPartControl);
            part.Dispose();
            ApplyColumnOrder(ColumnOrder());
            if (PartRemoved != null)
                PartRemoved(aPartControl);
        }

        /// <summary>Moves the source part to the place of the target part (both of one priority).</summary>
        public void DropPart(ContainerPart aSource, ContainerPart aTarget)
        {
            List<ContainerPart> column = ColumnOrder();
            int targetIndex = column.IndexOf(aTarget);
            if (targetIndex < 0 || !column.Remove(aSource))
                return;
            column.Insert(targetIndex, aSource);
            ApplyColumnOrder(column);
            OnPartChanged();
        }

        public void ExpandCollapseAllParts(bool aCollapse)
        {
            SuspendLayout();
            try
            {
                foreach (ContainerPart part in ContainerParts.Where(p => p.PartControl.AllowExpandCollapse))
                    part.ExpandCollapse(aCollapse);
            }
            finally
            {
                ResumeLayout(true);
            }
        }

        private IEnumerable<ContainerPart> ContainerParts
        {
            get { return Controls.OfType<ContainerPart>(); }
        }

        /// <summary>The parts from top to bottom.</summary>
        private List<ContainerPart> ColumnOrder()
        {
            return ContainerParts.Reverse().ToList();
        }

        /// <summary>
        /// Docks the parts in the given top-to-bottom order and shows the move buttons only where a
        /// neighbour of the same priority is there to swap with.
        /// </summary>
        private void ApplyColumnOrder(List<ContainerPart> aColumn)
        {
            for (int i = 0; i < aColumn.Count; i++)
            {
                Controls.SetChildIndex(aColumn[i], aColumn.Count - 1 - i);
                aColumn[i].SetMoveUpVisible(i > 0 && aColumn[i - 1].Priority == aColumn[i].Priority);
                aColumn[i].SetMoveDnVisible(i < aColumn.Count - 1 && aColumn[i + 1].Priority == aColumn[i].Priority);
            }
        }

        private void PartControlEnabledChanged(object sender, EventArgs e)
        {
            OnPartChanged();
        }

        private void OnPartChanged()
        {
            if (PartChanged != null)
                PartChanged();
        }
    }
}
