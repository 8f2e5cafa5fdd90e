/*
 * Splits a connection string into property names, lower-cased, mapped to trimmed values, and keeps
 * them in a case-sensitive Hashtable. Because of that, the indexer and Contains lower-case the
 * requested name before looking it up. The constructor parses the whole string once.
 * CheckPropertyAlias can then copy a value found under an alternative key onto a canonical key.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Zenrilin.Data
{
	/// <summary>
	/// Простой парсер строки соединения
	/// Свойства строки соединения разделены символом ';'
	/// Свойства вида 'имя=значение' регистронезависимы
	/// В значение свойства можно включать символ ';', если значение брать в кавычки ("" или '')
	/// </summary>
  public class ConnectionStringParser : IEnumerable
  {
    private Hashtable _Properties = new Hashtable();

    public ConnectionStringParser(string aConnectionString)
    {
			string PropName, PropValue;
			int str_pos = 0;

			while (str_pos < aConnectionString.Length)
			{
				// The name runs up to the next '='; if there is none, the rest of the string
				// becomes the name and str_pos moves past the end.
				int tmpPos = aConnectionString.IndexOf('=', str_pos);
				if (tmpPos != -1)
				{
					PropName = aConnectionString.Substring(str_pos, tmpPos - str_pos);
				}
				else
				{
					PropName = aConnectionString.Substring(str_pos);
				}
				str_pos += PropName.Length + 1;//+ '=' sign length

				PropName = PropName.Trim().ToLower();

				// A name with no '=' is dropped here, as is a trailing "a=" with nothing after it;
				// "a=;b=2" still stores an empty value for "a".
				if (str_pos >= aConnectionString.Length) break;
					
				if ((aConnectionString[str_pos] == '\"') || (aConnectionString[str_pos] == '\''))
				{
					// The closing quote is the next occurrence of the same quote character; there
					// is no escaping, so a value cannot contain its own quote kind.
					tmpPos = aConnectionString.IndexOf(aConnectionString[str_pos], str_pos + 1);
					if (tmpPos == -1)
					{
						// An opening quote with no matching close makes the whole string invalid.
						throw new ZenrilinDataException("Invalid property in connection string: " + PropName);
					}
					str_pos++;
					PropValue = aConnectionString.Substring(str_pos, tmpPos - str_pos);
					str_pos += PropValue.Length + 2; //+2 for qoutes (' or ")
				}
				else
				{
					tmpPos = aConnectionString.IndexOf(';', str_pos);
					if (tmpPos != -1)
					{
						PropValue = aConnectionString.Substring(str_pos, tmpPos - str_pos);
					}
					else
					{
						PropValue = aConnectionString.Substring(str_pos);
					}
					str_pos += PropValue.Length + 1;//+ ';' sign length
				}

				// Hashtable.Add throws ArgumentException on a duplicate key, so "User=a;user=b"
				// fails because both names lower-case to "user".
				_Properties.Add(PropName, PropValue.Trim());
			}
    }

    /// <summary>
    /// Aliases are separated by ';' and tried in order, and the first one present wins. Names are
    /// matched as given, without lower-casing, so they must already be lower-case to match stored
    /// keys. Example: ("server", "host;addr") copies the value of "host" when "server" is absent.
    /// </summary>
    public void CheckPropertyAlias(string aPropertyName, string aPropertyAliases)
    {
      if (_Properties.Contains(aPropertyName)) return;
      string[] s = aPropertyAliases.Split(';');
      foreach (string c in s)
      {
        if (_Properties.Contains(c)) 
        {
          _Properties[aPropertyName] = _Properties[c];
          return;
        }
      }
    }

    public string this[string aPropertyName]
    {
      get 
			{
				// A missing property reads as an empty string rather than null.
				string Result = (string)_Properties[aPropertyName.ToLower()];
				if (Result == null)
				{ 
					Result = string.Empty; 
				}
				return Result;
			}
    }

    public bool Contains(string aPropertyName)
    {
      return ((string)_Properties[aPropertyName.ToLower()]) != null;
    }

		public System.Collections.IEnumerator GetEnumerator()
		{
			// Yields DictionaryEntry items in the Hashtable's own order, not the order of the
			// string.
			return _Properties.GetEnumerator();
		}
  }
}
