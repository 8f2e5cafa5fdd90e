/*
 * Helpers for validation XML: turning a document into items, and mapping status text to a
 * ValidationStatus.
 */
namespace Centaur.Client.ValidationInfo
{
 using System;
 using System.Collections.Generic;
 using System.Linq;
 using System.Xml.Linq;
 using Zenrilin.Xml;

 public static class ValidationInfoUtils
 {
  public static ValidationInfoContainer.Item[] GetValidationEventArgs(string aValidationXml)
  {
   // Null or empty input returns an empty array without parsing. Items with a null or empty field
   // are skipped.
   if (string.IsNullOrEmpty(aValidationXml)) { return new ValidationInfoContainer.Item[0]; }
   
   var itms = new List<ValidationInfoContainer.Item>();
   XDocument xDoc = XDocument.Parse(aValidationXml);
   foreach (XElement e in xDoc.Elements("validation").Elements("item"))
   {
    var itm = new ValidationInfoContainer.Item(e);
    if (!string.IsNullOrEmpty(itm.FieldName))
    {
     itms.Add(itm);
    }
   }
   return itms.ToArray();
  }

  public static ValidationStatus ParseStatus(string aStatus)
  {
   // Matching ignores case, so "Warn" or "WARNING" give Warn. Any other text, including "ok",
   // gives Error.
   string st = aStatus.ToLower();
   if (st == "warn" || st == "warning")
   {
    return ValidationStatus.Warn;
   }
   return ValidationStatus.Error;
  }
 }
}
