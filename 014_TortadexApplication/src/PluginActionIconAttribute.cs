/*
 * Attaches one or more icons to a plugin action class, each naming a static property on a resource
 * type that yields an Icon or an Image. The Icon and Image properties resolve that member by
 * reflection on every access, and Bitmap combines them; PluginActionItem picks a main icon and
 * matches requested sizes against Size.
 */
using System;
using System.Drawing;
using System.Reflection;

namespace Tortadex.Application
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class PluginActionIconAttribute : Attribute
    {
        public PluginActionIconAttribute(string aIconMemberName, Type aResourceType)
        {
            this._ResourceType = aResourceType;
            this._IconMemberName = aIconMemberName;
            // Without an explicit size, the image is loaded right away and its pixel width becomes
            // Size; if nothing resolves, Size stays 0.
            Bitmap bitmap = this.Bitmap;

            if (bitmap != null)
            {
                this._Size = bitmap.Width;
            }
        }
        public PluginActionIconAttribute(string aIconMemberName, Type aResourceType, int aSize)
        {
            this._ResourceType = aResourceType;
            this._IconMemberName = aIconMemberName;
            this._Size = aSize;
        }
       
        private Type _ResourceType;
        private string _IconMemberName;
        private int _Size;
        private bool _MainIcon;

        public Type ResourceType
        {
            get { return this._ResourceType; }
            set { this._ResourceType = value; }
        }
        public string IconMemberName
        {
            get { return this._IconMemberName; }
            set { this._IconMemberName = value; }
        }

        
        public Icon Icon
        {
            get
            {
                Icon icon = null;
                if (this.ResourceType != null)
                {
                    // Public or non-public static properties qualify; a missing property, or one
                    // whose value is not an Icon, yields null rather than an exception.
                    PropertyInfo propInfo = this.ResourceType.GetProperty(this.IconMemberName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty);
                    if (propInfo != null)
                        icon = propInfo.GetValue(null, null) as Icon;

                }
                return icon;
            }
        }
     
        public Image Image
        {
            get
            {

                Image image = null;
                if (this.ResourceType != null)
                {
                    PropertyInfo propInfo = this.ResourceType.GetProperty(this.IconMemberName, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static | BindingFlags.GetProperty);
                    if (propInfo != null)
                        image = propInfo.GetValue(null, null) as Image;

                }
                return image;
            }
        }

      
        public Bitmap Bitmap
        {
            get
            {
                // Image wins over Icon; an Image that is not a Bitmap returns null here without
                // trying the Icon, and an Icon is converted into a new Bitmap on each call.
                Image img = this.Image;
                if (img != null)
                    return img as Bitmap;
                Icon icon = this.Icon;
                return icon != null ? icon.ToBitmap() : (Bitmap)null;
            }
        }

        public int Size
        {
            get{return this._Size;}
            set{this._Size = value;}
        }
        public bool MainIcon
        {
            get{return this._MainIcon;}
            set{this._MainIcon = value;}
        }

    }
}
