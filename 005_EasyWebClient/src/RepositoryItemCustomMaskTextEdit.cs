/*
 * A repository item paired with CustomMaskTextEdit. It registers the editor name, the editor type,
 * this item type, a view info and a painter with the default editor registry, and it relays
 * insertion events. Editors it creates forward their MaskEditTextHandling to this item's own
 * event. Assign subscribes this item to the source item's event. Through these links, handlers
 * attached anywhere along the chain receive the same arguments object and can change the
 * insertion.
 */
using System;
using System.Drawing;
using System.Reflection;
using DevExpress.Data.Mask;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace EasyWeb.Client
{
    [UserRepositoryItem("RegisterCustomMaskTextEdit")]
    public class RepositoryItemCustomMaskTextEdit : RepositoryItemTextEdit
    {
        public event EventHandler<EventArgsText> MaskEditTextHandling;

        public const string CustomMaskTextEditName = "CustomMaskTextEdit";

        static RepositoryItemCustomMaskTextEdit()
        {
            RegisterCustomMaskTextEdit();
        }

        public override string EditorTypeName
        {
            get { return CustomMaskTextEditName; }
        }

        public static void RegisterCustomMaskTextEdit()
        {
            // img stays null if the bitmap resource is missing or cannot be read, and registration
            // then goes ahead without an icon.
            System.Drawing.Image img = null;
            try
            {
                img = (Bitmap)Image.FromStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("DevExpress.XtraEditors.TextEdit.bmp"));
            }
            catch
            {
            }

            // The name registered here matches EditorTypeName in both classes, which is how the
            // registry links the editor to this repository item type.
            EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo(CustomMaskTextEditName, typeof(CustomMaskTextEdit), typeof(RepositoryItemCustomMaskTextEdit),
                typeof(TextEditViewInfo), new TextEditPainter(), true, img));
        }

        public override void Assign(RepositoryItem item)
        {
            // The finally block makes sure EndUpdate runs even when base.Assign throws or the
            // early return is taken.
            this.BeginUpdate();
            try
            {
                base.Assign(item);
                RepositoryItemCustomMaskTextEdit source = item as RepositoryItemCustomMaskTextEdit;
                if (source == null) return;

                // Events raised by the source item now also reach this item's handlers, with the
                // original sender kept.
                source.MaskEditTextHandling += (sender, args) => { FireEvent(sender, args); };

            }
            finally
            {
                this.EndUpdate();
            }

        }

        public override BaseEdit CreateEditor()
        {
            BaseEdit edit = base.CreateEditor();
            CustomMaskTextEdit maskEdit = edit as CustomMaskTextEdit;
            if (maskEdit != null)
            {
                // Only editors of type CustomMaskTextEdit are hooked up. An editor of any other
                // type is returned without relaying its events.
                maskEdit.MaskEditTextHandling += (sender, args) => { FireEvent(sender, args); };
            }

            return edit;
        }

        protected void FireEvent(object sender, EventArgsText ea)
        {
            EventHandler<EventArgsText> e = MaskEditTextHandling;
            if (e != null)
            {
                e(sender, ea);
            }
        }
    }
}
