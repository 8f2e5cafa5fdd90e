/*
 * Wraps one plugin action class and decides, once in the constructor, how it is run: through an
 * IActionClass instance, a static PluginActionExecute(NamedParams) method, or
 * TortadexApplication.ExecuteForm. Execute consults CanExecute first, and both dispatch on the
 * same call type; IActionClass implementations share one lazily created instance across execution,
 * checks and icon requests. Identifier, GUID, visibility, offline flag and permission template
 * come from the PluginActionAttribute, with fallbacks when it is absent, and icons come from the
 * class's PluginActionIconAttribute list.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Drawing;
using System.Drawing.Imaging;
using System.Resources;
using Zenrilin;

namespace Tortadex.Application
{
    /// <summary>
    /// Polozka mnoziny Action aplikace.
    /// </summary>
    public class PluginActionItem : IPluginAction
    {
        #region Private data members

        private readonly PluginModule _PluginModule;
        private readonly Type _ActionClass;

        private readonly string _ActionIdentifier;
        private readonly PluginActionAttribute _Attribute;
        private readonly bool _UserVisible;

        private readonly PluginActionCallType _CallType = PluginActionCallType.ExecuteFormClass;


        private readonly PropertyInfo _CanExecuteProperty;
        private readonly MethodInfo _ExecuteMethod;

        private readonly PluginActionIconAttribute _IconAttribute;

        private IActionClass _ActionClassInstance = null;
        private string _MenuTreePath;

        #endregion


        #region Public methods

        /// <summary>
        /// Passes no module, so ModuleName cannot be read for items built this way.
        /// </summary>
        public PluginActionItem(Type aActionClass)
            : this(null, aActionClass, null)
        {
        }


        private readonly List<PluginActionIconAttribute> _IconAttributes = new List<PluginActionIconAttribute>();

        /// <summary>
        /// Konstruktor, ktery inicializuje data na zaklade atributu tridy.
        /// </summary>
        public PluginActionItem(PluginModule aModule, Type aActionClass, PluginActionAttribute aPluginActionAttribute)
        {
            // A missing attribute is looked up on the class; if none is found the item keeps its
            // defaults: not user-visible, ExecuteFormClass and no explicit identifier.
            if (aPluginActionAttribute == null)
                aPluginActionAttribute = aActionClass.GetCustomAttribute<PluginActionAttribute>(false);

            this._PluginModule = aModule;
            this._ActionClass = aActionClass;
            this._Attribute = aPluginActionAttribute;
            if (_Attribute != null)
            {
                _CallType = _Attribute.CallType;
                this._ActionIdentifier = this._Attribute.ActionIdentifier;
                this._UserVisible = this._Attribute.UserVisible;
            }

            // An empty identifier becomes null so ActionIdentifier falls back to the class's full
            // name, e.g. a class Demo.OpenAction with identifier "" is registered as
            // "Demo.OpenAction".
            if (string.IsNullOrEmpty(this._ActionIdentifier))            
                this._ActionIdentifier = null;

            // Implementing IActionClass replaces whatever call type the attribute requested.
            if (typeof(IActionClass).IsAssignableFrom(aActionClass))
            {
                _CallType = PluginActionCallType.ActionClassInterface;                
            }
            else
            {
                // Only members declared on this class are found; the execute method must take
                // exactly one NamedParams argument.
                this._CanExecuteProperty = aActionClass.GetProperty("PluginActionCanExecute", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                this._ExecuteMethod = this._ActionClass.GetMethod("PluginActionExecute", BindingFlags.Static | BindingFlags.Public | BindingFlags.InvokeMethod | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly, null, new Type[] { typeof(NamedParams) }, null);
                // The interface is matched by simple name; with a matching execute method and no
                // IExecuteForm the call type becomes StaticMethod, otherwise the attribute's
                // choice stays.
                if (_ActionClass.GetInterface("IExecuteForm") == null && _ExecuteMethod != null)                
                    _CallType = PluginActionCallType.StaticMethod;                
            }            

            PluginActionIconAttribute[] icons = Zenrilin.Utils.CustomAttributeProviderExtensions.GetCustomAttributes<PluginActionIconAttribute>(this._ActionClass, true);
            if (icons.Length != 0)
            {
                foreach (PluginActionIconAttribute icon in icons)
                {
                    this._IconAttributes.Add(icon);
                    // When several icons are marked MainIcon the last one seen wins; with none
                    // marked, the first collected icon becomes the main one.
                    if (icon.MainIcon)
                        this._IconAttribute = icon;                    
                }
                if (this._IconAttribute == null && this._IconAttributes.Count > 0)                
                    this._IconAttribute = this._IconAttributes[0];
            }
        }

        

        #region Properties

        public Guid ActionGuid
        {
            get
            {
                if (this._Attribute != null)
                    return this._Attribute.ActionGuid;
                return Guid.Empty;
            }
        }

        public string ModuleName { get { return this._PluginModule.Name; } }


        public string ActionIdentifier
        {get{
            return this._ActionIdentifier ?? this._ActionClass.FullName;
        }}

        public string MenuTreePath { 
            // Without an override this reads the attribute, so an item with no attribute needs
            // MenuTreePath set before it is read.
            get { return this._MenuTreePath ?? this._Attribute.DefaultMenuTreePath; }
            set { this._MenuTreePath = value; }
        }

        public string PermsTemplate
        {
            get 
            {
                return this._Attribute == null ? null : this._Attribute.PermsTemplate;
            }
        }

        public bool UserVisible
        {
            get { return this._UserVisible; }
        }


        #endregion

        protected PluginActionCallType CallType
        {
            get{
                return _CallType;
            }
        }


        public bool Execute(NamedParams contextParams= null)
        {
            // Returns false without running anything when CanExecute refuses.
            if (CanExecute(contextParams) == false)
                return false;
            switch (this.CallType)
            {
                case PluginActionCallType.StaticMethod:
                    // Reached when the attribute itself requests StaticMethod but the class
                    // declares no matching PluginActionExecute; the constructor picks StaticMethod
                    // only when the method exists.
                    if (_ExecuteMethod == null)
                        throw new TortadexException("Can't execute PluginAction - " + this.ActionIdentifier + ". There is not a static PluginActionExecute method defined in class!");
                    object[] parameters = new object[] { contextParams };
                    // Invoked with a null target, and the returned object is unboxed to bool.
                    return (bool)_ExecuteMethod.Invoke(null, parameters);
                case PluginActionCallType.ActionClassInterface:
                    return this.ActionClassInstance.Execute(contextParams);
                case PluginActionCallType.ExecuteFormClass:
                    return TortadexApplication.ExecuteForm(_ActionClass, contextParams);
                default:
                    return false;
            }
        }
      

        protected IActionClass ActionClassInstance
        {
            get{
                // Throws for other call types; the instance is created once through the
                // parameterless constructor and reused for the item's lifetime.
                if (this.CallType != PluginActionCallType.ActionClassInterface)
                    throw new Exception("Can't get ActionClassInstance if call method is not ActionClassInterface!");
                if (this._ActionClassInstance == null)
                    this._ActionClassInstance = (IActionClass)Activator.CreateInstance(this._ActionClass);
                return this._ActionClassInstance;
            }
        }

        public bool CanExecute(NamedParams contextParams = null)
        {
            switch (this.CallType)
            {                
                case PluginActionCallType.ExecuteFormClass:
                case PluginActionCallType.StaticMethod:
                    // For these call types the context parameters are ignored; a missing
                    // PluginActionCanExecute property means the action can run, otherwise its
                    // value is read with a null target.
                    if (this._CanExecuteProperty == null)
                        return true;
                    return (bool)this._CanExecuteProperty.GetValue(null, null);
                case PluginActionCallType.ActionClassInterface:
                    return this.ActionClassInstance.CanExecute(contextParams);
            }
            // Any other call type counts as executable.
            return true;
        }

        public Icon GetIcon16(NamedParams contextParams = null)
        {          
            Icon icon16 = null;
            if (this.CallType == PluginActionCallType.ActionClassInterface)
            {
                //vlastni instance
                IActionClassCustomIcon actionClassCustomIcon = this.ActionClassInstance as IActionClassCustomIcon;
                if (actionClassCustomIcon != null)
                {
                    icon16 = actionClassCustomIcon.GetIcon16(contextParams);
                }
            }
            //vychozi - nastavena v Attributu
            if (icon16 == null && this._IconAttribute != null)
            {
                // Falls back to the main icon attribute when the instance gives none; the result
                // is that attribute's Icon, whatever its Size.
                icon16 = this._IconAttribute.Icon;
            }

            return icon16;
        }

        public Image GetIconImageOfNearestSize(int size, NamedParams contextParams = null)
        {
           
            if (this.CallType == PluginActionCallType.ActionClassInterface)
            {
                IActionClassCustomIcon actionClassCustomIcon = this.ActionClassInstance as IActionClassCustomIcon;
                if (actionClassCustomIcon != null)
                {
                     Image img = actionClassCustomIcon.GetIconImageOfNearestSize(size, contextParams);
                     if (img != null)
                         return img;
                }
            }

            // Picks the attribute whose Size is closest to the request; ties keep the earlier one
            // because the comparison is strict. Example: sizes 16, 32, 48 and a request of 24 give
            // differences 8, 8, 24, so 16 is chosen; a request of 40 gives 24, 8, 8 and picks 32.
            int iNearest = int.MaxValue;
            PluginActionIconAttribute nearestImgAtr = null;
            foreach (PluginActionIconAttribute aImgAtr in this._IconAttributes)
            {
                
                int currDiff = Math.Abs(size - aImgAtr.Size);
                if (currDiff < iNearest)
                {
                    nearestImgAtr = aImgAtr;
                    iNearest = currDiff;
                }
            }
            // With no icon attributes the result is null; the chosen attribute's Bitmap can also
            // be null.
            if (nearestImgAtr != null)            
                return nearestImgAtr.Bitmap;            
            return null;
        }

        #endregion Public methods

        /// <summary>
        /// True only for PluginActionServerAttribute, which also supplies ActionGuid.
        /// </summary>
        public bool IsServerAction { get { return this._Attribute is PluginActionServerAttribute; } }

        /// <summary>
        /// Akce muze byt spustena i v offline rezimu.
        /// Default je false.
        /// </summary>
        public bool OfflineEnabled{
            get{
                return this._Attribute != null && this._Attribute.OfflineEnabled;
            }
        }

    }
}
