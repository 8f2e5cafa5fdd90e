/*
 * Converts image size types to and from short text tokens, and gives the maximum pixel size for
 * each type.
 */
using System;
using System.Drawing;
using EasyWeb.Interfaces.Properties;
using Zenrilin.Xml;

namespace EasyWeb.Interfaces
{
	public static class EwImageSizeTypeUtils
	{
		// ReSharper disable once InconsistentNaming
		public static EwImageSizeType StringToEwImageType(string aEwImageTypeString)
		{
			if (String.IsNullOrEmpty(aEwImageTypeString))
			{
				return EwImageSizeType.Original;
			}

			// Matching is trimmed and case-insensitive. Null, empty or unknown strings fall back
			// to Original.
			switch (aEwImageTypeString.ToLowerInvariant().Trim())
			{
				case "thumb":
					return EwImageSizeType.Thumbnail;
				case "icon":
					return EwImageSizeType.Icon;
				default:
					return EwImageSizeType.Original;
			}
		}

		// ReSharper disable once InconsistentNaming
		public static string EwImageTypeToString(EwImageSizeType aEwImageType)
		{
			switch (aEwImageType)
			{
				case EwImageSizeType.Thumbnail:
					return "thumb";
				case EwImageSizeType.Icon:
					return "icon";
				// Original maps to an empty string, which StringToEwImageType maps back to
				// Original, so every type survives a round trip.
				default:
					return String.Empty;
			}
		}

		// ReSharper disable once InconsistentNaming
		public static Size GetMaxSizeForType(EwImageSizeType aEwImageType)
		{
			switch (aEwImageType)
			{
				case EwImageSizeType.Thumbnail:
					return new Size(400, 400);
				case EwImageSizeType.Icon:
					return new Size(120, 105);
				// Any other type, Original included, gets 0 by 0.
				default:
					return new Size(0, 0);
			}
		}
	}
}
