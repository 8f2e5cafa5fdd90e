namespace EasyWeb.Interfaces
{
	/// <summary>
	/// Raised by XmlPropertiesLangContextData when its default value is set.
	/// </summary>
	public delegate void LangContextDefaultChangedHandler(XmlPropertiesLangContextData aSender);
}
