/*
 * Supplies cached lists of users or groups for one user class, for data binding. Each component
 * hands Table, DataControler and GetList over to one master instance per UserClass and UserType
 * pair. GetInstance creates that master on first use and keeps it in the static _Instances, so all
 * components with the same pair share one table and controller. A RefreshData event reloads the
 * master's table with get_users_list or get_groups_list and fills ID from UID, and CacheDataExpire
 * marks the data of every master expired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Centaur;
using Centaur.Data;
using Tortadex.Application.Data;
using Zenrilin.Windows.Forms;

namespace Tortadex.Client.UsersManager
{
	/// <summary>
	/// Implemetuje získávání dat pro nástroj uživatelů a skupin
	/// </summary>
	public partial class SharedDataSelectUser : RefsComponent, ISharedData, IListSource
	{
		/// <summary>
		/// Keyed case-insensitively by GetMasterIdHash; entries are only added, never removed, so
		/// each master lives for the rest of the process.
		/// </summary>
		private static Dictionary<String, SharedDataSelectUser> _Instances = new Dictionary<string, SharedDataSelectUser>(StringComparer.InvariantCultureIgnoreCase);

		public SharedDataSelectUser(System.ComponentModel.IContainer container)
		{
			container.Add(this);
			this.InitializeComponent();
		}

		public SharedDataSelectUser()
		{
			this.InitializeComponent();
		}

		private String _UserClass = "main";/// <summary>Nastavuje nebo vrací třídu uživatele</summary>
		[Category("Icarus")]
		[DefaultValue("main")]
		public String UserClass
		{
			get { return _UserClass; }
			set { _UserClass = value; }
		}

		private UID_UserType _UserType;/// <summary>Nastavuje nebo vrací zda se jedná o uživatele nebo skupinu</summary>
		[Category("Icarus")]
		[DefaultValue(UID_UserType.User)]
		public UID_UserType UserType
		{
			get { return _UserType; }
			set { _UserType = value; }
		}

		static private SharedDataSelectUser GetInstance(String aUserClass, UID_UserType aUserType)
		{
			SharedDataSelectUser lInstance = null;
			// For example, class "Main" with Group gives "Main:g", which finds the same entry as
			// "main:g".
			String lMasterId = GetMasterIdHash(aUserClass, aUserType);
			if (!_Instances.ContainsKey(lMasterId))
			{
				lInstance = new SharedDataSelectUser();
				lInstance.UserClass = aUserClass;
				lInstance.UserType = aUserType;
				_Instances.Add(lMasterId, lInstance);
			}
			else
			{
				lInstance = _Instances[lMasterId];
			}
			return lInstance;
		}

		public static void CacheDataExpire()
		{
			foreach(KeyValuePair<String, SharedDataSelectUser> lInstance in _Instances)
			{
				lInstance.Value.DataControler.SetDataExpired();
			}
		}

		private String MasterIdHash
		{
			get
			{
				return GetMasterIdHash(_UserClass, _UserType);
			}
		}

		private static String GetMasterIdHash(String aUserClass, UID_UserType aUserType)
		{
			return aUserClass + ":" + (aUserType == UID_UserType.Group ? "g" : "u");
		}

		[Browsable(false)]
		public SharedDataControler DataControler
		{
			get
			{
				return GetInstance(this.UserClass, this.UserType).dataControler;
			}
		}

		[Browsable(false)]
		public System.Data.DataTable Table
		{
			get
			{
				return GetInstance(this.UserClass, this.UserType).tableData;
			}
		}

		private void dataControler_RefreshData()
		{
			SharedDataSelectUser lInstance = GetInstance(this.UserClass, this.UserType);
			// Clears the master's shared table first, so rows from an earlier load do not stay
			// behind.
			lInstance.tableData.Rows.Clear();
			switch (this.UserType)
			{
				case UID_UserType.User:
					lInstance.getAccountsListQuery.Action = "get_users_list";
					break;
				case UID_UserType.Group:
					lInstance.getAccountsListQuery.Action = "get_groups_list";
					break;
			}
			lInstance.getAccountsListQuery.Params.Clear();
			lInstance.getAccountsListQuery.Params.Add("USER_CLASS", DataType.Cuid, _UserClass);
			lInstance.getAccountsListQuery.ExecuteFillDataTable();

			// Doplním ID
			foreach (System.Data.DataRow lRow in lInstance.tableData.Rows)
			{
				// Each UID string is parsed by UID_Identifier and its IntUserId is stored in the
				// int ID column; AcceptChanges afterwards leaves every loaded row marked
				// unchanged.
				UID_Identifier lUid = new UID_Identifier(Convert.ToString(lRow["UID"]));
				lRow["ID"] = lUid.IntUserId;
			}

            // Akceptuju změny
			lInstance.tableData.AcceptChanges();
		}

		#region ISharedData Members

		/// <summary>
		/// Binding reads the master's rows, not this component's own tableData, which is filled
		/// only when this component is itself the master.
		/// </summary>
		public System.Collections.IList GetList()
		{
			return ((IListSource)GetInstance(this.UserClass, this.UserType).tableData).GetList();
		}

		/// <summary>
		/// False tells binding that GetList returns the rows themselves, not a list of tables.
		/// </summary>
		public bool ContainsListCollection
		{
			get { return false; }
		}

		#endregion
	}
}
