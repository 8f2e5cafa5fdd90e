/*
 * Links language-aware edit controls to a controller: controls save and load their texts per
 * language data item, and the controller exposes the current language and raises
 * LanguageCtxChanged.
 */
using EasyWeb.Interfaces;

namespace EasyWeb.Client.Components.Edits
{
	public delegate void ContentLoadedHandler(object aSender);
	public delegate void LangContextChangedHandler(string aLang);

	public interface ILangContextControl
	{
		bool MultiLanguage { get; set; }
		ILangContextController LangController { get; set; }

		void SaveTexts(LangTextDataItem langTextDataItem);
		void LoadTexts(LangTextDataItem langTextDataItem);
		void SaveTexts(LangTextData langTextData, string itemName);
		void LoadTexts(LangTextData langTextData, string itemName);
	}

	public interface ILangContextController
	{
		event LangContextChangedHandler LanguageCtxChanged;
		string Lang { get; }
	}
}
