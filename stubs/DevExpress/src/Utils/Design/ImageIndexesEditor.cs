// Stand-in for the DevExpress WinForms suite: ImageIndexesEditor, the designer's editor of an image-index property.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace DevExpress.Utils.Design
{
    /// <summary>
    /// Drops down the images of the list that the property's ImageListAttribute names (an
    /// ImageList or ImageCollection), with "(none)" for -1; the one picked gives the index.
    /// </summary>
    public class ImageIndexesEditor : UITypeEditor
    {
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return GetImages(context) != null ? UITypeEditorEditStyle.DropDown : UITypeEditorEditStyle.None;
        }

        public override object EditValue(ITypeDescriptorContext context, System.IServiceProvider provider, object value)
        {
            IList<Image> images = GetImages(context);
            IWindowsFormsEditorService service = provider != null ? provider.GetService(typeof(IWindowsFormsEditorService)) as IWindowsFormsEditorService : null;
            if (images == null || service == null) return value;
            using (ListBox list = new ListBox())
            {
                list.DrawMode = DrawMode.OwnerDrawFixed;
                list.ItemHeight = 20;
                list.BorderStyle = BorderStyle.None;
                for (int i = -1; i < images.Count; i++) list.Items.Add(i);
                if (value is int) list.SelectedItem = (int)value;
                list.DrawItem += delegate(object sender, DrawItemEventArgs e)
                {
                    if (e.Index < 0) return;
                    e.DrawBackground();
                    int index = (int)list.Items[e.Index];
                    Rectangle box = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 16, 16);
                    if (index >= 0 && images[index] != null) e.Graphics.DrawImage(images[index], box);
                    TextRenderer.DrawText(e.Graphics, index < 0 ? "(none)" : index.ToString(), e.Font, new Point(box.Right + 4, e.Bounds.Top + 3), e.ForeColor);
                    e.DrawFocusRectangle();
                };
                list.Click += delegate { service.CloseDropDown(); };
                service.DropDownControl(list);
                return list.SelectedItem ?? value;
            }
        }

        /// <summary>The images of the list named by the property's ImageListAttribute, or null.</summary>
        static IList<Image> GetImages(ITypeDescriptorContext context)
        {
            if (context == null || context.Instance == null || context.PropertyDescriptor == null) return null;
            ImageListAttribute attribute = context.PropertyDescriptor.Attributes[typeof(ImageListAttribute)] as ImageListAttribute;
            if (attribute == null) return null;
            PropertyDescriptor source = TypeDescriptor.GetProperties(context.Instance)[attribute.DataMember];
            object images = source != null ? source.GetValue(context.Instance) : null;
            ImageList imageList = images as ImageList;
            if (imageList != null)
            {
                List<Image> result = new List<Image>();
                foreach (Image image in imageList.Images) result.Add(image);
                return result;
            }
            ImageCollection collection = images as ImageCollection;
            return collection != null ? collection.Images : null;
        }
    }
}
