/*
 * Builds and parses identifier strings of the form
 * [type_]guid[-lang][-timestamp][-ltemp][_dataname][/suffix]. The IdentifierString getter
 * assembles the fields in that order. Its setter resets every field and then fills them from the
 * text. Reset and the constructors start from an Item type with an empty Guid and no optional
 * parts. The Type and ObjectType setters keep each other consistent: a non-empty object type
 * forces Type to Object, and any other Type clears the object type.
 */
using System;
using System.Globalization;

namespace EasyWeb.Interfaces
{
	public class EwUrlIdentifier
	{
		EwUrlIdentifierType _Type;
		string _Lang;
		Guid _Guid;
		string _DataName;
		string _Sufix;
		DateTime _TimeStamp;
		bool _LangTemp;
		string _ObjectType = string.Empty;

		/// <summary>
		/// Stages of the IdentifierString parser, which moves through at most one
		/// underscore-separated part per stage.
		/// </summary>
		enum ParsePart { Type, Guid, DataName, Done }

		public EwUrlIdentifier()
		{
			Reset();
		}

		public EwUrlIdentifier(EwUrlIdentifierType aType)
		{
			Reset();
			_Type = aType;
		}

		public EwUrlIdentifier(string aIdentifierString)
		{
			IdentifierString = EwUrlUtils.TrimToIdentifier(aIdentifierString);
		}

		public EwUrlIdentifierType Type
		{
			get { return _Type; }
			set
			{
				_Type = value;
				// Leaving the Object type discards the object type code, so it never appears in
				// other identifier strings.
				if (_Type != EwUrlIdentifierType.Object)
				{
					_ObjectType = string.Empty;
				}
			}
		}

		public string ObjectType
		{
			get { return _ObjectType; }
			set
			{
				// Null or empty values are ignored. Others switch Type to Object and keep at most
				// three lowercased characters, so "Image" becomes "ima".
				if (!string.IsNullOrEmpty(value))
				{
					_Type = EwUrlIdentifierType.Object;
					if (value.Length > 3)
					{
						_ObjectType = value.Substring(0, 3).ToLowerInvariant();
					}
					else
					{
						_ObjectType = value.ToLowerInvariant();
					}
				}
			}
		}

		public string Lang
		{
			get { return _Lang; }
			set { _Lang = value; }
		}

		public Guid Guid
		{
			get { return _Guid; }
			set { _Guid = value; }
		}

		public string GuidAsString
		{
			get { return _Guid.ToString(); }
			set { _Guid = new Guid(value); }
		}

		public string DataName
		{
			get { return _DataName; }
			set { _DataName = value; }
		}

		public string Sufix
		{
			get { return _Sufix; }
			set { _Sufix = value; }
		}

		public DateTime TimeStamp
		{
			get { return _TimeStamp; }
			set { _TimeStamp = value; }
		}

		public bool LangTemp
		{
			get { return _LangTemp; }
			set { _LangTemp = value; }
		}

		public void Reset()
		{
			_Type = EwUrlIdentifierType.Item;
			_Guid = Guid.Empty;
			_Lang = String.Empty;
			_DataName = String.Empty;
			_LangTemp = false;
			_TimeStamp = DateTime.MinValue;
			_Sufix = string.Empty;
		}

		public string IdentifierString
		{
			get
			{
				var value = String.Empty;

				// The Item type adds no prefix. The parser recognizes this because the leading
				// part is then the Guid, which is longer than three characters.
				switch (Type)
				{
					case EwUrlIdentifierType.Version:
						value += "v" + "_";
						break;
					case EwUrlIdentifierType.Object:
						value += _ObjectType + "_";
						break;
				}

				value += Guid.ToString();

				if (Lang != String.Empty)
					value += "-" + Lang;

				if (TimeStamp != DateTime.MinValue)
				{
					value += "-" + TimeStamp.ToString("yyyyMMddhhmmss", CultureInfo.InvariantCulture);
				}

				if (LangTemp)
					value += "-" + "ltemp";

				if (_DataName != String.Empty)
					value += "_" + _DataName;

				if (_Sufix != String.Empty)
					value += "/" + _Sufix;

				return value;
			}
			set
			{
				// Parsing starts from defaults, so fields absent from the text are cleared rather
				// than kept.
				Reset();

				// ReSharper disable once UseIndexedProperty
				var partSlash = value.IndexOf("/", StringComparison.Ordinal);
				// ReSharper disable once RedundantAssignment
				string partMain;
				// Everything after the first '/' becomes the suffix, including any further
				// slashes.
				if (partSlash == -1)
				{
					_Sufix = string.Empty;
					partMain = value;
				}
				else
				{
					_Sufix = value.Substring(partSlash + 1);
					partMain = value.Substring(0, partSlash);
				}

				var parsePart = ParsePart.Type;

				// Example: "v_G-en_logo/a.png", with G a dashed Guid, gives suffix "a.png" and
				// then the parts "v", "G-en" and "logo".
				var parts = partMain.Split('_');
				var partsIndex = 0;

				do
				{
					var part = parts[partsIndex];
					switch (parsePart)
					{
						case ParsePart.Type:
							{
								// A part of up to three characters is a type token and is
								// consumed. A longer part is taken as the Guid and left for the
								// next stage.
								if (part.Length <= 3)
								{
									var partLower = part.ToLower().Trim();
									if (partLower == string.Empty)
									{
										Type = EwUrlIdentifierType.Item;
									}
									else if (partLower == "v")
									{
										Type = EwUrlIdentifierType.Version;
									}
									else
									{
										Type = EwUrlIdentifierType.Object;
										ObjectType = partLower;
									}
									partsIndex++;
								}
								else
								{
									Type = EwUrlIdentifierType.Item;
								}
								parsePart = ParsePart.Guid;
								break;
							}
						case ParsePart.Guid:
							{
								// scan gives the the date and lang tags
								string lang = string.Empty, guidStr, lang2Letter;

								// handles a guid split into its dash-separated groups, as in a file system path
								var pieces = part.Split('-');
								// An eight-character first piece means a dashed Guid whose five
								// groups are rejoined. Otherwise the first piece is a whole
								// undashed Guid.
								if (pieces[0].Length == 8)
								{
									guidStr = string.Join("", pieces, 0, 5);
									var kek = new string[pieces.Length - 5];
									Array.Copy(pieces, 5, kek, 0, kek.Length);
									pieces = kek;
								}
								else
								{
									guidStr = pieces[0];
									var kek = new string[pieces.Length - 1];
									Array.Copy(pieces, 1, kek, 0, kek.Length);
									pieces = kek;
								}

								// The remaining pieces are classified by length or text. Two
								// characters set the language, and the last such piece wins.
								// Fourteen characters set the timestamp, and "ltemp" sets the
								// temporary flag. Anything else is ignored.
								foreach (var item in pieces)
								{
									if (item.Length == 2)
									{
										lang = item;
									}

									if (item.Length == 14)
									{
										// A fourteen-character piece that does not match the
										// format throws a FormatException.
										_TimeStamp = DateTime.ParseExact(item, "yyyyMMddhhmmss", CultureInfo.InvariantCulture);
									}

									if (StringComparer.OrdinalIgnoreCase.Compare(item, "ltemp") == 0)
									{
										LangTemp = true;
									}
								}

								// Malformed Guid text throws here.
								Guid = new Guid(guidStr.Trim());

								lang2Letter = lang.Trim().ToLowerInvariant();
								if (lang2Letter.Length > 2)
								{
									lang2Letter = lang2Letter.Substring(0, 2);
								}

								if (lang2Letter.Length < 2)
								{
									lang2Letter = string.Empty;
								}

								Lang = lang2Letter;

								partsIndex++;
								parsePart = ParsePart.DataName;
								break;
							}
						case ParsePart.DataName:
							// Only the one part after the Guid becomes the data name, so any later
							// underscore-separated parts are ignored.
							_DataName = part.Trim();
							parsePart = ParsePart.Done;
							partsIndex++;
							break;
						default:
							parsePart = ParsePart.Done;
							break;
					}
				} while (partsIndex < parts.Length && parsePart != ParsePart.Done);
			}
		}

		public override string ToString()
		{
			return IdentifierString;
		}
	}
}
