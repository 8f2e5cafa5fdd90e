using System.Collections.Generic;
using Zenrilin.IO;
namespace EasyWeb.Client
{
	public enum PasteTargetType
		// TARGET sám určuje, co chce IEditor vložit. IE typ vstupuje v SourceTarget
		// typ je Verb každá instance Editoru může mít svoje PasteVariants, které na požádání připraví, popř určí PasteVariant k použití, podle FileContent (od EasyWeb 302)
	{
		Text = 1,
		HtmlIE = 2,
		PageContainer = 3,
		Edit_NotActiveTable = 4
	}
	public interface IPasteVariantsProvider
	{
		/// <summary>
		/// Each editor lists the variants it offers for the target; the verb chosen from them is
		/// passed back to GetPasteVariantData.
		/// </summary>
		List<PasteVariant> GetPasteVariants(PasteTargetType aTargetType);
		PasteVariantData GetPasteVariantData(PasteTargetType aTargetType, string aPasteVariantVerb);
	}
}
