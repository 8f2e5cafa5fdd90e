/*
 * Enum resource converter bound to enum type T and to this library's resource manager.
 */
using EasyWeb.Interfaces.Properties;
using Zenrilin.Localization;

namespace EasyWeb.Interfaces
{
	public class EwLocalizedEnumResourceConverter<T> : EnumResourceConverter
	{
		public EwLocalizedEnumResourceConverter()
			: base(typeof(T), Resources.ResourceManager)
		{
		}
	}
}
