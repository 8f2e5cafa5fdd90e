using System;
using EasyWeb.Interfaces.Properties;

namespace EasyWeb.Interfaces
{
	[Serializable]
	public class EwItemPathInfo
	{
		/// <summary>
		/// /Home/Aktuality/Informace o firme
		/// </summary>
		public string Path { get; set; }

		/// <summary>
		/// /Home/Aktuality/Informace o firme->Path[].MenuName
		/// </summary>
		public string[] NamePath { get; set; }

		/// <summary>
		/// /10f77b6b-2dd6-4d12-8244-c0297ddc0d82/01af481e-62d5-485c-ace8-2e181e60b7e5/8f849f9e-8b90-4c2f-ba77-bb7a7dac3c85
		/// </summary>
		public Guid[] GuidPath { get; set; }

		/// <summary>
		/// This is computed for some specific purpose
		/// </summary>
		public Guid?[] SectionPath { get; set; }

		/// <summary>
		/// 8f849f9e-8b90-4c2f-ba77-bb7a7dac3c85
		///
		///	is the last item of GuidPath array
		/// </summary>
		public Guid ItemGuid
		{
			get
			{
				// Throws on an empty path; a null GuidPath throws NullReferenceException instead.
				if (GuidPath.Length < 1)
				{
					throw new Exception(Resources.Exception_EwItemPathInfo_ItemGuid_EwItemPathInfoIsEmpty);
				}

				return GuidPath[GuidPath.Length - 1];
			}
		}
	}
}
