/*
 * A text editor that, for masks of custom type, builds a CustomMaskManager and re-raises that
 * manager's insertion event from the editor itself, so subscribers on the editor can rewrite typed
 * text. All other mask types fall back to the base manager. The static constructor registers the
 * editor type with the registry before any instance is created.
 */
using System;
using System.ComponentModel;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace EasyWeb.Client
{
    public class CustomMaskTextEdit : TextEdit
    {
        public event EventHandler<EventArgsText> MaskEditTextHandling;

        static CustomMaskTextEdit()
        {
            RepositoryItemCustomMaskTextEdit.RegisterCustomMaskTextEdit();
        }

        protected override MaskManager CreateMaskManager(MaskProperties mask)
        {
            if (mask.MaskType == MaskType.Custom)
            {
                CustomMaskManager manager = new CustomMaskManager();
                // The manager passes itself as sender and FireEvent passes it on unchanged, so
                // handlers receive the mask manager as sender, not this editor.
                manager.MaskEditTextHandling += (sender, args) => { FireEvent(sender, args); };
                return manager;
            }
            else
                return base.CreateMaskManager(mask);
        }

        protected void FireEvent(object sender, EventArgsText ea)
        {
            EventHandler<EventArgsText> e = MaskEditTextHandling;
            if (e != null)
            {
                e(sender, ea);
            }
        }

        public override string EditorTypeName
        {
            get { return "CustomMaskTextEdit"; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)] 
        public new RepositoryItemCustomMaskTextEdit Properties
        {
            // Returns null when the underlying repository item is not a
            // RepositoryItemCustomMaskTextEdit.
            get { return base.Properties as RepositoryItemCustomMaskTextEdit; }
        }
    }
}
