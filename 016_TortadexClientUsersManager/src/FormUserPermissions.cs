#region

using System;
using System.Data;
using System.Windows.Forms;
using Centaur.Data;
using Tortadex.Application;
using Zenrilin;

#endregion

namespace Tortadex.Client.UsersManager
{
    /// <summary>
    /// The permissions of one user or group: the permission groups as a tree, the contexts of a
    /// group whose permissions are granted per context, and the group's permissions, each switched
    /// on or off by a double-click (UserPermsList).
    /// </summary>
    [PluginForm(Singleton = true)]
    public partial class FormUserPermissions : ExecuteFormBase
    {
        private string _UID = "";
        string _UserClass = "main";

        public FormUserPermissions()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Params UID (the account) and UserClass; the class falls back to "main" on every call, as
        /// in FormUserGroups.
        /// </summary>
        void SetParams(NamedParams aParams)
        {
            if (aParams.Contains("UserClass"))
            {
                _UserClass = (string) aParams["UserClass"];
            }
            else
            {
                _UserClass = "main";
            }

            SetUser((string) aParams["UID"]);
        }

        public override bool Execute(NamedParams aParams)
        {
            SetParams(aParams);

            ShowAsMdiChild();
            return true;
        }

        public override bool ExecuteFocus(NamedParams aParams)
        {
            SetParams(aParams);

            Focus();
            return true;
        }

        void SetUser(string aUID)
        {
            getAccountInfo.Params.Clear();
            getAccountInfo.Params.Add("UID", DataType.String, aUID);
            getAccountInfo.ExecuteRequest();

            _UID = (string) getAccountInfo.Response.Params["UID"];
            label_User.Text = string.Format(Lang_User, (string) getAccountInfo.Response.Params["LOGIN_NAME"]);

            // Reloading the tree reports no selection, which empties the contexts and the list.
            permGroupsTree.UserClass = _UserClass;
            permGroupsTree.ReloadItems();
        }

        private void permGroupsTree_PermGroupSelected(DataRow aPermGroup)
        {
            if (aPermGroup == null)
            {
                // A folder or nothing is selected.
                permGroupContextSelector.Visible = false;
                userPermsList.ClearList();
                return;
            }

            string permGroupIdentifier = (string) aPermGroup["PERM_GROUP_IDENTIFIER"];
            if (true.Equals(aPermGroup["DEPEND_ON_CONTEXT"]))
            {
                // The permissions are granted per context: the list follows the chosen context.
                permGroupContextSelector.Visible = true;
                userPermsList.ClearList();
                permGroupContextSelector.LoadContextsList(_UID, permGroupIdentifier);
            }
            else
            {
                permGroupContextSelector.Visible = false;
                userPermsList.LoadPermList(_UID, permGroupIdentifier, string.Empty);
            }
        }

        private void permGroupContextSelector_PermGroupContextSelected(DataRow aContextList)
        {
            if (aContextList == null)
            {
                userPermsList.ClearList();
            }
            else
            {
                userPermsList.LoadPermList(permGroupContextSelector.UID, permGroupContextSelector.PermGroupIdentifier, Convert.ToString(aContextList["CONTEXT_ID"]));
            }
        }

        private void FormUserPermissions_Load(object sender, EventArgs e)
        {
            this.Icon = Properties.Resources.user;
        }
    }
}
