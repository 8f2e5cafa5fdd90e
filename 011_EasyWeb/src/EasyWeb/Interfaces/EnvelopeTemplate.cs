/*
 * Splits a wrapper template into the text before and after a marker, then wraps given text between
 * those two parts. The constructor slices once and stores Begin and End, and Apply only joins
 * them, so later changes to either property change what Apply returns.
 */
using System;
using EasyWeb.Interfaces.Properties;

namespace EasyWeb.Interfaces
{
	public class EnvelopeTemplate
	{
		public EnvelopeTemplate(string text)
		{
			string begin, end;
			SliceEnvelopeTemplate(text, out begin, out end);
			Begin = begin;
			End = end;
		}
		public string Begin { get; set; }

		public string End { get; set; }

		/// <summary>
		/// Splits at the first "{0}" or, if none, at the first "|". Example:
		/// "&lt;b&gt;{0}&lt;/b&gt;" gives "&lt;b&gt;" and "&lt;/b&gt;". Null or "" gives two empty
		/// parts; text with neither marker throws.
		/// </summary>
		public static void SliceEnvelopeTemplate(string text, out string begin, out string end)
		{
			if (String.IsNullOrEmpty(text))
			{
				begin = String.Empty;
				end = String.Empty;
				return;
			}

			var curlyBraceSearch = "{0}";
			var curlyBraceIndex = text.IndexOf(curlyBraceSearch, StringComparison.Ordinal);

			// "{0}" wins over "|" even when a "|" comes first: "a|b{0}c" gives "a|b" and "c".
			if (curlyBraceIndex != -1)
			{
				begin = text.Substring(0, curlyBraceIndex);
				// Only the first marker is removed, so any later marker stays inside End.
				end = text.Substring(curlyBraceIndex + curlyBraceSearch.Length);
			}
			else
			{
				var pipeSearch = "|";
				var pipeSearchIndex = text.IndexOf(pipeSearch, StringComparison.Ordinal);
				if (pipeSearchIndex != -1)
				{
					begin = text.Substring(0, pipeSearchIndex);
					end = text.Substring(pipeSearchIndex + pipeSearch.Length);
				}
				else
				{
					throw new Exception(Resources.Exception_EnvelopeTemplate_SliceEnvelopeTemplate_CantSliceEnvelopeTemplate);
				}
			}
		}

		public static EnvelopeTemplate CreateEnvelopeTemplate(string text)
		{
			return new EnvelopeTemplate(text);
		}

		public string Apply(string text)
		{
			// A null text adds nothing, because string concatenation treats null as empty.
			return Begin + text + End;
		}
	}
}
