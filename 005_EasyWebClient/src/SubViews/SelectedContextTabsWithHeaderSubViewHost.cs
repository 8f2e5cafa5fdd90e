/*
 * A user control that puts a dark header strip, with a title label and a close button, above an
 * inner tabbed sub-view host. Almost every member forwards to that inner host. SetViewContext
 * first works out the header title, from a HeaderTitleGetText subscriber or else from localized
 * strings chosen by selection size, and then passes the selection on. A second, generic class
 * holds placement data for one sub-view control, preferring values given to its constructor and
 * falling back to an info object or the control itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraTab;

using EasyWeb.Client.Components.Edits;
using EasyWeb.Client.Interfaces.SubViews;

using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.SubViews
{
	public class SelectedContextTabsWithHeaderSubViewHost : SelectedContextTabsSubViewHostBase, ISubViewControlsHostInitiator<ISelectedContextSubViewControl>
	{
		
		public SelectedContextTabsWithHeaderSubViewHost()
		{
			InitializeComponent();
		}


		[Category("WelvaVan")]
		public event EventHandler HeaderCloseButtonPressed;
		/// <summary>
		/// Wired to the close button's Click in InitializeComponent; the host only re-raises it to
		/// its own subscribers.
		/// </summary>
		private void btnClose_Click(object sender, EventArgs e)
		{
			HeaderCloseButtonPressed?.Invoke(this, new EventArgs());
		}



		[Category("WelvaVan")]
		public event SelectedContextSubViewHostHeaderGetTextHandler HeaderTitleGetText;
		/// <summary>
		/// Returns null when nobody subscribes; that null makes SetViewContext fall back to the
		/// localized titles.
		/// </summary>
		protected virtual string OnHeaderTitleGetText(string[] selectedObjects)
		{
			var handler = HeaderTitleGetText;
			if (handler != null)
			{
				var e = new SelectedContextSubViewHostHeaderGetTextEventArgs(selectedObjects);
				// With several subscribers, each one gets the same args object, so the last value
				// written to Title is the one returned.
				handler(e);
				return e.Title;
			}
			return default(string);
		}



		public override string SubViewPlacementIdentifier
		{
			get
			{
				return selectedContextTabsSubViewHost.SubViewPlacementIdentifier;
			}
			set
			{
				selectedContextTabsSubViewHost.SubViewPlacementIdentifier = value;
			}
		}

		public override string MasterObject
		{
			get
			{
				return selectedContextTabsSubViewHost.MasterObject;
			}
			set
			{
				selectedContextTabsSubViewHost.MasterObject = value;
			}
		}

		/// <summary>
		/// Counts the pages actually present on the inner host's tab control.
		/// </summary>
		public override bool AnySubViews
		{
			get
			{
				return selectedContextTabsSubViewHost.SubViewsHostController.TabControl.TabPages.Count > 0;
			}
		}


		public override void InitView(ILangContextController langContextController, ISelectedContextSubViewControl[] externalSubViewControls = null)
		{
			selectedContextTabsSubViewHost.InitView(langContextController, externalSubViewControls);
		}

		/// <summary>
		/// Example of the fallback: null or no ids gives Lang_EmptySelection; ["A1"] gives
		/// Lang_Object formatted with "A1"; three ids give Lang_Multiselect formatted with 3.
		/// </summary>
		public override void SetViewContext(string[] subViewEwObjIdArray)
		{
			var title = OnHeaderTitleGetText(subViewEwObjIdArray);
			if (title == null)
			{
				if (subViewEwObjIdArray == null || subViewEwObjIdArray.Length == 0)
					title = (string)Lang_EmptySelection;
				else if (subViewEwObjIdArray.Length == 1)
					title = string.Format((string)Lang_Object, subViewEwObjIdArray[0]);
				else
					title = string.Format((string)Lang_Multiselect, subViewEwObjIdArray.Length);
			}
			lblItemName.Text = title;

			selectedContextTabsSubViewHost.SetViewContext(subViewEwObjIdArray);
		}


		public void AddSubViewControl(ISelectedContextSubViewControl externalSubViewControl, string caption = null, int? posIndex = null)
		{
			selectedContextTabsSubViewHost.AddSubViewControl(externalSubViewControl, caption, posIndex);
		}


		/// <summary>
		/// Null prefixes group every relation control; a non-null but empty collection returns null
		/// rather than an empty sequence. Each group is keyed by EwObjectPrefix and holds (Caption,
		/// control) tuples. The query is lazy, so it reads the inner host's list only when it is
		/// enumerated.
		/// </summary>
		public IEnumerable<IGrouping<string, Tuple<string, ISubViewControlRelation>>> GetSubViewRelationControlsByEwObjectPrefixesGrouped(IEnumerable<string> ewObjectPrefixes)
		{
			if (ewObjectPrefixes != null)
			{
				if (ewObjectPrefixes.Any())
					return selectedContextTabsSubViewHost.SubViewsHostController.SubViewControlInfosList.Select(it => it.SubViewControl).OfType<ISubViewControlRelation>()
						.Where(it => ewObjectPrefixes.Contains(it.EwObjectPrefix))
						.GroupBy(it => it.EwObjectPrefix, it => Tuple.Create(it.Caption, it));
				return null;
			}

			return selectedContextTabsSubViewHost.SubViewsHostController.SubViewControlInfosList.Select(it => it.SubViewControl).OfType<ISubViewControlRelation>()
				.GroupBy(it => it.EwObjectPrefix, it => Tuple.Create(it.Caption, it));
		}
		/// <summary>
		/// Unlike the grouped variant, an empty prefix collection yields an empty sequence here,
		/// while null yields null.
		/// </summary>
		public IEnumerable<Tuple<string, ISubViewControlRelation>> GetSubViewRelationControlsByEwObjectPrefixes(IEnumerable<string> ewObjectPrefixes)
		{
			if (ewObjectPrefixes != null)
				return selectedContextTabsSubViewHost.SubViewsHostController.SubViewControlInfosList.Select(it => it.SubViewControl).OfType<ISubViewControlRelation>()
					.Where(it => ewObjectPrefixes.Contains(it.EwObjectPrefix))
					.Select(it => Tuple.Create(it.Caption, it));
			return null;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The inner host starts with SubViewPlacementIdentifier "ProductsList_EwPlItem". Setting
		/// this control's SubViewPlacementIdentifier replaces it.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectedContextTabsWithHeaderSubViewHost));
			this.panel1 = new System.Windows.Forms.Panel();
			this.lblItemName = new System.Windows.Forms.Label();
			this.pnlClose = new System.Windows.Forms.Panel();
			this.btnClose = new EasyWeb.Client.Components.Common.ButtonLikeImage();
			this.selectedContextTabsSubViewHost = new global::EasyWeb.Client.SubViews.SelectedContextTabsSubViewHost();
			this.localizable = new Zenrilin.Windows.Forms.LocalizableStringsControl();
			this.Lang_EmptySelection = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Object = new Zenrilin.Windows.Forms.LocalizableString();
			this.Lang_Multiselect = new Zenrilin.Windows.Forms.LocalizableString();
			this.panel1.SuspendLayout();
			this.pnlClose.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.panel1.Controls.Add(this.lblItemName);
			this.panel1.Controls.Add(this.pnlClose);
			resources.ApplyResources(this.panel1, "panel1");
			this.panel1.Name = "panel1";
			// 
			// lblItemName
			// 
			this.lblItemName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			resources.ApplyResources(this.lblItemName, "lblItemName");
			this.lblItemName.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.lblItemName.Name = "lblItemName";
			// 
			// pnlClose
			// 
			resources.ApplyResources(this.pnlClose, "pnlClose");
			this.pnlClose.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.pnlClose.Controls.Add(this.btnClose);
			this.pnlClose.Name = "pnlClose";
			// 
			// btnClose
			// 
			this.btnClose.ImageClick = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageClick")));
			this.btnClose.ImageDisabled = null;
			this.btnClose.ImageHighlight = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageHighlight")));
			this.btnClose.ImageList = null;
			this.btnClose.ImageMain = ((System.Drawing.Image)(resources.GetObject("btnClose.ImageMain")));
			resources.ApplyResources(this.btnClose, "btnClose");
			this.btnClose.Name = "btnClose";
			this.btnClose.TabStop = false;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// selectedContextTabsSubViewHost
			// 
			resources.ApplyResources(this.selectedContextTabsSubViewHost, "selectedContextTabsSubViewHost");
			this.selectedContextTabsSubViewHost.MasterObject = null;
			this.selectedContextTabsSubViewHost.Name = "selectedContextTabsSubViewHost";
			this.selectedContextTabsSubViewHost.SubViewPlacementIdentifier = "ProductsList_EwPlItem";
			// 
			// localizable
			// 
			this.localizable.Strings.Add(this.Lang_EmptySelection);
			this.localizable.Strings.Add(this.Lang_Object);
			this.localizable.Strings.Add(this.Lang_Multiselect);
			// 
			// Lang_EmptySelection
			// 
			resources.ApplyResources(this.Lang_EmptySelection, "Lang_EmptySelection");
			// 
			// Lang_Object
			// 
			resources.ApplyResources(this.Lang_Object, "Lang_Object");
			// 
			// Lang_Multiselect
			// 
			resources.ApplyResources(this.Lang_Multiselect, "Lang_Multiselect");
			// 
			// SelectedContextTabsWithHeaderSubViewHost
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.selectedContextTabsSubViewHost);
			this.Controls.Add(this.panel1);
			this.Name = "SelectedContextTabsWithHeaderSubViewHost";
			this.panel1.ResumeLayout(false);
			this.pnlClose.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.btnClose)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblItemName;
		private System.Windows.Forms.Panel pnlClose;
		private global::EasyWeb.Client.Components.Common.ButtonLikeImage btnClose;
		private SelectedContextTabsSubViewHost selectedContextTabsSubViewHost;
		private Zenrilin.Windows.Forms.LocalizableStringsControl localizable;
		private Zenrilin.Windows.Forms.LocalizableString Lang_EmptySelection;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Object;
		private Zenrilin.Windows.Forms.LocalizableString Lang_Multiselect;
	}

	/// <summary>
	/// Each constructor fills only its own fields: either the info object, or the explicit control,
	/// caption and position. The getters below resolve values from whichever was set.
	/// </summary>
	class SubViewControlPlacementDataInternal<TSubViewControl, THolderControl> : ISubViewControlPlacementInfo<TSubViewControl, THolderControl>
		where TSubViewControl : class, ISubViewControl
		where THolderControl : class
	{
		readonly ISubViewControlInfo<TSubViewControl> _SubViewControlInfo;
		readonly TSubViewControl _SubViewControl;
		readonly string _Caption;
		readonly int? _PosIndex;
		THolderControl _HolderControl;

		public SubViewControlPlacementDataInternal(ISubViewControlInfo<TSubViewControl> subViewControlInfo)
		{
			_SubViewControlInfo = subViewControlInfo;
		}
		public SubViewControlPlacementDataInternal(TSubViewControl subViewControl, string caption = null, int? posIndex = null)
		{
			_SubViewControl = subViewControl;
			_Caption = caption;
			_PosIndex = posIndex;
		}


		/// <summary>
		/// The explicit control wins. The info's control is used only when none was passed.
		/// </summary>
		public TSubViewControl SubViewControl
		{
			get
			{
				if (_SubViewControl == null && _SubViewControlInfo != null)
					return _SubViewControlInfo.SubViewControl;
				else
					return _SubViewControl;
			}
		}

		public THolderControl HolderControl
		{
			get { return _HolderControl; }
		}
		/// <summary>
		/// HolderControl stays null until this is called after construction.
		/// </summary>
		internal void SetHolderControl(THolderControl holderControl)
		{
			_HolderControl = holderControl;
		}



		/// <summary>
		/// Prefers the info object. Otherwise it casts the control, which gives null if the control
		/// does not implement the interface.
		/// </summary>
		ISubViewControlPlacementBasicInfo ControlPlacementBasicInfo
		{
			get
			{
				if (_SubViewControlInfo != null)
					return _SubViewControlInfo;
				return SubViewControl as ISubViewControlPlacementBasicInfo;
			}
		}

		/// <summary>
		/// Example: an explicit posIndex of 2 returns 2; without one, the basic info's PosIndex is
		/// used; with neither, it returns 0.
		/// </summary>
		public int PosIndex
		{
			get
			{
				if (_PosIndex.HasValue)
					return _PosIndex.Value;
				var info = ControlPlacementBasicInfo;
				if (info != null)
					return info.PosIndex;
				return default(int);
			}
		}

		/// <summary>
		/// Fallback order is explicit caption, then the basic info's Caption, then the control's
		/// type name, then an empty string. A present info object returns its Caption even when
		/// that is null.
		/// </summary>
		public string Caption
		{
			get
			{
				if (_Caption != null)
					return _Caption;
				var info = ControlPlacementBasicInfo;
				if (info != null)
					return info.Caption;
				if (SubViewControl != null)
					return SubViewControl.GetType().Name;
				return string.Empty;
			}
		}
	}
}
