using System;
using System.ComponentModel;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// Lets the Windows Forms designer open controls derived from an abstract control: wherever
    /// the designer asks about or wants an instance of TAbstract, it is given TBase instead.
    /// Put it on the abstract class with
    /// [TypeDescriptionProvider(typeof(AbstractControlDescriptionProvider&lt;TAbstract, TBase&gt;))].
    /// </summary>
    public class AbstractControlDescriptionProvider<TAbstract, TBase> : TypeDescriptionProvider
    {
        public AbstractControlDescriptionProvider()
            : base(TypeDescriptor.GetProvider(typeof(TAbstract)))
        {
        }

        public override Type GetReflectionType(Type objectType, object instance)
        {
            if (objectType == typeof(TAbstract)) {
                return typeof(TBase);
            }
            return base.GetReflectionType(objectType, instance);
        }

        public override object CreateInstance(IServiceProvider provider, Type objectType, Type[] argTypes, object[] args)
        {
            if (objectType == typeof(TAbstract)) {
                objectType = typeof(TBase);
            }
            return base.CreateInstance(provider, objectType, argTypes, args);
        }
    }
}
