/*
 * A WinForms container that stacks child controls docked to the top and keeps its own client
 * height equal to the total height of its visible children. Every child gets Resize and
 * VisibleChanged hooks when it is added, and these hooks call RecalculateHeight. Field editors
 * (FieldEditBase) added through the AddFieldEdit paths also get the container's BottomMargin and a
 * handler for each of their value-change, enter and leave events. Those handlers re-raise the
 * events as container events that carry the editor. Removing a child detaches its hooks and
 * handlers, and the single-item and bulk add paths can wrap their work in
 * ControlUtils.SuspendDrawing/ResumeDrawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Zenrilin.Windows.Forms;

// ReSharper disable once CheckNamespace
namespace Tortadex.SharedItems.FieldEditors
{
    public class FieldEditorsContainer : FieldEditorsContainerBase, INotifyPropertyChanged
    {
        /// <summary>
        /// Next tab index to assign, starting at 1 and increased on every insert, so tab order
        /// follows insertion order; Clear does not reset it.
        /// </summary>
        private int _TabIndex = 1;

        public FieldEditorsContainer()
        {
            // ControlAdded fires for every child added to Controls, editors and plain controls
            // alike, so all of them get the resize and visibility hooks.
            ControlAdded += ContainerControlControlAdded;
            ControlRemoved += ContainerControlControlRemoved;
        }

        /// <summary>
        /// Undoes both the hooks attached in ContainerControlControlAdded and the editor handlers
        /// attached in AddFieldEditInternal, so a removed editor no longer resizes the container or
        /// raises its events.
        /// </summary>
        private void ContainerControlControlRemoved(object sender, ControlEventArgs e)
        {
            e.Control.Resize -= ControlResize;
            e.Control.VisibleChanged -= ControlVisibleChanged;
            var fieldEdit = e.Control as FieldEditBase;
            if (fieldEdit != null)
            {
                fieldEdit.EditValueChanged -= OnFieldEditValueChanged;
                fieldEdit.EditEnter -= FieldEditEnter;
                fieldEdit.EditLeave -= FieldEditLeave;
            }
        }

        private void FieldEditEnter(object sender, EventArgs e)
        {
            // The cast relies on these handlers being attached only to FieldEditBase instances, in
            // AddFieldEditInternal.
            OnFieldEnter(new FieldEditNotifyEventArgs((FieldEditBase)sender));
        }

        private void FieldEditLeave(object sender, EventArgs e)
        {
            OnFieldLeave(new FieldEditNotifyEventArgs((FieldEditBase)sender));
        }

        private void ContainerControlControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.Resize += ControlResize;
            e.Control.VisibleChanged += ControlVisibleChanged;
        }

        private void ControlVisibleChanged(object sender, EventArgs e)
        {
            RecalculateHeight();
        }

        private void ControlResize(object sender, EventArgs e)
        {
            RecalculateHeight();
        }

        /// <summary>
        /// The container's own visibility change also triggers a height recalculation.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            RecalculateHeight();
        }

        private int _BottomMargin = 4;
        [Category("Icarus")]
        [DefaultValue(4)]
        public int BottomMargin
        {
            get
            {
                return _BottomMargin;
            }
            // Pushes the new margin to each editor already present and then resizes; editors added
            // later receive it in AddFieldEditInternal.
            set
            {
                _BottomMargin = value;
                foreach (var e in EditsEnum)
                    e.BottomMargin = _BottomMargin;
                RecalculateHeight();
            }
        }

        /// <summary>
        /// Counts only FieldEditBase children and re-enumerates Controls on every call.
        /// </summary>
        public int Count => EditsEnum.Count();

        public bool HasAnyEditItem => EditsEnum.Any();

        /// <summary>
        /// Sums every child, hidden ones and non-editors included, unlike RecalculateHeight, which
        /// skips hidden controls.
        /// </summary>
        public int GetHeightOfAllEditItems() => Controls.Cast<Control>().Sum(c => c.Height);

        /// <summary>
        /// Returns false when CanAddFieldEdit rejects the editor; when sudra is true, drawing is
        /// suspended, and the finally block resumes it even if the insert throws.
        /// </summary>
        public bool AddFieldEdit(FieldEditBase aFieldEdit, bool onTop = false, bool sudra = true)
        {
            if (sudra)
                ControlUtils.SuspendDrawing(this);
            try
            {
                var result = AddFieldEditInternal(aFieldEdit, onTop);
                RecalculateHeight();
                return result;
            }
            finally
            {
                if (sudra)
                    ControlUtils.ResumeDrawing(this, true);
            }
        }

        /// <summary>
        /// Returns how many editors were actually added, appended in array order; for three editors
        /// where one is already a child, the result is 2.
        /// </summary>
        public int AddFieldEdits(FieldEditBase[] aFieldEdit, bool sudra = true)
        {
            if (sudra)
                ControlUtils.SuspendDrawing(this);
            try
            {
                var result = 0;
                foreach (var fe in aFieldEdit)
                    if (AddFieldEditInternal(fe))
                        result++;
                RecalculateHeight();
                return result;
            }
            finally
            {
                if (sudra)
                    ControlUtils.ResumeDrawing(this, true);
            }
        }

        /// <summary>
        /// The control is inserted before the handlers are attached, then OnFieldEditAdded raises
        /// FieldEditAdded and the appearance validation for the fully wired editor.
        /// </summary>
        protected virtual bool AddFieldEditInternal(FieldEditBase aFieldEdit, bool onTop = false)
        {
            if (!CanAddFieldEdit(aFieldEdit))
                return false;

            InsertControlOrFieldToControlsCollection(aFieldEdit, onTop);

            // apply properties
            aFieldEdit.BottomMargin = BottomMargin;

            // attach event handlers
            aFieldEdit.EditValueChanged += OnFieldEditValueChanged;
            aFieldEdit.EditEnter += FieldEditEnter;
            aFieldEdit.EditLeave += FieldEditLeave;

            OnFieldEditAdded(aFieldEdit);
            return true;
        }

        protected virtual bool CanAddFieldEdit(FieldEditBase aFieldEdit)
        {
            // Rejects an editor that is already in Controls, compared by reference.
            return !Controls.Contains(aFieldEdit);
        }

        /// <summary>
        /// Editors go through AddFieldEdit with drawing suspended, while plain controls are
        /// inserted directly without a duplicate check.
        /// </summary>
        public void AddControl(Control aControl, bool onTop = false)
        {
            if (aControl is FieldEditBase)
                AddFieldEdit((FieldEditBase)aControl, onTop, true);
            else
                AddControlInternal(aControl, onTop);

            RecalculateHeight();
        }

        /// <summary>
        /// Does not suspend drawing and always appends at the bottom; a duplicate editor is
        /// silently skipped.
        /// </summary>
        public void AddControls(Control[] aControls)
        {
            foreach (var control in aControls)
                if (control is FieldEditBase)
                    AddFieldEditInternal((FieldEditBase)control);
                else
                    AddControlInternal(control);
            RecalculateHeight();
        }

        public void RemoveControl(Control aControl)
        {
            // Removal raises ControlRemoved, whose handler unhooks the control before the height
            // is recomputed.
            Controls.Remove(aControl);
            RecalculateHeight();
        }

        public void RemoveControls(Control[] aControls)
        {
            foreach (var control in aControls)
                Controls.Remove(control);
            RecalculateHeight();
        }

        protected virtual void AddControlInternal(Control aControl, bool onTop = false)
        {
            InsertControlOrFieldToControlsCollection(aControl, onTop);
        }

        /// <summary>
        /// With DockStyle.Top, WinForms lays out the control at the back of the z-order first, so
        /// SendToBack places the control at the top of the stack and BringToFront places it at the
        /// bottom.
        /// </summary>
        private void InsertControlOrFieldToControlsCollection(Control aControl, bool onTop)
        {
            aControl.Dock = DockStyle.Top;
            aControl.TabIndex = _TabIndex++;

            Controls.Add(aControl);

            if (onTop)
                aControl.SendToBack();
            else
                aControl.BringToFront();
        }


        [Category("Icarus")]
        public event FieldEditNotifyHandler FieldEditAdded;

        /// <summary>
        /// Subscribers see FieldEditAdded first, then FieldEditValidateAppearance for the same
        /// editor.
        /// </summary>
        protected virtual void OnFieldEditAdded(FieldEditBase aFieldEdit)
        {
            if (FieldEditAdded != null)
                FieldEditAdded(this, new FieldEditNotifyEventArgs(aFieldEdit));
            OnFieldEditValidateAppearance(aFieldEdit);
        }

        /// <summary>
        /// Any change to an editor's flags re-runs the appearance validation after the base
        /// handling.
        /// </summary>
        protected internal override void OnFieldEditFlagsChanged(FieldEditBase aEdit)
        {
            base.OnFieldEditFlagsChanged(aEdit);
            OnFieldEditValidateAppearance(aEdit);
        }

        [Category("Icarus")]
        public event FieldEditNotifyHandler FieldEditValidateAppearance;

        protected void OnFieldEditValidateAppearance(FieldEditBase aFieldEdit)
        {
            if (FieldEditValidateAppearance != null)
                FieldEditValidateAppearance(this, new FieldEditNotifyEventArgs(aFieldEdit));
        }

        /// <summary>
        /// For visible children of heights 20, 30 and 25 and a hidden child of 40, the client
        /// height becomes 75 and the width stays unchanged. TabStop is on only while at least one
        /// visible editor exists.
        /// </summary>
        protected void RecalculateHeight()
        {
            int totalHeight = Controls
                .Cast<Control>()
                .Where(control => control.Visible)
                .Select(control => control.Height)
                .Sum();
            ClientSize = new System.Drawing.Size(ClientSize.Width, totalHeight);

            TabStop = EditsEnum.Any(ed => ed.Visible);
        }

        public IEnumerable<FieldEditBase> EditsEnum => Controls.OfType<FieldEditBase>();

        /// <summary>
        /// Removes every child, editors and plain controls, under suspended drawing and then
        /// shrinks the height to zero.
        /// </summary>
        public virtual void Clear()
        {
            ControlUtils.SuspendDrawing(this);
            try
            {
                Controls.Clear();
                RecalculateHeight();
            }
            finally
            {
                ControlUtils.ResumeDrawing(this, true);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        public void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public event FieldEditNotifyHandler FieldEnter;

        protected virtual void OnFieldEnter(FieldEditNotifyEventArgs e)
        {
            FieldEnter?.Invoke(this, e);
        }

        public event FieldEditNotifyHandler FieldLeave;

        protected virtual void OnFieldLeave(FieldEditNotifyEventArgs e)
        {
            FieldLeave?.Invoke(this, e);
        }
        public event FieldEditNotifyHandler FieldEditValueChanged;

        /// <summary>
        /// Re-raises an editor's value change with the container as sender and the editor in the
        /// event args.
        /// </summary>
        protected virtual void OnFieldEditValueChanged(object sender, EventArgs e)
        {
            FieldEditValueChanged?.Invoke(this, new FieldEditNotifyEventArgs((FieldEditBase)sender));
        }
    }
}
