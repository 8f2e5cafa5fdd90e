/*
 * Extension methods over LINQ to XML nodes for reading, writing and navigating XML values. The
 * typed readers fetch a child element's text or an attribute's text through GetElementValue or
 * GetAttribute. They then turn it into a typed value in must-exist, default-value and nullable
 * forms, mostly through XmlSafeConvert. The typed writers build a string and store it with
 * SetAttributeValue or SetElementValue, where a null string removes the node. Further helpers
 * create missing element chains from a slash path, pick a localized text from attributes or child
 * elements, and copy Param children into and out of NamedParams.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.XPath;

namespace Zenrilin.Xml
{
    #region Class: XmlLinqExtensions                
    /// <summary>
    /// Holds only static extension methods and no fields, so calls don't depend on each other.
    /// Every typed reader funnels through GetElementValue or GetAttribute, so a change to those two
    /// accessors changes every reader below.
    /// </summary>
    public static class XmlLinqExtensions
    {
        #region Methods: XContainer GetElementValues

        /// <summary>
        /// Collects the text of every direct child named aName, in document order; deeper
        /// descendants with that name are not included. No match gives an empty array, not null.
        /// Value joins all descendant text, so &lt;a&gt;x&lt;b&gt;y&lt;/b&gt;&lt;/a&gt; yields
        /// "xy".
        /// </summary>
        public static string[] GetElementValues(this XContainer aElement, XName aName)
        {
            var elements = aElement.Elements(aName);

            var result = new List<string>();

            foreach (var el in elements)
            {
                result.Add(el.Value);
            }
            return result.ToArray();
        }

        #endregion

        #region Methods: XContainer GetElementValue

        /// <summary>
        /// Looks only at the first direct child with that name. aDefault is returned only when no
        /// such child exists; a child that is present but empty returns the empty string, not
        /// aDefault.
        /// </summary>
        public static string GetElementValue(this XContainer aElement, XName aName, string aDefault)
		{
            var el = aElement.Element(aName);

            if (el != null)
            {
                return el.Value;
            }
            return aDefault;
		}

        /// <summary>
        /// With aMustExist false, a missing child and an empty child both come back as the empty
        /// string. Callers that must tell the two apart use the aDefault overload or set
        /// aMustExist.
        /// </summary>
        public static string GetElementValue(this XContainer aElement, XName aName, bool aMustExist = false)
		{
            var el = aElement.Element(aName);

            if (el != null)
            {
                return el.Value;
            }
            if (aMustExist)
            {
				// The container's own name goes into the message only when it is an element. For
				// an XDocument it stays null and string.Format prints nothing in its place, giving
				// e.g. Can't find XElement with name 'Port' in XContainer ''!
				string name = null;
                if (aElement is XElement)
                    name = ((XElement) aElement).Name.LocalName;

                throw new ZenrilinException(string.Format("Can't find XElement with name '{0}' in XContainer '{1}'!", aName, name));
            }
            return string.Empty;
		}

        #endregion

        #region Methods: XElement GetAttribute

        /// <summary>
        /// Returns aDefault only when the attribute is absent; an attribute written as attr=""
        /// yields the empty string.
        /// </summary>
        public static string GetAttribute(this XElement aElement, XName aName, string aDefault)
		{
            var attr = aElement.Attribute(aName);

            if (attr != null)
            {
                return attr.Value;
            }
            return aDefault;
		}

        /// <summary>
        /// This is the accessor behind every typed attribute reader. aMustExist true turns a
        /// missing attribute into a ZenrilinException that names both the attribute and the
        /// element; otherwise a missing attribute reads as the empty string.
        /// </summary>
        public static string GetAttribute(this XElement aElement, XName aName, bool aMustExist = false)
		{
            var attr = aElement.Attribute(aName);

            if (attr != null)
            {
                return attr.Value;
            }
            if (aMustExist)
            {
                throw new ZenrilinException(string.Format("Can't find XAttribute with name '{0}' in XElement '{1}'!", aName, aElement.Name.LocalName));
            }
            return string.Empty;
		}

		#endregion

		#region Methods: XContainer Path level

		/// <summary>
		/// Reads one attribute from the first element the XPath expression selects. A path with no
		/// match and a matched element lacking the attribute both give the empty string, so the two
		/// can't be told apart from the result.
		/// </summary>
		public static string PathGetAttribute(this XContainer aContainer, string aPathToElement, XName aAttribute)
		{
			// The expression is evaluated with aContainer as the context node, so a relative path
			// such as Settings/Db starts below it.
			var element = aContainer.XPathSelectElement(aPathToElement);
            if (element != null)
            {
                // Passing false means a matched element without the attribute yields the empty
                // string rather than an exception.
                return element.GetAttribute(aAttribute, false);
            }
	        return string.Empty;
		}
	    
		/// <summary>
		/// Walks the slash-separated names one level at a time. It reuses the first existing child
		/// with each name, appends a new empty element where none exists, and returns the deepest
		/// element. For "a/b/c" on &lt;root&gt;&lt;a/&gt;&lt;/root&gt; it reuses a, creates b under
		/// a and c under b, and returns c. Each segment is converted to an XName, so every segment
		/// must be a valid name; the empty segments left by leading, trailing or doubled slashes
		/// are not.
		/// </summary>
		public static XElement PathForceElement(this XContainer aContainer, string aPathToElement)
		{
		    XContainer containerNow = aContainer;

		    var pathLevels = aPathToElement.Split('/');

		    foreach (var pathLevel in pathLevels)
		    {
                // Element returns only the first matching child, so when several siblings share a
                // name, the later ones are never followed.
                XContainer newContainer = containerNow.Element(pathLevel);
                if (newContainer == null)
                {
                    newContainer = new XElement(pathLevel);
                    // The new element is attached at once, so the tree already holds the levels
                    // created so far if a later segment can't be turned into a name.
                    containerNow.Add(newContainer);
                }
                containerNow = newContainer;
            }

            // ReSharper disable once PossibleNullReferenceException
		    var foundElement = containerNow as XElement;
            if (foundElement != null)
            {
                return foundElement;
            }
            throw new ZenrilinException(string.Format("Can't force Element path '{0}' from requested XML DOM point!", aPathToElement));
		}

		/// <summary>
		/// The element path is forced first, so it exists afterwards even when aValue is null and
		/// SetAttributeValue removes the attribute. Non-string values are formatted by LINQ to XML
		/// itself, which uses XmlConvert for numbers, booleans and dates.
		/// </summary>
		public static void PathSetAttribute(this XContainer aContainer, string aPathToElement, XName aAttributeName, object aValue)
		{
            aContainer.PathForceElement(aPathToElement).SetAttributeValue(aAttributeName, aValue);
        }


        public static string XPathEvaluateToString(this XContainer aContainer, string expression, string defaultValue = null)
        {
            var evaluated = aContainer.XPathEvaluate(expression);
            var evaluatedString = evaluated as string;
            if (evaluatedString != null)
            {
                return evaluatedString;
            }
            // Only the first item is read and later matches are ignored, so "item" over three item
            // children returns the text of the first one.
            var enumer = ((IEnumerable)evaluated).GetEnumerator();
            if (enumer.MoveNext())
            {
                var result = enumer.Current;

                var ctr = result as XElement;
                if (ctr != null)
                {
                    return ctr.Value;
                }
                var attr = result as XAttribute;
                if (attr != null)
                {
                    return attr.Value;
                }
                var s = result as string;
                if (s != null)
                {
                    return s;
                }
                // Reached when the first node is neither an element, an attribute nor a string,
                // for example a text node selected with text().
                throw new ZenrilinException(string.Format("Can't evaluate to string expression: {0}. Only attributes or element or string return are allowed!", expression));
            }

            return defaultValue;
        }
        #endregion

        #region Methods: XElement GetAttributeValue (safe convertors)
        ////////////////////
        // GetAttributeXXX
        ////////////////////

        #region MustExist

        public static int GetAttributeInt32(this XElement aElement, XName aName)
		{
			// Must-exist attribute readers: GetAttribute with true throws ZenrilinException before
			// any conversion when the attribute is missing. Only the text of a present attribute,
			// possibly empty, reaches XmlSafeConvert.
			return XmlSafeConvert.ToInt32(aElement.GetAttribute(aName, true));
		}

       public static short GetAttributeInt16(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToInt16(aElement.GetAttribute(aName, true));
		}

       public static long GetAttributeInt64(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToInt64(aElement.GetAttribute(aName, true));
		}

       public static decimal GetAttributeDecimal(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToDecimal(aElement.GetAttribute(aName, true));
		}

       public static float GetAttributeSingle(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToSingle(aElement.GetAttribute(aName, true));
		}

       public static double GetAttributeDouble(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToDouble(aElement.GetAttribute(aName, true));
		}

       public static bool GetAttributeBoolean(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToBoolean(aElement.GetAttribute(aName, true));
		}

	    public static Guid GetAttributeGuid(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToGuid(aElement.GetAttribute(aName, true));
		}

       public static TimeSpan GetAttributeTimeSpan(this XElement aElement, XName aName)
		{
			return XmlSafeConvert.ToTimeSpan(aElement.GetAttribute(aName, true));
		}

       public static DateTime GetAttributeDateTime(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetAttribute(aName, true));
       }

       /// <summary>
       /// The XmlDateTimeSerializationMode (Local, Utc, Unspecified or RoundtripKind) is handed to
       /// XmlSafeConvert together with the attribute text.
       /// </summary>
       public static DateTime GetAttributeDateTime(this XElement aElement, XName aName, XmlDateTimeSerializationMode aSerializationMode)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetAttribute(aName, true), aSerializationMode);
       }

       public static T GetAttributeEnum<T>(this XElement aElement, XName aName) where T : struct
       {
           // default(T), the enum's zero value, is returned when a present attribute is empty or
           // doesn't parse; a missing attribute throws instead.
           return GetAttributeEnumInternal<T>(aElement, aName, default(T), true);
       }

       #endregion

       #region DefaultValue

       public static int GetAttributeInt32(this XElement aElement, XName aName, int aDefaultValue)
       {
           // Default-value attribute readers pass false, so a missing attribute arrives at
           // XmlSafeConvert as the empty string, exactly like an empty attribute. Whether that
           // text yields a parsed value or aDefaultValue is decided by the converter.
           return XmlSafeConvert.ToInt32(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static short GetAttributeInt16(this XElement aElement, XName aName, short aDefaultValue)
       {
           return XmlSafeConvert.ToInt16(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static long GetAttributeInt64(this XElement aElement, XName aName, long aDefaultValue)
       {
           return XmlSafeConvert.ToInt64(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static decimal GetAttributeDecimal(this XElement aElement, XName aName, decimal aDefaultValue)
       {
           return XmlSafeConvert.ToDecimal(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static float GetAttributeSingle(this XElement aElement, XName aName, float aDefaultValue)
       {
           return XmlSafeConvert.ToSingle(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static double GetAttributeDouble(this XElement aElement, XName aName, double aDefaultValue)
       {
           return XmlSafeConvert.ToDouble(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static bool GetAttributeBoolean(this XElement aElement, XName aName, bool aDefaultValue)
       {
           return XmlSafeConvert.ToBoolean(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       /// <summary>
       /// Unlike its neighbours, this reader parses with the Guid constructor directly. A missing
       /// attribute becomes the empty string, which the constructor rejects with FormatException.
       /// The bare catch turns that, and any other parse failure, into aDefaultValue.
       /// </summary>
       public static Guid GetAttributeGuid(this XElement aElement, XName aName, Guid aDefaultValue)
       {
           try
           {
               return new Guid(aElement.GetAttribute(aName, false));
           }
           catch
           {
               return aDefaultValue;
           }
       }

       public static TimeSpan GetAttributeTimeSpan(this XElement aElement, XName aName, TimeSpan aDefaultValue)
       {
           return XmlSafeConvert.ToTimeSpan(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static DateTime GetAttributeDateTime(this XElement aElement, XName aName, DateTime aDefaultValue)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetAttribute(aName, false), aDefaultValue);
       }

       public static DateTime GetAttributeDateTime(this XElement aElement, XName aName, DateTime aDefaultValue, XmlDateTimeSerializationMode aSerializationMode)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetAttribute(aName, false), aDefaultValue, aSerializationMode);
       }

       public static T GetAttributeEnum<T>(this XElement aElement, XName aName, T aDefaultValue) where T : struct
       {
           return GetAttributeEnumInternal<T>(aElement, aName, aDefaultValue, false);
       }

       /// <summary>
       /// Shared by both enum attribute readers. The IsEnum check comes first because the struct
       /// constraint also admits value types such as int, and Enum.Parse needs an enum type.
       /// </summary>
       static T GetAttributeEnumInternal<T>(XElement aElement, XName aName, T aDefaultValue, bool aMustExist) where T : struct
       {
           var enumType = typeof(T);

           if ( ! enumType.IsEnum)
           {
                throw new Exception("GetAttributeEnum can be used only with Enum types!");
           }

           // With aMustExist true, a missing attribute throws here; with false it becomes the
           // empty string and falls through to the default below.
           var valueStr = aElement.GetAttribute(aName, aMustExist);

           if (string.IsNullOrEmpty(valueStr))
           {
               return aDefaultValue;
           }

           try
           {
               // Parsing ignores case and, as Enum.Parse does, accepts numeric text and
               // comma-separated names. So "red", "Red" and "0" can all map to a value, and a
               // number with no defined member is still returned as that value.
               return (T)Enum.Parse(enumType, valueStr, true);
           }
           catch
           {
               return aDefaultValue;
           }
       }

       #endregion

       #region Nullable

       public static int? GetAttributeInt32Nullable(this XElement aElement, XName aName)
       {
           // Nullable attribute readers pass false, so a missing attribute reaches the converter
           // as the empty string; the nullable result is whatever XmlSafeConvert returns for that
           // text.
           return XmlSafeConvert.ToInt32Nullable(aElement.GetAttribute(aName, false));
       }

       public static short? GetAttributeInt16Nullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToInt16Nullable(aElement.GetAttribute(aName, false));
       }

       public static long? GetAttributeInt64Nullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToInt64Nullable(aElement.GetAttribute(aName, false));
       }

       public static decimal? GetAttributeDecimalNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDecimalNullable(aElement.GetAttribute(aName, false));
       }

       public static float? GetAttributeSingleNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToSingleNullable(aElement.GetAttribute(aName, false));
       }

       public static double? GetAttributeDoubleNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDoubleNullable(aElement.GetAttribute(aName, false));
       }

       public static bool? GetAttributeBooleanNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToBooleanNullable(aElement.GetAttribute(aName, false));
       }

       public static Guid? GetAttributeGuidNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToGuidNullable(aElement.GetAttribute(aName, false));
       }

       public static TimeSpan? GetAttributeTimeSpanNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToTimeSpanNullable(aElement.GetAttribute(aName, false));
       }

       public static DateTime? GetAttributeDateTimeNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDateTimeNullable(aElement.GetAttribute(aName, false));
       }

       public static DateTime? GetAttributeDateTimeNullable(this XElement aElement, XName aName, XmlDateTimeSerializationMode aSerializationMode)
       {
           return XmlSafeConvert.ToDateTimeNullable(aElement.GetAttribute(aName, false), aSerializationMode);
       }

       /// <summary>
       /// Mirrors GetAttributeEnumInternal, but reports a missing, empty or unparsable attribute as
       /// null instead of a fallback member.
       /// </summary>
       public static T? GetAttributeEnumNullable<T>(this XElement aElement, XName aName) where T : struct
       {
           var enumType = typeof(T);

           if (!enumType.IsEnum)
           {
               throw new Exception("GetAttributeEnumNullable can be used only with Enum types!");
           }

           var valueStr = aElement.GetAttribute(aName, false);

           if (string.IsNullOrEmpty(valueStr))
           {
               return null;
           }

           try
           {
               return (T)Enum.Parse(enumType, valueStr, true);
           }
           catch
           {
               return null;
           }
       }

       #endregion
	    #endregion

		#region Methods: XElement GetElementValue (safe convertors)
		////////////////////
		// GetElementXXX
		////////////////////

		#region MustExist

		public static int GetElementInt32(this XElement aElement, XName aName)
		{
           // Element readers mirror the attribute readers. The must-exist forms call
           // GetElementValue with true, so a missing child throws ZenrilinException, while an
           // empty child passes its empty text to XmlSafeConvert.
           return XmlSafeConvert.ToInt32(aElement.GetElementValue(aName, true));
		}

       public static short GetElementInt16(this XElement aElement, XName aName)
		{
           return XmlSafeConvert.ToInt16(aElement.GetElementValue(aName, true));
		}

       public static long GetElementInt64(this XElement aElement, XName aName)
		{
           return XmlSafeConvert.ToInt64(aElement.GetElementValue(aName, true));
		}

       public static decimal GetElementDecimal(this XElement aElement, XName aName)
		{
           return XmlSafeConvert.ToDecimal(aElement.GetElementValue(aName, true));
		}

       public static float GetElementSingle(this XElement aElement, XName aName)
		{
           return XmlSafeConvert.ToSingle(aElement.GetElementValue(aName, true));
		}

       public static double GetElementDouble(this XElement aElement, XName aName)
		{
           return XmlSafeConvert.ToDouble(aElement.GetElementValue(aName, true));
		}

        public static bool GetElementBoolean(this XElement aElement, XName aName)
        {
            return XmlSafeConvert.ToBoolean(aElement.GetElementValue(aName, true));
        }

        public static Guid GetElementGuid(this XElement aElement, XName aName)
        {
            // The must-exist check covers only the child's presence; the Guid text itself is
            // judged by XmlSafeConvert.
            return XmlSafeConvert.ToGuid(aElement.GetElementValue(aName, true));
        }

        public static TimeSpan GetElementTimeSpan(this XElement aElement, XName aName)
		{
           return XmlSafeConvert.ToTimeSpan(aElement.GetElementValue(aName, true));
		}

       public static DateTime GetElementDateTime(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetElementValue(aName, true));
       }

       public static DateTime GetElementDateTime(this XElement aElement, XName aName, XmlDateTimeSerializationMode aSerializationMode)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetElementValue(aName, true), aSerializationMode);
       }

       public static T GetElementEnum<T>(this XElement aElement, XName aName) where T : struct
       {
           return GetElementEnumInternal<T>(aElement, aName, default(T), true);
       }

       #endregion

       #region DefaultValue

       /// <summary>
       /// Default forms read a missing child as the empty string, the same text an empty
       /// &lt;Name/&gt; gives. The choice between a parsed value and aDefaultValue is left to
       /// XmlSafeConvert.
       /// </summary>
       public static int GetElementInt32(this XElement aElement, XName aName, int aDefaultValue)
       {
           return XmlSafeConvert.ToInt32(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static short GetElementInt16(this XElement aElement, XName aName, short aDefaultValue)
       {
           return XmlSafeConvert.ToInt16(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static long GetElementInt64(this XElement aElement, XName aName, long aDefaultValue)
       {
           return XmlSafeConvert.ToInt64(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static decimal GetElementDecimal(this XElement aElement, XName aName, decimal aDefaultValue)
       {
           return XmlSafeConvert.ToDecimal(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static float GetElementSingle(this XElement aElement, XName aName, float aDefaultValue)
       {
           return XmlSafeConvert.ToSingle(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static double GetElementDouble(this XElement aElement, XName aName, double aDefaultValue)
       {
           return XmlSafeConvert.ToDouble(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static bool GetElementBoolean(this XElement aElement, XName aName, bool aDefaultValue)
       {
           return XmlSafeConvert.ToBoolean(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static Guid GetElementGuid(this XElement aElement, XName aName, Guid aDefaultValue)
       {
           // Unlike the attribute form, the Guid default here goes through XmlSafeConvert rather
           // than a try/catch around the Guid constructor.
           return XmlSafeConvert.ToGuid(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static TimeSpan GetElementTimeSpan(this XElement aElement, XName aName, TimeSpan aDefaultValue)
       {
           return XmlSafeConvert.ToTimeSpan(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static DateTime GetElementDateTime(this XElement aElement, XName aName, DateTime aDefaultValue)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetElementValue(aName, false), aDefaultValue);
       }

       public static DateTime GetElementDateTime(this XElement aElement, XName aName, DateTime aDefaultValue, XmlDateTimeSerializationMode aSerializationMode)
       {
           return XmlSafeConvert.ToDateTime(aElement.GetElementValue(aName, false), aDefaultValue, aSerializationMode);
       }

       public static T GetElementEnum<T>(this XElement aElement, XName aName, T aDefaultValue) where T : struct
       {
           return GetElementEnumInternal<T>(aElement, aName, aDefaultValue, false);
       }

       /// <summary>
       /// Same flow as GetAttributeEnumInternal, applied to the first matching child's text. With
       /// aMustExist false, an absent child, an empty child and an unparsable value all yield
       /// aDefaultValue.
       /// </summary>
       static T GetElementEnumInternal<T>(XElement aElement, XName aName, T aDefaultValue, bool aMustExist) where T : struct
       {
           var enumType = typeof(T);

           if (!enumType.IsEnum)
           {
               throw new Exception("GetElementEnum can be used only with Enum types!");
           }

           var valueStr = aElement.GetElementValue(aName, aMustExist);

           if (string.IsNullOrEmpty(valueStr))
           {
               return aDefaultValue;
           }

           try
           {
               return (T) Enum.Parse(enumType, valueStr, true);
           }
           catch
           {
               return aDefaultValue;
           }
       }

       #endregion

       #region Nullable

       /// <summary>
       /// Nullable element readers hand the empty string to the converter for a missing child, the
       /// same as for an empty one.
       /// </summary>
       public static int? GetElementInt32Nullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToInt32Nullable(aElement.GetElementValue(aName, false));
       }

       public static short? GetElementInt16Nullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToInt16Nullable(aElement.GetElementValue(aName, false));
       }

       public static long? GetElementInt64Nullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToInt64Nullable(aElement.GetElementValue(aName, false));
       }

       public static decimal? GetElementDecimalNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDecimalNullable(aElement.GetElementValue(aName, false));
       }

       public static float? GetElementSingleNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToSingleNullable(aElement.GetElementValue(aName, false));
       }

       public static double? GetElementDoubleNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDoubleNullable(aElement.GetElementValue(aName, false));
       }

       public static bool? GetElementBooleanNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToBooleanNullable(aElement.GetElementValue(aName, false));
       }

       public static Guid? GetElementGuidNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToGuidNullable(aElement.GetElementValue(aName, false));
       }

       public static TimeSpan? GetElementTimeSpanNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToTimeSpanNullable(aElement.GetElementValue(aName, false));
       }

       public static DateTime? GetElementDateTimeNullable(this XElement aElement, XName aName)
       {
           return XmlSafeConvert.ToDateTimeNullable(aElement.GetElementValue(aName, false));
       }

       public static DateTime? GetElementDateTimeNullable(this XElement aElement, XName aName, XmlDateTimeSerializationMode aSerializationMode)
       {
           return XmlSafeConvert.ToDateTimeNullable(aElement.GetElementValue(aName, false), aSerializationMode);
       }

       /// <summary>
       /// Returns null for a missing child, for empty text, or for text that Enum.Parse rejects;
       /// names are matched ignoring case.
       /// </summary>
       public static T? GetElementEnumNullable<T>(this XElement aElement, XName aName) where T : struct
       {
           var enumType = typeof(T);

           if (!enumType.IsEnum)
           {
               throw new Exception("GetElementEnumNullable can be used only with Enum types!");
           }

           var valueStr = aElement.GetElementValue(aName, false);

           if (string.IsNullOrEmpty(valueStr))
           {
               return null;
           }

           try
           {
               return (T)Enum.Parse(enumType, valueStr, true);
           }
           catch
           {
               return null;
           }
       }

       #endregion
	    #endregion

		#region Methods: XElement SetAttributeValue (save only nun empty values)

		////////////////////
		// Convertor each to string
		////////////////////
		public static void SetAttributeString(this XElement aElement, XName aName, object aValue, bool saveOnlyNonEmptyValue = false)
		{
            // A null value removes the attribute, as SetAttributeValue does for null. Other values
            // go through Convert.ToString, which formats with the current culture, so 1.5 may be
            // written as 1,5 under a culture whose decimal separator is a comma.
            if (aValue == null)
            {
                aElement.SetAttributeValue(aName, null);
                return;
            }

            var str = Convert.ToString(aValue);

            // With saveOnlyNonEmptyValue, an empty result such as string.Empty also removes the
            // attribute; without it the attribute is written as attr="".
            if (saveOnlyNonEmptyValue && string.IsNullOrEmpty(str))
            {
                aElement.SetAttributeValue(aName, null);
                return;
            }
            aElement.SetAttributeValue(aName, str);
        }

		public static void SetAttributeInt32(this XElement aElement, XName aName, object aValue)
		{
            // Null or empty converter output is turned into null, so the attribute is removed
            // rather than written empty. The same pattern repeats in each XmlSafeConvert-based
            // setter of this group and of the SetElement group.
            var str = XmlSafeConvert.ToStringInt32(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
		}

	    public static void SetAttributeInt16(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringInt16(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

		public static void SetAttributeInt64(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringInt64(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

		public static void SetAttributeDecimal(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringDecimal(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

		public static void SetAttributeSingle(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringSingle(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

        public static void SetAttributeDouble(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringDouble(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

        public static void SetAttributeBoolean(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringBoolean(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

		public static void SetAttributeGuid(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringGuid(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

        public static void SetAttributeTimeSpan(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringTimeSpan(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

        public static void SetAttributeDateTime(this XElement aElement, XName aName, object aValue)
        {
            var str = XmlSafeConvert.ToStringDateTime(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

        public static void SetAttributeDateTime(this XElement aElement, XName aName, object aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            var str = XmlSafeConvert.ToStringDateTime(aValue, aSerializationMode);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetAttributeValue(aName, str);
        }

        /// <summary>
        /// The value must be a boxed T itself; a boxed underlying integer or a value of another
        /// enum type fails the is-test and removes the attribute. Enum.ToString writes the member
        /// name, a comma list for combined flags, or the number when the value has no name.
        /// </summary>
        public static void SetAttributeEnum<T>(this XElement aElement, XName aName, object aValue) where T : struct
		{
            if (!typeof(T).IsEnum)
            {
                throw new Exception("SetAttributeEnum can be used only with Enum types!");
            }

            if (aValue is T)
            {
                aElement.SetAttributeValue(aName, aValue.ToString());
                return;
            }
            aElement.SetAttributeValue(aName, null);
        }

        /// <summary>
        /// Form whose enum type comes from the value itself; null removes the attribute.
        /// </summary>
        public static void SetAttributeEnum(this XElement aElement, XName aName, Enum aValue)
        {
            // The text follows the same ToString naming rules as the generic form, but the enum
            // type comes from the value, so no type check is needed.
            aElement.SetAttributeValue(aName, aValue != null ? aValue.ToString() : null);
        }

		////////////////////
		// Convertor each to empty
		////////////////////
		public static void SetAttributeOrEmptyString(this XElement aElement, XName aName, object aValue)
		{
			// The OrEmpty setters skip the null-to-remove step. Convert.ToString turns a null
			// value into the empty string, so the attribute is kept with empty text rather than
			// removed.
			var str = Convert.ToString(aValue);
			aElement.SetAttributeValue(aName, str);
		}
		
		public static void SetAttributeOrEmptyInt32(this XElement aElement, XName aName, object aValue)
		{
            // The converter's text is written unchanged: an empty result leaves attr="" in place,
            // and only a null result would remove the attribute through SetAttributeValue.
            var str = XmlSafeConvert.ToStringInt32(aValue);
			aElement.SetAttributeValue(aName, str);
		}

	    public static void SetAttributeOrEmptyInt16(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringInt16(aValue);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptyInt64(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringInt64(aValue);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptyDecimal(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringDecimal(aValue);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptySingle(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringSingle(aValue);
			aElement.SetAttributeValue(aName, str);
		}

        public static void SetAttributeOrEmptyDouble(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringDouble(aValue);
			aElement.SetAttributeValue(aName, str);
		}

        public static void SetAttributeOrEmptyBoolean(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringBoolean(aValue);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptyGuid(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringGuid(aValue);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptyTimeSpan(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringTimeSpan(aValue);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptyDateTime(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringDateTime(aValue);
			aElement.SetAttributeValue(aName, str);
		}

        public static void SetAttributeOrEmptyDateTime(this XElement aElement, XName aName, object aValue, XmlDateTimeSerializationMode aSerializationMode)
		{
            var str = XmlSafeConvert.ToStringDateTime(aValue, aSerializationMode);
			aElement.SetAttributeValue(aName, str);
		}

		public static void SetAttributeOrEmptyEnum<T>(this XElement aElement, XName aName, object aValue) where T : struct
		{
            if (!typeof(T).IsEnum)
            {
                throw new Exception("SetAttributeOrEmptyEnum can be used only with Enum types!");
            }

            if (aValue is T)
            {
                aElement.SetAttributeValue(aName, aValue.ToString());
                return;
            }
            // Any value that isn't a boxed T, null included, is written as an empty attribute
            // instead of being removed.
            aElement.SetAttributeValue(aName, string.Empty);
		}

		////////////////////
		// SetAttribute
		////////////////////
		public static void SetAttribute(this XElement aElement, XName aName, Int32 aValue)
		{
			// The typed overloads box the value and reuse the object-based setters. They share
			// those setters' rule that null or empty converter output removes the attribute, and
			// the static type of the argument picks the converter.
			SetAttributeInt32(aElement, aName, aValue);
		}

		public static void SetAttribute(this XElement aElement, XName aName, Int16 aValue)
		{
			SetAttributeInt16(aElement, aName, aValue);
		}

		public static void SetAttribute(this XElement aElement, XName aName, Int64 aValue)
		{
			SetAttributeInt64(aElement, aName, aValue);
		}

		public static void SetAttribute(this XElement aElement, XName aName, decimal aValue)
		{
			SetAttributeDecimal(aElement, aName, aValue);
		}

		public static void SetAttribute(this XElement aElement, XName aName, Single aValue)
		{
			SetAttributeSingle(aElement, aName, aValue);
		}

        public static void SetAttribute(this XElement aElement, XName aName, Double aValue)
		{
			SetAttributeDouble(aElement, aName, aValue);
		}

        public static void SetAttribute(this XElement aElement, XName aName, Boolean aValue)
		{
			SetAttributeBoolean(aElement, aName, aValue);
		}

		public static void SetAttribute(this XElement aElement, XName aName, Guid aValue)
		{
			SetAttributeGuid(aElement, aName, aValue);
		}

        public static void SetAttribute(this XElement aElement, XName aName, TimeSpan aValue)
		{
			SetAttributeTimeSpan(aElement, aName, aValue);
		}

		public static void SetAttribute(this XElement aElement, XName aName, DateTime aValue)
		{
			SetAttributeDateTime(aElement, aName, aValue);
		}

        /// <summary>
        /// The serialization mode is passed along with the boxed value to the same DateTime
        /// converter path.
        /// </summary>
        public static void SetAttribute(this XElement aElement, XName aName, DateTime aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            SetAttributeDateTime(aElement, aName, aValue, aSerializationMode);
        }

		////////////////////
		// Convert T value to string and Save to Element
		////////////////////
        #region SetElementValue (save only not null or not empty values)
        public static void SetElementString(this XElement aElement, XName aName, object aValue, bool saveOnlyNonEmptyValue = false)
		{
            // Element setters follow the attribute setters. Null removes the first child with that
            // name through SetElementValue, while a string replaces that child's content or adds
            // the child when it is missing.
            if (aValue == null)
            {
                aElement.SetElementValue(aName, null);
                return;
            }

            var str = Convert.ToString(aValue);

            // The empty check applies only with saveOnlyNonEmptyValue; otherwise an empty string
            // leaves an empty child element.
            if (saveOnlyNonEmptyValue && string.IsNullOrEmpty(str))
            {
                aElement.SetElementValue(aName, null);
                return;
            }
            aElement.SetElementValue(aName, str);
        }

		public static void SetElementInt32(this XElement aElement, XName aName, object aValue)
		{
            // Null or empty converter output removes the child rather than leaving an empty
            // element; each typed element setter below does the same.
            var str = XmlSafeConvert.ToStringInt32(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
		}

	    public static void SetElementInt16(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringInt16(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

		public static void SetElementInt64(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringInt64(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

		public static void SetElementDecimal(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringDecimal(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

		public static void SetElementSingle(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringSingle(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

        public static void SetElementDouble(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringDouble(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

        public static void SetElementBoolean(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringBoolean(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

		public static void SetElementGuid(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringGuid(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

        public static void SetElementTimeSpan(this XElement aElement, XName aName, object aValue)
        {
            var str = XmlSafeConvert.ToStringTimeSpan(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

        public static void SetElementDateTime(this XElement aElement, XName aName, object aValue)
        {
            var str = XmlSafeConvert.ToStringDateTime(aValue);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

        public static void SetElementDateTime(this XElement aElement, XName aName, object aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            var str = XmlSafeConvert.ToStringDateTime(aValue, aSerializationMode);
            if (string.IsNullOrEmpty(str))
            {
                str = null;
            }
            aElement.SetElementValue(aName, str);
        }

        public static void SetElementEnum<T>(this XElement aElement, XName aName, object aValue) where T : struct
		{
            if (!typeof(T).IsEnum)
            {
                throw new Exception("SetElementEnum can be used only with Enum types!");
            }

            // Only a boxed T passes; anything else, including null, removes the child.
            if (aValue is T)
            {
                aElement.SetElementValue(aName, aValue.ToString());
                return;
            }
            aElement.SetElementValue(aName, null);
        }

		////////////////////
		// Convert T value to string and Save to Element OR Save empty if T is error
		////////////////////
		public static void SetElementOrEmptyString(this XElement aElement, XName aName, object aValue)
		{
			// Convert.ToString maps null to the empty string, so a child element is always left in
			// place, possibly empty.
			var str = Convert.ToString(aValue);
			aElement.SetElementValue(aName, str);
		}
	    
		public static void SetElementOrEmptyInt32(this XElement aElement, XName aName, object aValue)
		{
            // Converter text is written as is: empty text leaves an empty child, and a null result
            // would remove it.
            var str = XmlSafeConvert.ToStringInt32(aValue);
			aElement.SetElementValue(aName, str);
		}

	    public static void SetElementOrEmptyInt16(this XElement aElement, XName aName, object aValue)
		{
            var str = XmlSafeConvert.ToStringInt16(aValue);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptyInt64(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringInt64(aValue);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptyDecimal(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringDecimal(aValue);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptySingle(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringSingle(aValue);
			aElement.SetElementValue(aName, str);
		}

        public static void SetElementOrEmptyDouble(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringDouble(aValue);
			aElement.SetElementValue(aName, str);
		}

        public static void SetElementOrEmptyBoolean(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringBoolean(aValue);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptyGuid(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringGuid(aValue);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptyTimeSpan(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringTimeSpan(aValue);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptyDateTime(this XElement aElement, XName aName, object aValue)
		{
			var str = XmlSafeConvert.ToStringDateTime(aValue);
			aElement.SetElementValue(aName, str);
		}

        public static void SetElementOrEmptyDateTime(this XElement aElement, XName aName, object aValue, XmlDateTimeSerializationMode aSerializationMode)
		{
            var str = XmlSafeConvert.ToStringDateTime(aValue, aSerializationMode);
			aElement.SetElementValue(aName, str);
		}

		public static void SetElementOrEmptyEnum<T>(this XElement aElement, XName aName, object aValue) where T : struct
		{
            if (!typeof(T).IsEnum)
            {
                throw new Exception("SetElementOrEmptyEnum can be used only with Enum types!");
            }

            if (aValue is T)
            {
                aElement.SetElementValue(aName, aValue.ToString());
                return;
            }
			// Values that aren't a boxed T leave an empty child element rather than removing it.
			aElement.SetElementValue(aName, string.Empty);
		}

		////////////////////
		// SetElement
		////////////////////
		public static void SetElement(this XElement aElement, XName aName, Int32 aValue)
		{
			// These overloads box the value and delegate to the object-based element setters,
			// picking the converter by the static type of the argument.
			SetElementInt32(aElement, aName, aValue);
		}

		public static void SetElement(this XElement aElement, XName aName, Int16 aValue)
		{
			SetElementInt16(aElement, aName, aValue);
		}

		public static void SetElement(this XElement aElement, XName aName, Int64 aValue)
		{
			SetElementInt64(aElement, aName, aValue);
		}

		public static void SetElement(this XElement aElement, XName aName, decimal aValue)
		{
			SetElementDecimal(aElement, aName, aValue);
		}

		public static void SetElement(this XElement aElement, XName aName, Single aValue)
		{
			SetElementSingle(aElement, aName, aValue);
		}

        public static void SetElement(this XElement aElement, XName aName, Double aValue)
		{
			SetElementDouble(aElement, aName, aValue);
		}

        public static void SetElement(this XElement aElement, XName aName, Boolean aValue)
		{
			SetElementBoolean(aElement, aName, aValue);
		}

		public static void SetElement(this XElement aElement, XName aName, Guid aValue)
		{
			SetElementGuid(aElement, aName, aValue);
		}

        public static void SetElement(this XElement aElement, XName aName, TimeSpan aValue)
		{
			SetElementTimeSpan(aElement, aName, aValue);
		}

		public static void SetElement(this XElement aElement, XName aName, DateTime aValue)
		{
			SetElementDateTime(aElement, aName, aValue);
		}

        public static void SetElement(this XElement aElement, XName aName, DateTime aValue, XmlDateTimeSerializationMode aSerializationMode)
        {
            SetElementDateTime(aElement, aName, aValue, aSerializationMode);
        }

        #endregion
        #endregion
        #region Methods: XmlLanguage support


        /// <summary>
        /// Uses the thread's current culture, reduced to its lower-case two-letter language code,
        /// e.g. cs for cs-CZ.
        /// </summary>
        public static string GetXmlLanguageTextUi(this XElement aElement, string aTextIdentifier)
        {
            return GetXmlLanguageText(aElement, aTextIdentifier, CultureInfo.CurrentCulture);
        }

        public static string GetXmlLanguageText(this XElement aElement, string aTextIdentifier, CultureInfo aCultureInfo)
        {
            // The code is lower-cased because the suffixed attribute lookup below compares names
            // case-sensitively; de-DE gives de and so looks for the attribute Title_de.
            var lang = aCultureInfo.TwoLetterISOLanguageName.ToLowerInvariant();

            return GetXmlLanguageText(aElement, aTextIdentifier, lang);
        }

        /// <summary>
        /// Same conversion as the overload above, but keeps the out flags so the caller can see
        /// whether a language child matched.
        /// </summary>
        public static string GetXmlLanguageText(this XElement aElement, string aTextIdentifier, CultureInfo aCultureInfo, out bool aIsMainLang, out bool aExactMatch)
        {
            var lang = aCultureInfo.TwoLetterISOLanguageName.ToLowerInvariant();

            return GetXmlLanguageText(aElement, aTextIdentifier, lang, out aIsMainLang, out aExactMatch);
        }

        /// <summary>
        /// Discards the out flags for callers that only need the text.
        /// </summary>
        public static string GetXmlLanguageText(this XElement aElement, string aTextIdentifier, string aLang)
        {
            bool aIsMainLang;
            bool aExactMatch;

            return GetXmlLanguageText(aElement, aTextIdentifier, aLang, out aIsMainLang, out aExactMatch);
        }

        /// <summary>
        /// Tries three lookups in a fixed order, and the first hit wins: a language-suffixed
        /// attribute such as Title_cs, then the plain attribute Title, then child elements named
        /// Title that carry lang, main and value attributes. The out flags are set only on the
        /// child-element path, so they stay false when either attribute answers. With aLang cs and
        /// children &lt;Title lang="en" main="true" value="Hello"/&gt; and &lt;Title lang="cs"
        /// value="Ahoj"/&gt;, the result is Ahoj with aExactMatch true and aIsMainLang false.
        /// </summary>
        public static string GetXmlLanguageText(this XElement aElement, string aTextIdentifier, string aLang, out bool aIsMainLang, out bool aExactMatch)
        {
            aIsMainLang = false;
            aExactMatch = false;
            // A null element returns null instead of throwing, so the result of an Element lookup
            // can be passed in directly.
            if (aElement == null)
            {
                return null;
            }
            // First we try compact notation - attribute ...
            var attrExact = aElement.Attribute(aTextIdentifier + "_" + aLang);
            // The identifier and the code are joined with an underscore, so Title and cs look for
            // Title_cs. aTextIdentifier must form a valid XML name both alone and with the suffix.
            if (attrExact != null)
            {
                return attrExact.Value;
            }

            // Second we try neutral single notation - attribute ...
            var attrNeutral = aElement.Attribute(aTextIdentifier);
            // A plain unsuffixed attribute wins over every child element, even one whose lang
            // matches exactly.
            if (attrNeutral != null)
            {
                return attrNeutral.Value;
            }

            // Third we try long notation with language elements defined as one element: <LongText value="Dlouhý text" lang="cs" main="true" />
            XElement foundDefault = null;
            // Each slot keeps the last child seen in its category, so later duplicates override
            // earlier ones; one child can fill both the language slot and the main slot.
            XElement foundByLangElement = null;
            XElement foundNeutralElement = null;

            foreach (var element in aElement.Elements(aTextIdentifier).Select(el => el))
            {
                // main is read through the default-value boolean reader with false as the
                // fallback. A missing lang reads as the empty string, which makes the child count
                // as neutral.
                var langElementMain = element.GetAttributeBoolean("main", false);
                var langElementLang = element.GetAttribute("lang", false);

                if (string.IsNullOrEmpty(langElementLang))
                {
                    foundNeutralElement = element;
                }
                else
                {
                    // Languages are compared ordinally ignoring case, so lang="CS" matches cs.
                    // aIsMainLang reports whether that matching child is also marked main.
                    if (StringComparer.OrdinalIgnoreCase.Compare(langElementLang, aLang) == 0)
                    {
                        foundByLangElement = element;
                        aExactMatch = true;
                        aIsMainLang = langElementMain;
                    }
                }

                if (langElementMain)
                {
                    foundDefault = element;
                }
                
            }

            // Priority is the exact language, then the last main child, then the last neutral
            // child. For aLang de with only <Title lang="en" main="true"/> and
            // <Title>Text</Title>, the en child wins as the main fallback and aExactMatch stays
            // false.
            var resultElement = foundByLangElement ?? foundDefault ?? foundNeutralElement;

            if (resultElement == null)
            {
                return null;
            }
            // The value attribute takes precedence over element text; without it the element's
            // joined text is returned, so <Title lang="cs">Ahoj</Title> also works.
            var resultAttr = resultElement.Attribute("value");
            if (resultAttr != null)
            {
                return resultAttr.Value;
            }
            return resultElement.Value;
        }

        #endregion

        #region Named parameters <Param> to NamedParams

        /// <summary>
        /// Adds the Param entries into the given instance, or into a new one when aParams is null,
        /// and returns that instance.
        /// </summary>
        public static NamedParams NamedParamsLoadStrings(this XElement aParamsElement, NamedParams aParams)
        {
            return NamedParamsLoadStringsInternal(aParamsElement, false, aParams);
        }
        
        public static NamedParams NamedParamsLoadStrings(this XElement aParamsElement)
        {
            return NamedParamsLoadStringsInternal(aParamsElement, false, null);
        }

        /// <summary>
        /// With aEmptyParamsReturnNull true, the result stays null unless at least one Param child
        /// exists, so callers can tell an empty parameter element from a filled one.
        /// </summary>
        public static NamedParams NamedParamsLoadStrings(this XElement aParamsElement, bool aEmptyParamsReturnNull)
        {
            return NamedParamsLoadStringsInternal(aParamsElement, aEmptyParamsReturnNull, null);
        }

        static NamedParams NamedParamsLoadStringsInternal(XElement aParamsElement, bool aEmptyParamsReturnNull, NamedParams aIntoNamedParams)
        {
            // When null isn't wanted, the instance is created up front so an element without Param
            // children still yields an empty, non-null result.
            NamedParams result = null;
            if ( ! aEmptyParamsReturnNull)
            {
                result = aIntoNamedParams ?? new NamedParams();
            }
            foreach (var element in aParamsElement.Elements("Param"))
            {
                // Lazy creation for the null-on-empty mode: the instance appears only with the
                // first Param child.
                if (result == null)
                {
                    result = aIntoNamedParams ?? new NamedParams();
                }
                // A Param without a Name attribute is added under the empty string.
                var paramName = element.GetAttribute("Name", false);

                string paramValue;
                // The Value attribute takes precedence, and without it the element's text is used;
                // this covers both layouts NamedParamsSaveStrings can write.
                var valueAttr = element.Attribute("Value");
                if (valueAttr != null)
                {
                    paramValue = valueAttr.Value;
                }
                else
                {
                    paramValue = element.Value;
                }
                result.Add(paramName, paramValue);
            }
            return result;
        }

        /// <summary>
        /// Defaults to the attribute layout, &lt;Param Name="x" Value="text"/&gt;.
        /// </summary>
        public static void NamedParamsSaveStrings(this XElement aParamsElement, NamedParams aParams)
        {
            NamedParamsSaveStrings(aParamsElement, aParams, false);
        }

        /// <summary>
        /// Appends one Param child per entry and never clears existing children, so saving twice
        /// into the same element duplicates every parameter. Values go through Convert.ToString,
        /// which formats with the current culture and turns null into the empty string. They read
        /// back only as strings.
        /// </summary>
        public static void NamedParamsSaveStrings(this XElement aParamsElement, NamedParams aParams, bool aSaveAsElementValue)
        {
            foreach (var usedParam in aParams)
            {
                var paramEl = new XElement("Param");
                paramEl.SetAttributeValue("Name", usedParam.Key);

                if (aSaveAsElementValue)
                {
                    // The element-value layout writes <Param Name="x">text</Param>, which suits
                    // long or multi-line text.
                    paramEl.SetValue(Convert.ToString(usedParam.Value));
                }
                else
                {
                    paramEl.SetAttributeValue("Value", Convert.ToString(usedParam.Value));
                }
                // Each Param is added after any children already present, keeping the entries in
                // the order the enumeration yields them.
                aParamsElement.Add(paramEl);
            }
        }

        #endregion

        #region XPath NodeIterator support
        /// <summary>
        /// Iterates only the direct element children through an XPathNavigator positioned on this
        /// element; text, comments and deeper descendants are skipped.
        /// </summary>
        public static XPathNodeIterator XPathIterateChildrenElements(this XElement aElement)
        {
            return aElement.CreateNavigator().SelectChildren(XPathNodeType.Element);
        }

        public static XPathNodeIterator XPathIterateSelect(this XElement aElement, string aXPath)
        {
            // The expression is evaluated relative to this element, so child/name finds children
            // here while a leading slash starts at the document root.
            return aElement.CreateNavigator().Select(aXPath);
        }
        #endregion

        #region XElement RemoveNamespaces (Linq XML)

        /// <summary>
        /// Returns a new, detached copy in which every element and attribute keeps only its local
        /// name; the input tree is left unchanged. Attributes, child elements and, for elements
        /// without child elements, the text value are copied. For example, &lt;a
        /// xmlns="urn:x"&gt;&lt;b&gt;t&lt;/b&gt;&lt;/a&gt; becomes
        /// &lt;a&gt;&lt;b&gt;t&lt;/b&gt;&lt;/a&gt;.
        /// </summary>
        public static XElement RemoveNamespaces(this XElement element)
        {
            var result = new XElement(element.Name.LocalName);

            if (element.HasAttributes)
            {
                foreach (var attribute in element.Attributes())
                {
                    // Only the unprefixed default declaration xmlns="..." matches this test,
                    // because its own name has no namespace; it is left out of the copy.
                    if (attribute.IsNamespaceDeclaration && attribute.Name.Namespace == XNamespace.None)
                    {
                        continue;
                    }
                    // Attribute values are copied as plain strings under their local names, so any
                    // namespace on the attribute is dropped.
                    result.Add(new XAttribute(attribute.Name.LocalName, attribute.Value));
                }
            }
            if (element.HasElements)
            {
                foreach (var elementChild in element.Elements())
                {
                    // The recursion rebuilds each child the same way, so the whole subtree loses
                    // its namespaces.
                    result.Add(elementChild.RemoveNamespaces());
                }
            }
            else
            {
                // Only elements without child elements get their text copied, so a leaf like
                // <b>t</b> keeps t in the copy.
                result.Value = element.Value;
            }
            return result;
        }
        
        #endregion

    }
    #endregion
}
