/*
 * The main application window acts as the workbench: it hosts plugin work tabs in a panel laid
 * over the MDI client area, keeps the tab strip and the "Windows" tab list in step with the open
 * tabs, and rebuilds the main menu from the active form's info bag. The constructor sets the look,
 * the icon and the singleton. BeforeFormShow creates the MDI client and the actions tree and
 * registers the form as the workbench. The Load handler then restores the saved window geometry
 * and docking layout and opens the main work tab. TabAdd, TabInsert, TabClose and TabFocus share
 * _Tabs, _ActiveWorkTab and a focus history, and a flag keeps code-driven tab strip changes from
 * re-entering TabFocus. On closing, each user-closable tab is asked to close, and closing is
 * cancelled if one stays open; otherwise bounds and docking layout are saved to the active
 * profile.
 */
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using DevExpress.XtraTab.ViewInfo;
using Tortadex.Application;
using Tortadex.Application.Profiles;
using Tortadex.CentaurClient;
using Tortadex.SharedItems;
using Tortadex.Reports;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using Zenrilin;
using Zenrilin.Notification;
using Zenrilin.Sys;
using Zenrilin.Windows.Forms;
using MdiClient = System.Windows.Forms.MdiClient;
using Point = System.Drawing.Point;
using Tortadex.SysMain.Resources.Icons;
using System.Xml.Serialization;

namespace Tortadex.SysMain
{
	public class FormMain : Form, IWorkbench
	{
		#region Singleton

		/// <summary>
		/// Assigned as the constructor's last step; a second construction throws, so this holds the
		/// only form.
		/// </summary>
		private static FormMain _Instance;

		/// <summary>
		/// Command line handed to Global by the Connect button; it stays null until InstanceInit
		/// receives non-null args.
		/// </summary>
		private string[] _Args;
		

		/// <summary>
		/// Created by InitializeDocking from BeforeFormShow; the Connect button and BeforeFormShow
		/// refresh it, so they rely on that call having run.
		/// </summary>
		private ModulesActionsTree _ActionsTree;

		/// <summary>
		/// The form's own MDI client, set in BeforeFormShow; it is null before then, which
		/// MdiBackgroundColor checks.
		/// </summary>
		private MdiClient _Mc;

	    

        /// <summary>
        /// Kept in a field so that a colour set before the MDI client exists is applied when
        /// BeforeFormShow creates it.
        /// </summary>
        private Color _BgColor = Color.Silver;
		private Image _BgImage;

	    /// <summary>
	    /// Info bag of the shown tab captured by TabFocus; it becomes an empty NamedParams when the
	    /// desktop is shown and null while ClearActiveWorkTab has run.
	    /// </summary>
	    private NamedParams _ActiveTabInfo;
		/// <summary>
		/// Null means the desktop (MDI area) is shown instead of a work tab.
		/// </summary>
		private IWorkTab _ActiveWorkTab;
		/// <summary>
		/// Refreshed on every MDI child activation; GetActivePluginFormInfo returns it only while
		/// no work tab is active.
		/// </summary>
		private NamedParams _ActiveMdiChildInfo;
		/// <summary>
		/// Set while RebuildTabsList or SetFocusedTab change the tab strip, so
		/// xtraTabControl_SelectedPageChanged ignores those changes instead of calling TabFocus
		/// again.
		/// </summary>
		private bool _TabsInLoadTransaction;

		/// <summary>
		/// Focus history with the most recent entry last: SetFocusedTab removes and re-adds the
		/// active tab, so each tab appears at most once, and null stands for the desktop.
		/// </summary>
		private readonly List<IWorkTab> _LastlyFocusedTabs = new List<IWorkTab>();
	    /// <summary>
	    /// Carries the "Workbench.WorkTab.*" events that TabFocus raises with the affected tab as
	    /// argument.
	    /// </summary>
	    private readonly NotifyManager _NotifyManager = new NotifyManager();
        /// <summary>
        /// Open tabs in display order; tab pages and barTabsList entries are rebuilt from it, so a
        /// list index equals an index here.
        /// </summary>
        private readonly List<IWorkTab> _Tabs = new List<IWorkTab>();
        /// <summary>
        /// Form type opened by ShowMainWorkTab; it must be set before MdiTabOnDemandOnly can be
        /// switched on.
        /// </summary>
        private System.Type _MainWorkTabType;

        public FormMain()
		{
		    if (_Instance != null)
		    {
		        throw new TortadexException("Main form already created!");
		    }

			InitializeComponent();

			DevExpress.XtraTab.Registrator.PaintStyleCollection.DefaultPaintStyles.Add(new MySkinViewInfoRegistrator());
			xtraTabControl.PaintStyleName = "CustomStyle";
			xtraTabControl.LookAndFeel.UseDefaultLookAndFeel = false;
			xtraTabControl.LookAndFeel.SetSkinStyle("IcarusSkin");

			dockPanelActions.MinimumSize = new Size(250, 250);

			// Makes the tab control as tall as its header plus one pixel, so it shows only
			// headers; tab content lives in panelWorkTabContainer.
			SetHeaderHeight();

			bool iconLoaded;
			try
			{
			    // Returns false rather than throwing for a missing or invalid file, so the next
			    // source can be tried.
			    Func<string, bool> loadIcon = iconFile =>
			    {
			        try
			        {
			            this.Icon = new Icon(iconFile);
			            return true;
			        }
			        catch
			        {
			            return false;
			        }
			    };

				iconLoaded = loadIcon(SystemSettings.ApplicationBasePath + "icon.ico");
				if (!iconLoaded)
				{
                    // Looks only in the base folder; SingleOrDefault gives null when there is no
                    // .ico and throws when there are several, which the outer catch turns into a
                    // fallback.
                    string maybeIconFile = Directory.GetFiles(SystemSettings.ApplicationBasePath, "*.ico", SearchOption.TopDirectoryOnly).SingleOrDefault();
                    if (maybeIconFile != null)
				        iconLoaded = loadIcon(maybeIconFile);
				}
			}
			catch
			{
				iconLoaded = false;
			}

			// Reached when neither file loaded, so the embedded icon is used.
			if (!iconLoaded)
			{
				Icon = ResourceIcons.main_icon;
			}

			_Instance = this;
		}

		/// <summary>
		/// Обращаться только через него!
		/// </summary>
	    public static FormMain Instance
	    {
	        get { return _Instance; }
	    }
        #endregion

        public static void InstanceInit(params string[] args)
        {
            // A second call creates nothing; its args replace the earlier ones, so the command
            // line that Global passes reaches the form a config handler created without them.
            if (_Instance == null)
            {
                _Instance = new FormMain();
            }
            if (args != null)
                _Instance._Args = args;
        }

        /// <summary>
        /// Имя файла параметров положения и состояния окон управления панелями.
        /// </summary>
        protected string DockingStateFile
		{
			// Read by the Load handler and written on closing, each time under the profile active
			// at that moment.
			get { return UserProfile.ActiveProfile.ProfilePath + "docking_layout.xml"; }
		}

		/// <summary>
		/// Здесь формируется содержимое окна. Вызывается из Splasher-а
		/// </summary>
		internal void BeforeFormShow()
		{
			// Replaces the designer's controller with the shared one before the menu is shown.
			barManager.Controller = SharedResources.Instance.BarAndDockingControllerMain;
			
			Text = TortadexApplication.ApplicationName;

			//
			// mdi_client
			//
			// The form's own MdiClient is taken: Mono makes one for IsMdiContainer and ignores one
			// added before.
			IsMdiContainer = true;
			// First() throws if no MDI client exists; setting IsMdiContainer on the line above
			// creates one.
			_Mc = Controls.OfType<MdiClient>().First();
			_Mc.Dock = DockStyle.Fill;
	        _Mc.Name = "mdi_client";
			_Mc.BringToFront();
			_Mc.Paint += McPaint;
			// This runs besides the designer's FormMain_Resize handler; both fire on every resize.
			Resize += MainFormOnResize;

		    _Mc.BackColor = _BgColor;

		    _Mc.MouseDown += McMouseDown;

            // Must come before RefreshItems below, which needs the tree created here.
            InitializeDocking();

			TortadexApplication.SetWorkbench(this);

			_ActionsTree.RefreshItems();
		}

		/// <summary>
		/// A click on the empty MDI area slides the auto-hidden actions panel back.
		/// </summary>
		private void McMouseDown(object sender, MouseEventArgs e)
		{
			dockPanelActions.HideSliding();
		}

	    /// <summary>
	    /// Each call makes a new tree and adds it to the panel; _ActionsTree points to the newest.
	    /// </summary>
	    public void InitializeDocking()
		{
			
			_ActionsTree = new ModulesActionsTree();
			_ActionsTree.Dock = DockStyle.Fill;
			dockPanelActions.Controls.Add(_ActionsTree);
		}

		private void menuSysExit_ItemClick(object sender, ItemClickEventArgs e)
		{
			Close();
		}

		private void menuHelpAbout_ItemClick(object sender, ItemClickEventArgs e)
		{
            FormAbout form = new FormAbout();
			form.ShowDialog();
		}

		/// <summary>
		/// Обработка заливки фоновой картинки клиентской зоны формы.
		/// </summary>
		private void McPaint(object sender, PaintEventArgs pevent)
		{
            // The image is drawn at its own size and centred on the form's outer size, not the
            // client area: a 200x100 image on a 1000x700 form lands at (400, 300) in MDI client
            // coordinates.
            if (_BgImage != null)
            {
                pevent.Graphics.InterpolationMode = InterpolationMode.NearestNeighbor;

                int x = (Width - _BgImage.Width) / 2;
                int y = (Height - _BgImage.Height) / 2;
                pevent.Graphics.DrawImage(_BgImage, x, y, _BgImage.Width, _BgImage.Height);
            }
		}

		/// <summary>
		/// При изменении ширины окна вынуждаем перерисоваться клиентскую зону.
		/// </summary>
		private void MainFormOnResize(object sender, EventArgs e)
		{
		    // Repaints the whole client so the centred image moves with the new size instead of
		    // only newly exposed areas being painted.
		    _Mc.Refresh();
		}

        /// <summary>
        /// Saved left/top/width/height are read with the current values as defaults, and the window
        /// state defaults to Maximized, so a first run opens maximized. The splash screen is closed
        /// in the finally block even if a step throws.
        /// </summary>
        private void FormMain_Load(object sender, EventArgs e)
		{
		    try
		    {
                RefreshActionsState();

                // Положение и размер окна
                var l = UserProfile.ActiveProfile.State.ReadInt("/forms/main/position", "left", Left);
                var t = UserProfile.ActiveProfile.State.ReadInt("/forms/main/position", "top", Top);
                var topLeft = new Point(l, t);
                Width = UserProfile.ActiveProfile.State.ReadInt("/forms/main/position", "width", Width);
                Height = UserProfile.ActiveProfile.State.ReadInt("/forms/main/position", "height", Height);
                // The saved position is applied only if the window would be visible there;
                // otherwise it stays where it is.
                FormsUtils.MoveWindowIfWillBeVisibleAtNewPosition(this, topLeft);
                WindowState = (FormWindowState)UserProfile.ActiveProfile.State.ReadInt("/forms/main/position", "winstate", (int)FormWindowState.Maximized);

                // Стыковка панелей.
                if (File.Exists(DockingStateFile))
                {
                    try
                    {
                        dockManager.RestoreLayoutFromXml(DockingStateFile);
                    }
                    catch (XmlException)
                    {
                        // Случается, когда, например, на панель добавился новый элемент управления и
                        // у него ещё нет персистентности. Выводим стыковку по-умолчанию.
                    }
                }

                // Subscribed only here, so MDI activations during earlier setup do not rebuild the
                // menu.
                MdiChildActivate += FormMain_MdiChildActivate;

                ShowMainWorkTab();
            }
		    finally
		    {
			    Splasher.Close();
		    }
		}

        /// <summary>
        /// A child that is not an IPluginForm, or none at all, clears the cached info.
        /// TabClose(null) drops the desktop from the history, focuses the last entry left (or the
        /// first tab when the history is empty), rebuilds the strip without the desktop page, and
        /// may close the application when no tab is left.
        /// </summary>
        private void FormMain_MdiChildActivate(object sender, EventArgs e)
        {
            var frm = MdiContainer.ActiveMdiChild as IPluginForm;
            if (frm != null)
			{
				_ActiveMdiChildInfo = frm.GetFormInfo();
            }
            else
            {
                _ActiveMdiChildInfo = null;
            }
            // Обновить состояние закладки "Рабочий стол"
	        if (MdiTabOnDemandOnly && !MdiUsedNow) TabClose(null);
            // Пересобрать главное меню
            MainMenuReconstruct();
        }

		private void serverConnection_ItemClick(object sender, ItemClickEventArgs e)
		{
			Global.ConfigureServerConnection();
		}

		/// <summary>
		/// Toggles the connection: disconnecting only clears Connected, while connecting also loads
		/// online modules with the stored args; the caption and tree are refreshed in both cases.
		/// </summary>
		private void buttonConnect_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (CentaurProvider.Instance.Connected)
			{
				CentaurProvider.Instance.Connected = false;
			}
			else
			{
				Global.ConnectToServerAtActiveProfile(_Args);
				Global.LoadOnlineModules(_Args);
			}

			RefreshActionsState();
			_ActionsTree.RefreshItems();
		}

		/// <summary>
		/// The caption names the action the next click will perform.
		/// </summary>
		private void RefreshActionsState()
		{
			if (CentaurProvider.Instance.Connected)
				buttonConnect.Caption = Properties.Resources.FormMain_ButtonConnect_Caption_Disconnect;
			else
				buttonConnect.Caption = Properties.Resources.FormMain_ButtonConnect_Caption_Connect;
		}

		/// <summary>
		/// Если открыта закладка - возвращается она.
		/// Если закладка не открыта - возвращается открытое MDI-окно - если такое есть.
		/// Иначе - null.
		/// </summary>
		public IPluginForm GetActivePluginForm()
		{
			// An MDI child that is not an IPluginForm gives null.
			return _ActiveWorkTab ?? MdiContainer.ActiveMdiChild as IPluginForm;
		}

		/// <summary>
		/// Answers from cached info bags rather than asking the forms again.
		/// </summary>
		public NamedParams GetActivePluginFormInfo()
		{
			if (_ActiveWorkTab == null)
			{
				return _ActiveMdiChildInfo;
			}

			return _ActiveTabInfo;
		}
		
		private void ClearActiveWorkTab()
		{
			_ActiveWorkTab = null;
			_ActiveTabInfo = null;
		}

		/// <summary>
		/// Модификация главного меню в соответствии с Information Bag-ом указанного окна.
		/// </summary>
		/// <param name="aInfo"></param>
		private void MainMenuConstructFromFormInfo(NamedParams aInfo)
        {
            if (aInfo == null) return;

            // Any other type under this key, or a missing key, adds nothing.
            var menuItems = aInfo["DevExpress.Menu"] as BarSubItem[];

            if (menuItems != null)
            {
                foreach (var item in menuItems)
                {
                    // Непустое Data помечает динамические пункты меню основного окна, добавленные в процессе работы
                    barMenu.ItemLinks.Add(item).Data = string.Empty;
                }
            }
        }

		/// <summary>
		/// Called on every MDI activation and every TabFocus, so the dynamic menu always belongs to
		/// the form now shown.
		/// </summary>
		private void MainMenuReconstruct()
		{
		    // Сбросить старое состояние меню
		    var collectionForRemoval = new ArrayList();
            foreach (BarItemLink link in barMenu.ItemLinks)
            {
                if (link.Data != null)
                    collectionForRemoval.Add(link);
            }

            // Удаляем коллекцию, потому что модификация оригинала остаётся запрещённой во время перечисления
            foreach (BarItemLink link in collectionForRemoval)
                barMenu.ItemLinks.Remove(link);

            // Наполнение динамическими пунктами меню от активного окна
            MainMenuConstructFromFormInfo(GetActivePluginFormInfo());
		}

		/// <summary>
		/// Pages are rebuilt from scratch: the desktop page first when forced or when MDI is in use
		/// now, then one page per tab with the tab as Tag. The selection is left to the caller,
		/// which follows with TabFocus or MdiFocus.
		/// </summary>
		private void RebuildTabsList(bool aForceMdiTab)
		{
            _TabsInLoadTransaction = true;
			xtraTabControl.BeginUpdate();
			try
			{
				string[] tempArrInner = new string[_Tabs.Count];
				string[] tempArrOuter = new string[_Tabs.Count];

				xtraTabControl.TabPages.Clear();

				if (aForceMdiTab || MdiUsedNow)
				{
				    xtraTabControl.TabPages.Add(xtraTabPage_Desktop);
                }

				for (int i = 0; i < _Tabs.Count; i++)
				{
					IWorkTab form = _Tabs[i];
					tempArrInner[i] = form.TabName;
					tempArrOuter[i] = form.TabNameFull;

					xtraTabControl.TabPages.Add(form.TabName).Tag = form;
				}

				barTabsList.Strings.Clear();
                // Full names go to the Windows list in _Tabs order, which
                // barTabsList_ListItemClick relies on.
                barTabsList.Strings.AddRange(tempArrOuter.Cast<object>().ToArray());
			}
			finally
			{
                _TabsInLoadTransaction = false;
			    xtraTabControl.EndUpdate();
			}
            
            // Called after EndUpdate so the header is measured with the final pages.
            SetHeaderHeight();
		}

		/// <summary>
		/// Pushes the active tab to the end of the history and selects its page; if no page's Tag
		/// matches, the selection is left unchanged. The early return still runs the finally block.
		/// </summary>
		private void SetFocusedTab()
		{
			_TabsInLoadTransaction = true;
			xtraTabControl.BeginUpdate();
			try
			{
				_LastlyFocusedTabs.Remove(_ActiveWorkTab);
				_LastlyFocusedTabs.Add(_ActiveWorkTab);

				if (_ActiveWorkTab == null)
				{
					xtraTabControl.SelectedTabPage = xtraTabPage_Desktop;
				}
				else
				{
					foreach (XtraTabPage page in xtraTabControl.TabPages)
					{
						if (page.Tag as IWorkTab == _ActiveWorkTab)
						{
							xtraTabControl.SelectedTabPage = page;
							return;
						}
					}
				}
			}
			finally
			{
                _TabsInLoadTransaction = false;
				xtraTabControl.EndUpdate();
			}
		}

        public Type MainWorkTabType
        {
            get { return _MainWorkTabType; }
            set { _MainWorkTabType = value; }
        }

        /// <summary>
        /// Обязательно проверить свойство MainWorkTabType перед вызовом - вдруг не там то, что нужно.
        /// </summary>
	    public void ShowMainWorkTab()
	    {
	        if (_MainWorkTabType != null)
	        {
	            btn_MainWorkTab.Visibility = BarItemVisibility.Always;
	            TortadexApplication.ExecuteForm(_MainWorkTabType, new NamedParams());
            }
	        else
	        {
	            btn_MainWorkTab.Visibility = BarItemVisibility.Never;
            }
	    }

		/// <summary>
		/// Это само главное окно.
		/// </summary>
		public Form MainForm
		{
			get { return this; }
		}

		public IWin32Window MainWindow
		{
			get { return this; }
		}

		public Rectangle MainFormBounds
		{
			get { return new Rectangle(Bounds.Location, Bounds.Size); }
		}

		public Icon DefaultIcon
		{
			get { return Icon; }
		}

		public void SetMainFormTitle(string title)
		{
			Text = title;
		}

		/// <summary>
		/// Changing visibility also recomputes the header height.
		/// </summary>
		public bool TabsShow
		{
			get { return xtraTabControl.Visible; }
			set
			{
				xtraTabControl.Visible = value;
			    SetHeaderHeight();
			}
		}

		public bool TabsEnabled
		{
			get { return TabsShow; }
		}

		public IWorkTab ActiveWorkTab
		{
			get { return _ActiveWorkTab; }
		}

        /// <summary>
        /// Блок нотификации для основного окна. 
		/// Формирует оповещение по устаревшим, но ранее использованным схемам. Новые - это свойство Form:
		/// WorkTab.BeforeHide
		/// WorkTab.AfterHide
		/// WorkTab.BeforeShow
		/// WorkTab.AfterShow
        /// </summary>
	    public NotifyManager Notification
	    {
	        get { return _NotifyManager; }
	    }

	    /// <summary>
	    /// Returns a snapshot; changing the array does not touch the open tabs.
	    /// </summary>
	    public IWorkTab[] GetTabs()
		{
			return _Tabs.ToArray();
		}

		/// <summary>
		/// A tab already open is ignored, with no rebuild and no focus change. A new tab is
		/// appended, placed hidden in the panel and then focused.
		/// </summary>
		public void TabAdd(IWorkTab aTab)
		{
			if (!_Tabs.Contains(aTab))
			{
				_Tabs.Add(aTab);
                PanelContainerAddTab(aTab);

			    RebuildTabsList(false);
				TabFocus(aTab);
			}
		}

		/// <summary>
		/// Valid indexes run from 0 to Count: with 3 tabs, 3 appends. For -1 or 4 nothing is
		/// inserted, and the strip is still rebuilt; TabFocus then returns at once because the tab
		/// is not open.
		/// </summary>
		public void TabInsert(int aIndex, IWorkTab aTab)
		{
			if (!_Tabs.Contains(aTab))
			{
				if (aIndex > -1 && _Tabs.Count >= aIndex)
				{
					_Tabs.Insert(aIndex, aTab);
                    PanelContainerAddTab(aTab);
				}

			    RebuildTabsList(false);
				TabFocus(aTab);
			}
		}

	    /// <summary>
	    /// The cast throws unless the tab is a Control. The tab joins the panel hidden and sized to
	    /// it, and only TabFocus makes it visible.
	    /// </summary>
	    private void PanelContainerAddTab(IWorkTab aTab)
	    {
            Control frm = (Control)aTab;
            frm.Size = panelWorkTabContainer.Size;
            frm.Dock = DockStyle.Fill;
            frm.Visible = false;
            var pwt = aTab as PluginWorkTab;
            if (pwt != null) pwt.SetIsActiveInternal(true);

            panelWorkTabContainer.Controls.Add(frm);
	    }

	    /// <summary>
	    /// Reverses PanelContainerAddTab: the tab is marked inactive and removed from the panel
	    /// without being closed.
	    /// </summary>
	    private void PanelContainerRemoveTab(IWorkTab aTab)
	    {
            var pwt = aTab as PluginWorkTab;
            if (pwt != null) pwt.SetIsActiveInternal(false);

	        Control frm = (Control)aTab;
            panelWorkTabContainer.Controls.Remove(frm);
	    }
        /// <summary>
        /// В этом варианте при закрытии последней вкладки закрывается всё приложение.
        /// </summary>
		public bool TabClose(IWorkTab aTab)
	    {
	        return TabClose(aTab, true);
	    }
        /// <summary>
        /// aCloseAppIfNoFormOrTabInInterest - вариант закрытия вкладки: ложный вариант не будет закрывать окно, 
        /// если закрылась последняя вкладка.
        /// </summary>
	    public bool TabClose(IWorkTab aTab, bool aCloseAppIfNoFormOrTabInInterest)
	    {
            // Закрывать можно только то, что здесь есть
            if (aTab != null && _Tabs.IndexOf(aTab) == -1)
                return true; // Считаем, что уже закрыто - вопросов не будет.

			bool closed = false;
			bool canClose = aTab == null || aTab.CloseQuery(false);
			if (!canClose)
			{
				TabFocus(aTab);
				canClose = _ActiveWorkTab.CloseQuery(true);
            }

            if (canClose)
			{
				// The next target is the last entry left in the history after the closing tab is
				// removed. The right or left neighbour is used only when the history is empty.
				_LastlyFocusedTabs.Remove(aTab);
				IWorkTab nextTabToFocus = null;
				if (_LastlyFocusedTabs.Count > 0)
				{
					nextTabToFocus = _LastlyFocusedTabs[_LastlyFocusedTabs.Count - 1];

				}
				else if (aTab != null)
				{
					// With tabs A, B, C and no history, closing B (index 1) picks C, closing C
					// (index 2) picks B, and closing a sole tab picks null, the desktop.
					int ind = _Tabs.IndexOf(aTab);
					if (ind != -1)
					{
						if (ind + 1 < _Tabs.Count)
						{
							nextTabToFocus = _Tabs[ind + 1];
						}
						if (ind + 1 == _Tabs.Count && _Tabs.Count > 1)
						{
							nextTabToFocus = _Tabs[ind - 1];
						}
					}
				}
				else if (_Tabs.Count > 0)
				{
					nextTabToFocus = _Tabs[0];
				}

				// The tab leaves the panel and the list before AfterClosed fires, and its Close is
				// called only after the strip is rebuilt and the next tab focused.
				if (aTab != null)
				{
                    PanelContainerRemoveTab(aTab);
				    _Tabs.Remove(aTab);
				}

				aTab?.Notification["WorkTab.AfterClosed"].Invoke();

				closed = true;
				RebuildTabsList(false);
				TabFocus(nextTabToFocus);

                aTab?.Close();

			    if (aCloseAppIfNoFormOrTabInInterest)
			        CloseAppIfNoFormOrTabInInterest();
			}

			return closed;
		}

	    /// <summary>
	    /// With MdiUsed true and on-demand mode off, MdiUsedNow stays true, so the application
	    /// never closes this way.
	    /// </summary>
	    private void CloseAppIfNoFormOrTabInInterest()
	    {
	        if (_Tabs.Count == 0 && !MdiUsedNow)
	        {
                Close();
                Dispose();
            }
	    }

	    /// <summary>
	    /// Does nothing for the tab already shown or for a tab that is not open. The order is: old
	    /// tab hidden between its BeforeHide and AfterHide events, new tab's BeforeShow, show, menu
	    /// rebuild, then AfterShow. Each step raises the tab's event and the workbench event.
	    /// </summary>
	    public void TabFocus(IWorkTab aTab)
		{
            // Не приходить в это состояние, если не нужно
            if (aTab == _ActiveWorkTab) return;
            if (aTab != null && !_Tabs.Contains(aTab)) return;

		    panelWorkTabContainer.SuspendLayout();
		    try
		    {
                // уведомить активную вкладку, что её больше не показываем
                if (_ActiveWorkTab != null)
		        {
		            _ActiveWorkTab.Notification["WorkTab.BeforeHide"].Invoke();
                    this.Notification["Workbench.WorkTab.BeforeHide"].Invoke(_ActiveWorkTab);
                    
		            ((Control) _ActiveWorkTab).Visible = false;

                    _ActiveWorkTab.Notification["WorkTab.AfterHide"].Invoke();
                    this.Notification["Workbench.WorkTab.AfterHide"].Invoke(_ActiveWorkTab);
                }

		        ClearActiveWorkTab();

		        if (aTab != null)
		        {
		            // уведомить новую, что её показываем.
		            aTab.Notification["WorkTab.BeforeShow"].Invoke();
                    this.Notification["Workbench.WorkTab.BeforeShow"].Invoke(aTab);

		            _ActiveWorkTab = aTab;
                    // Runs after _ActiveWorkTab is set because it reads that field, and its flag
                    // keeps the page-change handler from re-entering here.
                    SetFocusedTab();
		            _ActiveTabInfo = aTab.GetFormInfo();

		            Control frm = aTab as Control;
		            if (frm != null)
		            {
		                frm.SuspendLayout();
		                try
		                {
		                    frm.Visible = true;
		                    frm.BringToFront();
		                }
		                finally
		                {
		                    frm.ResumeLayout();
		                }
		            }

		            if (!panelWorkTabContainer.Visible)
		                panelWorkTabContainer.Size = ClientSize; // при первом открытии окна размер может быть и неверный - здесь поправляется
		            if (frm != null) 
                        frm.Size = panelWorkTabContainer.Size; // при изменении размеров главного окна эта панель получает правильный размер, но не успевает передать его форме - здесь поправляется

                    panelWorkTabContainer.Visible = true;
		            panelWorkTabContainer.BringToFront();
		        }
		        else
		        {
		            // Records null in the history and selects the desktop page before the MDI
		            // client is brought forward.
		            SetFocusedTab();
		            _ActiveTabInfo = new NamedParams();
		            _Mc.BringToFront();
		            panelWorkTabContainer.Visible = false;
		        }

		        MainMenuReconstruct();

                if (aTab != null)
                {
                    aTab.Notification["WorkTab.AfterShow"].Invoke();
                    Notification["Workbench.WorkTab.AfterShow"].Invoke(aTab);
                }
            }
			finally
			{
				panelWorkTabContainer.ResumeLayout();
			}
		}

		/// <summary>
		/// Явный вариант приведения к Form всякий раз больше безопасен.
		/// </summary>
		public Form MdiContainer
		{
			get { return this; }
		}

		/// <summary>
		/// Forces the desktop page into the strip even when MDI is not in use now, then shows the
		/// desktop.
		/// </summary>
		public void MdiFocus()
		{
			RebuildTabsList(true);
			TabFocus(null);
		}

		private void popupMenuTabs_BeforePopup(object sender, CancelEventArgs e)
		{
			// Close is offered only for an active tab that the user may close.
			if (_ActiveWorkTab != null)
			{
				btn_CloseTab.Enabled = _ActiveWorkTab.CanCloseByUser;
			}
			else
			{
				btn_CloseTab.Enabled = false;
			}
		}

		private void xtraTabControl_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
		{
            if (!_TabsInLoadTransaction)
            {
                // The desktop page has no Tag, so selecting it calls TabFocus(null) and shows the
                // MDI area.
                IWorkTab newTab = ((XtraTabPage) xtraTabControl.SelectedTabPage).Tag as IWorkTab;
                TabFocus(newTab);
            }
            
		}

		private void xtraTabControl_CloseButtonClick(object sender, EventArgs e)
		{
			if (_ActiveWorkTab != null)
				TabClose(_ActiveWorkTab);
		}

		private void barTabsList_ListItemClick(object sender, ListItemClickEventArgs e)
		{
			// Indexes match _Tabs because RebuildTabsList fills the list in that order; the tab is
			// focused through the application rather than directly.
			if (e.Index >= 0 && e.Index < _Tabs.Count)
			{
				TortadexApplication.FocusForm(_Tabs[e.Index]);
			}
		}

		private void btn_CloseTab_ItemClick(object sender, ItemClickEventArgs e)
		{
			if (_ActiveWorkTab != null)
			{
				TabClose(_ActiveWorkTab);
			}
		}

        public Color MdiBackgroundColor
        {
            get { return _BgColor; }
            // Applied at once when the MDI client exists; otherwise BeforeFormShow applies it.
            set
            {
                _BgColor = value;
                if (_Mc != null)
                {
                    _Mc.BackColor = _BgColor;
                }
            }
        }

        public Image MdiBackgroundImage
        {
            get { return _BgImage; }
            // Nothing is invalidated here, so a new image shows on the next repaint.
            set { _BgImage = value; }
        }

        public string MdiTabTitle
        {
            get { return this.xtraTabPage_Desktop.Text; }
            set { this.xtraTabPage_Desktop.Text = value; }
        }


        private bool _MdiTabOnDemandOnly = false;

        public bool MdiTabOnDemandOnly
	    {
	        // Reads true only while MDI is used; turning it on without a main work tab type
	        // throws, while turning it off is always allowed.
	        get { return _MdiTabOnDemandOnly && MdiUsed; }
	        set
	        {
	            if (value && _MainWorkTabType == null)
	                throw new Exception("Can't set MdiTabOnDemandOnly when MainWorkTabType not specified!");
                _MdiTabOnDemandOnly = value; 
	        }
	    }

	    private void barMdiList_ListItemClick(object sender, ListItemClickEventArgs e)
		{
			// The handler itself only switches the workbench to the desktop view.
			TortadexApplication.Workbench.MdiFocus();
		}

        private bool _MdiUsed = true;

        /// <summary>
        /// Если указано false, то будут использоваться только вкладки, даже если IsMdiContainer=true.
        /// Изменение этого свойства должно происходить до выполнения соответствующих действий со окнами.
        /// Например, до вызова doc.Show.
        /// </summary>
        public bool MdiUsed
        {
            get { return _MdiUsed; }
            set { _MdiUsed = value; }
        }

        public bool MdiUsedNow
	    {
            // Equivalent to MdiUsed && (!MdiTabOnDemandOnly || an MDI child is active); in
            // on-demand mode the desktop counts as in use only while a child is open.
            get { return (_MdiUsed && !MdiTabOnDemandOnly) || 
                        (_MdiUsed && MdiTabOnDemandOnly && MdiContainer.ActiveMdiChild != null); }
        }


        private void btn_UserConfiguration_ItemClick(object sender, ItemClickEventArgs e)
        {
            Global.ConfigureProfileUser();
        }

        private void btn_MainWorkTab_ItemClick(object sender, ItemClickEventArgs e)
        {
            ShowMainWorkTab();
        }

        /// <summary>
        /// Closes every tab still open, including those the user may not close, iterating a copy so
        /// the loop is unaffected if closing changes _Tabs; then disconnects from the server.
        /// </summary>
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            var aTabs = new List<IWorkTab>();
            aTabs.AddRange(_Tabs);
            foreach (var d in aTabs)
            {
                d.Close();
            }

            CentaurProvider.Instance.Connected = false;
        }

		/// <summary>
		/// Tabs the user may close are closed without the application-exit check; if any stays
		/// open, closing is cancelled and nothing is saved. Tabs the user may not close are left
		/// for FormClosed.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			ArrayList al = new ArrayList();
			al.AddRange(_Tabs);
			
			foreach (IWorkTab d in al)
			{
				if (d.CanCloseByUser)
				{
					TabClose(d, false);
					if (_Tabs.Contains(d))
					{
						e.Cancel = true;
						return;
					}
				}
			}

			// When maximized or minimized, the normal-state bounds are saved. On the next load
			// Width, Height and position restore that normal rectangle, and the window state is
			// applied afterwards. A minimized window is saved as normal.
			Rectangle b = Bounds;
			// A maximized window saves Maximized with its RestoreBounds; a minimized one saves
			// Normal with its RestoreBounds, so it reopens visible.
			if (WindowState != FormWindowState.Normal)
			{
				b = RestoreBounds;
			}

		    UserProfile.ActiveProfile.State.Write("/forms/main/position", "winstate", (int)(WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState));
		    UserProfile.ActiveProfile.State.Write("/forms/main/position", "left", b.Left);
		    UserProfile.ActiveProfile.State.Write("/forms/main/position", "top", b.Top);
		    UserProfile.ActiveProfile.State.Write("/forms/main/position", "width", b.Width);
		    UserProfile.ActiveProfile.State.Write("/forms/main/position", "height", b.Height);

            // The docking layout goes to its own file, and the position values are then flushed to
            // the profile.
            dockManager.SaveLayoutToXml(DockingStateFile);
		    UserProfile.ActiveProfile.FlushChanges();
		}

	    private void FormMain_Resize(object sender, EventArgs e)
	    {
	        SetHeaderHeight();
        }

	    private void SetHeaderHeight()
	    {
			// The extra pixel keeps the header's bottom edge visible.
			xtraTabControl.Height = xtraTabControl.GetHeaderHeight() + 1;
	    }

	    private void btn_ReportOutputs_ItemClick(object sender, ItemClickEventArgs e)
	    {
	        ReportsManager.ShowReportsContainerEx();
	    }

	    private void dockPanelActions_CustomButtonClick(object sender, ButtonEventArgs e)
	    {
	        // Only a button tagged "close", in any letter case, hides the panel; a null Tag
	        // becomes an empty string and matches nothing.
	        if ((e.Button.Properties.Tag ?? "").ToString().Equals("close", StringComparison.InvariantCultureIgnoreCase))
	        {
	            dockPanelActions.HideSliding();
	        }
        }

		#region Windows Form Designer generated code

		/// <summary>
		/// Container owning the bar manager, dock manager, popup menus and image list; Dispose
		/// releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraBars.BarManager barManager;
		private DevExpress.XtraBars.Bar barMenu;
		private DevExpress.XtraBars.BarSubItem menuSystem;
		private DevExpress.XtraBars.BarButtonItem menuSysExit;
		private DevExpress.XtraBars.BarSubItem menuHelp;
		private DevExpress.XtraBars.BarButtonItem menuHelpAbout;
		private DevExpress.XtraBars.BarDockControl barDockControl1;
		private DevExpress.XtraBars.BarDockControl barDockControl2;
		private DevExpress.XtraBars.BarDockControl barDockControl3;
		private DevExpress.XtraBars.BarDockControl barDockControl4;
		private System.Windows.Forms.StatusBarPanel statusBarPanelConnected;
		private System.Windows.Forms.StatusBarPanel statusBarPanelTransferStat;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.ImageList imageListDocks;
		private DevExpress.XtraBars.BarButtonItem buttonConnectionSettings;
		private DevExpress.XtraBars.BarButtonItem buttonConnect;
		private DevExpress.XtraBars.BarMdiChildrenListItem barMdiList;
		/// <summary>
		/// Parent of every work tab control; shown over the MDI client while a tab is active.
		/// </summary>
		private System.Windows.Forms.Panel panelWorkTabContainer;
		private DevExpress.XtraBars.PopupMenu popupMenuMdi;
		private DevExpress.XtraBars.BarButtonItem btn_CloseTab;
		/// <summary>
		/// Lists full tab names in _Tabs order.
		/// </summary>
		private DevExpress.XtraBars.BarListItem barTabsList;
		private DevExpress.XtraBars.BarSubItem sub_Windows;
		private DevExpress.XtraBars.PopupMenu popupMenuTabs;
		private DevExpress.XtraBars.BarButtonItem btn_UserConfiguration;
		private DevExpress.XtraBars.BarButtonItem btn_MainWorkTab;
		private DxTabControl xtraTabControl;
		/// <summary>
		/// The desktop page has no Tag, which is how handlers tell it from work tab pages.
		/// </summary>
		private DevExpress.XtraTab.XtraTabPage xtraTabPage_Desktop;
		private DevExpress.XtraBars.Docking.DockManager dockManager;
		private DevExpress.XtraBars.Docking.AutoHideContainer hideContainerLeft;
		private DevExpress.XtraBars.Docking.DockPanel dockPanelActions;
		private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
		private DevExpress.XtraBars.BarAndDockingController barAndDockingController;
		private DevExpress.XtraBars.BarButtonItem btn_ReportOutputs;

		/// <summary>
		/// Releases the designer container before the base form disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout: item Ids 1 to 14 are unique and MaxItemId is 15, btn_MainWorkTab starts
		/// hidden, the desktop page is the only and selected page, and the actions panel starts
		/// auto-hidden on the left.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
			this.barManager = new DevExpress.XtraBars.BarManager(this.components);
			this.barMenu = new DevExpress.XtraBars.Bar();
			this.menuSystem = new DevExpress.XtraBars.BarSubItem();
			this.buttonConnect = new DevExpress.XtraBars.BarButtonItem();
			this.buttonConnectionSettings = new DevExpress.XtraBars.BarButtonItem();
			this.btn_UserConfiguration = new DevExpress.XtraBars.BarButtonItem();
			this.menuSysExit = new DevExpress.XtraBars.BarButtonItem();
			this.menuHelp = new DevExpress.XtraBars.BarSubItem();
			this.menuHelpAbout = new DevExpress.XtraBars.BarButtonItem();
			this.sub_Windows = new DevExpress.XtraBars.BarSubItem();
			this.btn_MainWorkTab = new DevExpress.XtraBars.BarButtonItem();
			this.btn_ReportOutputs = new DevExpress.XtraBars.BarButtonItem();
			this.barTabsList = new DevExpress.XtraBars.BarListItem();
			this.barMdiList = new DevExpress.XtraBars.BarMdiChildrenListItem();
			this.barAndDockingController = new DevExpress.XtraBars.BarAndDockingController(this.components);
			this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl2 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl3 = new DevExpress.XtraBars.BarDockControl();
			this.barDockControl4 = new DevExpress.XtraBars.BarDockControl();
			this.dockManager = new DevExpress.XtraBars.Docking.DockManager(this.components);
			this.hideContainerLeft = new DevExpress.XtraBars.Docking.AutoHideContainer();
			this.dockPanelActions = new DevExpress.XtraBars.Docking.DockPanel();
			this.dockPanel1_Container = new DevExpress.XtraBars.Docking.ControlContainer();
			this.imageListDocks = new System.Windows.Forms.ImageList(this.components);
			this.btn_CloseTab = new DevExpress.XtraBars.BarButtonItem();
			this.xtraTabControl = new DxTabControl();
			this.xtraTabPage_Desktop = new DevExpress.XtraTab.XtraTabPage();
			this.popupMenuTabs = new DevExpress.XtraBars.PopupMenu(this.components);
			this.popupMenuMdi = new DevExpress.XtraBars.PopupMenu(this.components);
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.statusBarPanelConnected = new System.Windows.Forms.StatusBarPanel();
			this.statusBarPanelTransferStat = new System.Windows.Forms.StatusBarPanel();
			this.panelWorkTabContainer = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).BeginInit();
			this.hideContainerLeft.SuspendLayout();
			this.dockPanelActions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTabs)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuMdi)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelConnected)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTransferStat)).BeginInit();
			this.SuspendLayout();
			// 
			// barManager
			// 
			this.barManager.AllowCustomization = false;
			this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.barMenu});
			this.barManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories"))),
			((DevExpress.XtraBars.BarManagerCategory)(resources.GetObject("barManager.Categories1")))});
			this.barManager.Controller = this.barAndDockingController;
			this.barManager.DockControls.Add(this.barDockControl1);
			this.barManager.DockControls.Add(this.barDockControl2);
			this.barManager.DockControls.Add(this.barDockControl3);
			this.barManager.DockControls.Add(this.barDockControl4);
			this.barManager.DockManager = this.dockManager;
			this.barManager.Form = this;
			this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.menuSystem,
			this.menuSysExit,
			this.menuHelp,
			this.menuHelpAbout,
			this.buttonConnectionSettings,
			this.buttonConnect,
			this.barMdiList,
			this.btn_CloseTab,
			this.barTabsList,
			this.sub_Windows,
			this.btn_UserConfiguration,
			this.btn_MainWorkTab,
			this.btn_ReportOutputs});
			this.barManager.MainMenu = this.barMenu;
			this.barManager.MaxItemId = 15;
			// 
			// barMenu
			// 
			this.barMenu.BarName = "menu";
			this.barMenu.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Top;
			this.barMenu.DockCol = 0;
			this.barMenu.DockRow = 0;
			this.barMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
			this.barMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSystem),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuHelp),
			new DevExpress.XtraBars.LinkPersistInfo(this.sub_Windows)});
			this.barMenu.OptionsBar.AllowQuickCustomization = false;
			this.barMenu.OptionsBar.DrawDragBorder = false;
			this.barMenu.OptionsBar.MultiLine = true;
			this.barMenu.OptionsBar.RotateWhenVertical = false;
			this.barMenu.OptionsBar.UseWholeRow = true;
			resources.ApplyResources(this.barMenu, "barMenu");
			// 
			// menuSystem
			// 
			resources.ApplyResources(this.menuSystem, "menuSystem");
			this.menuSystem.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.menuSystem.Id = 1;
			this.menuSystem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonConnect),
			new DevExpress.XtraBars.LinkPersistInfo(this.buttonConnectionSettings, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.btn_UserConfiguration),
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSysExit, true)});
			this.menuSystem.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("menuSystem.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.menuSystem.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("menuSystem.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.menuSystem.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("menuSystem.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.menuSystem.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("menuSystem.MenuAppearance.HeaderItemAppearance.Image")));
			this.menuSystem.Name = "menuSystem";
			// 
			// buttonConnect
			// 
			resources.ApplyResources(this.buttonConnect, "buttonConnect");
			this.buttonConnect.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.buttonConnect.Glyph = ResourceIcons.connect;
			this.buttonConnect.Id = 7;
			this.buttonConnect.Name = "buttonConnect";
			this.buttonConnect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.buttonConnect_ItemClick);
			// 
			// buttonConnectionSettings
			// 
			resources.ApplyResources(this.buttonConnectionSettings, "buttonConnectionSettings");
			this.buttonConnectionSettings.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.buttonConnectionSettings.Glyph = ((System.Drawing.Image)(resources.GetObject("buttonConnectionSettings.Glyph")));
			this.buttonConnectionSettings.Id = 6;
			this.buttonConnectionSettings.Name = "buttonConnectionSettings";
			this.buttonConnectionSettings.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.serverConnection_ItemClick);
			// 
			// btn_UserConfiguration
			// 
			resources.ApplyResources(this.btn_UserConfiguration, "btn_UserConfiguration");
			this.btn_UserConfiguration.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.btn_UserConfiguration.Glyph = ResourceIcons.users;
			this.btn_UserConfiguration.Id = 12;
			this.btn_UserConfiguration.Name = "btn_UserConfiguration";
			this.btn_UserConfiguration.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_UserConfiguration_ItemClick);
			// 
			// menuSysExit
			// 
			resources.ApplyResources(this.menuSysExit, "menuSysExit");
			this.menuSysExit.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.menuSysExit.Glyph = ResourceIcons.exit;
			this.menuSysExit.Id = 2;
			this.menuSysExit.Name = "menuSysExit";
			this.menuSysExit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuSysExit_ItemClick);
			// 
			// menuHelp
			// 
			resources.ApplyResources(this.menuHelp, "menuHelp");
			this.menuHelp.CategoryGuid = new System.Guid("89fb0117-4d34-4f51-a60a-dff5e6df38f9");
			this.menuHelp.Id = 3;
			this.menuHelp.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuHelpAbout)});
			this.menuHelp.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("menuHelp.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.menuHelp.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("menuHelp.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.menuHelp.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("menuHelp.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.menuHelp.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("menuHelp.MenuAppearance.HeaderItemAppearance.Image")));
			this.menuHelp.Name = "menuHelp";
			// 
			// menuHelpAbout
			// 
			resources.ApplyResources(this.menuHelpAbout, "menuHelpAbout");
			this.menuHelpAbout.CategoryGuid = new System.Guid("89fb0117-4d34-4f51-a60a-dff5e6df38f9");
			this.menuHelpAbout.Glyph = ResourceIcons.about;
			this.menuHelpAbout.Id = 4;
			this.menuHelpAbout.Name = "menuHelpAbout";
			this.menuHelpAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.menuHelpAbout_ItemClick);
			// 
			// sub_Windows
			// 
			resources.ApplyResources(this.sub_Windows, "sub_Windows");
			this.sub_Windows.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.sub_Windows.Id = 11;
			this.sub_Windows.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btn_MainWorkTab),
			new DevExpress.XtraBars.LinkPersistInfo(this.btn_ReportOutputs),
			new DevExpress.XtraBars.LinkPersistInfo(this.barTabsList, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.barMdiList, true)});
			this.sub_Windows.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("sub_Windows.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.sub_Windows.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("sub_Windows.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.sub_Windows.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("sub_Windows.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.sub_Windows.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("sub_Windows.MenuAppearance.HeaderItemAppearance.Image")));
			this.sub_Windows.Name = "sub_Windows";
			// 
			// btn_MainWorkTab
			// 
			resources.ApplyResources(this.btn_MainWorkTab, "btn_MainWorkTab");
			this.btn_MainWorkTab.Id = 13;
			this.btn_MainWorkTab.Name = "btn_MainWorkTab";
			this.btn_MainWorkTab.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.btn_MainWorkTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_MainWorkTab_ItemClick);
			// 
			// btn_ReportOutputs
			// 
			resources.ApplyResources(this.btn_ReportOutputs, "btn_ReportOutputs");
			this.btn_ReportOutputs.Id = 14;
			this.btn_ReportOutputs.Name = "btn_ReportOutputs";
			this.btn_ReportOutputs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_ReportOutputs_ItemClick);
			// 
			// barTabsList
			// 
			resources.ApplyResources(this.barTabsList, "barTabsList");
			this.barTabsList.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.barTabsList.Id = 10;
			this.barTabsList.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barTabsList.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.barTabsList.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barTabsList.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.barTabsList.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barTabsList.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.barTabsList.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barTabsList.MenuAppearance.HeaderItemAppearance.Image")));
			this.barTabsList.Name = "barTabsList";
			this.barTabsList.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barTabsList_ListItemClick);
			// 
			// barMdiList
			// 
			resources.ApplyResources(this.barMdiList, "barMdiList");
			this.barMdiList.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.barMdiList.Id = 8;
			this.barMdiList.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("barMdiList.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.barMdiList.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barMdiList.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.barMdiList.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barMdiList.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.barMdiList.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("barMdiList.MenuAppearance.HeaderItemAppearance.Image")));
			this.barMdiList.Name = "barMdiList";
			this.barMdiList.ListItemClick += new DevExpress.XtraBars.ListItemClickEventHandler(this.barMdiList_ListItemClick);
			// 
			// barAndDockingController
			// 
			this.barAndDockingController.LookAndFeel.SkinName = "The Asphalt World";
			this.barAndDockingController.LookAndFeel.UseDefaultLookAndFeel = false;
			this.barAndDockingController.PaintStyleName = "OfficeXP";
			this.barAndDockingController.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
			this.barAndDockingController.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
			// 
			// barDockControl1
			// 
			resources.ApplyResources(this.barDockControl1, "barDockControl1");
			this.barDockControl1.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl1.Appearance.FontSizeDelta")));
			this.barDockControl1.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl1.Appearance.FontStyleDelta")));
			this.barDockControl1.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl1.Appearance.GradientMode")));
			this.barDockControl1.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl1.Appearance.Image")));
			this.barDockControl1.CausesValidation = false;
			// 
			// barDockControl2
			// 
			resources.ApplyResources(this.barDockControl2, "barDockControl2");
			this.barDockControl2.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl2.Appearance.FontSizeDelta")));
			this.barDockControl2.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl2.Appearance.FontStyleDelta")));
			this.barDockControl2.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl2.Appearance.GradientMode")));
			this.barDockControl2.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl2.Appearance.Image")));
			this.barDockControl2.CausesValidation = false;
			// 
			// barDockControl3
			// 
			resources.ApplyResources(this.barDockControl3, "barDockControl3");
			this.barDockControl3.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl3.Appearance.FontSizeDelta")));
			this.barDockControl3.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl3.Appearance.FontStyleDelta")));
			this.barDockControl3.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl3.Appearance.GradientMode")));
			this.barDockControl3.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl3.Appearance.Image")));
			this.barDockControl3.CausesValidation = false;
			// 
			// barDockControl4
			// 
			resources.ApplyResources(this.barDockControl4, "barDockControl4");
			this.barDockControl4.Appearance.FontSizeDelta = ((int)(resources.GetObject("barDockControl4.Appearance.FontSizeDelta")));
			this.barDockControl4.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("barDockControl4.Appearance.FontStyleDelta")));
			this.barDockControl4.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("barDockControl4.Appearance.GradientMode")));
			this.barDockControl4.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("barDockControl4.Appearance.Image")));
			this.barDockControl4.CausesValidation = false;
			// 
			// dockManager
			// 
			this.dockManager.AutoHideContainers.AddRange(new DevExpress.XtraBars.Docking.AutoHideContainer[] {
			this.hideContainerLeft});
			this.dockManager.Controller = this.barAndDockingController;
			this.dockManager.DockingOptions.CloseActiveTabOnly = false;
			this.dockManager.DockingOptions.FloatOnDblClick = false;
			this.dockManager.DockingOptions.ShowAutoHideButton = false;
			this.dockManager.DockingOptions.ShowCloseButton = false;
			this.dockManager.DockingOptions.ShowMaximizeButton = false;
			this.dockManager.Form = this;
			this.dockManager.Images = this.imageListDocks;
			this.dockManager.MenuManager = this.barManager;
			this.dockManager.SerializationOptions.RestoreDockPanelsText = false;
			this.dockManager.TopZIndexControls.AddRange(new string[] {
			"DevExpress.XtraBars.BarDockControl",
			"System.Windows.Forms.StatusBar",
			"DevExpress.XtraBars.Ribbon.RibbonStatusBar",
			"DevExpress.XtraBars.Ribbon.RibbonControl"});
			// 
			// hideContainerLeft
			// 
			resources.ApplyResources(this.hideContainerLeft, "hideContainerLeft");
			this.hideContainerLeft.BackColor = System.Drawing.SystemColors.Control;
			this.hideContainerLeft.Controls.Add(this.dockPanelActions);
			this.hideContainerLeft.Name = "hideContainerLeft";
			// 
			// dockPanelActions
			// 
			resources.ApplyResources(this.dockPanelActions, "dockPanelActions");
			this.dockPanelActions.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("dockPanelActions.Appearance.BackColor")));
			this.dockPanelActions.Appearance.FontSizeDelta = ((int)(resources.GetObject("dockPanelActions.Appearance.FontSizeDelta")));
			this.dockPanelActions.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("dockPanelActions.Appearance.FontStyleDelta")));
			this.dockPanelActions.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("dockPanelActions.Appearance.GradientMode")));
			this.dockPanelActions.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("dockPanelActions.Appearance.Image")));
			this.dockPanelActions.Appearance.Options.UseBackColor = true;
			this.dockPanelActions.Controls.Add(this.dockPanel1_Container);
			resources.ApplyResources(serializableAppearanceObject2, "serializableAppearanceObject2");
			this.dockPanelActions.CustomHeaderButtons.AddRange(new DevExpress.XtraBars.Docking2010.IButton[] {
			new DevExpress.XtraBars.Docking.CustomHeaderButton(
				resources.GetString("dockPanelActions.CustomHeaderButtons"),
				((System.Drawing.Image)(resources.GetObject("dockPanelActions.CustomHeaderButtons1"))),
				((int)(resources.GetObject("dockPanelActions.CustomHeaderButtons2"))),
				((DevExpress.XtraBars.Docking2010.HorizontalImageLocation)(resources.GetObject("dockPanelActions.CustomHeaderButtons3"))),
				((DevExpress.XtraBars.Docking2010.ButtonStyle)(resources.GetObject("dockPanelActions.CustomHeaderButtons4"))),
				resources.GetString("dockPanelActions.CustomHeaderButtons5"),
				((bool)(resources.GetObject("dockPanelActions.CustomHeaderButtons6"))),
				((int)(resources.GetObject("dockPanelActions.CustomHeaderButtons7"))),
				((bool)(resources.GetObject("dockPanelActions.CustomHeaderButtons8"))),
				((DevExpress.Utils.SuperToolTip)(resources.GetObject("dockPanelActions.CustomHeaderButtons9"))),
				((bool)(resources.GetObject("dockPanelActions.CustomHeaderButtons10"))),
				((bool)(resources.GetObject("dockPanelActions.CustomHeaderButtons11"))),
				((bool)(resources.GetObject("dockPanelActions.CustomHeaderButtons12"))),
				serializableAppearanceObject2,
				resources.GetObject("dockPanelActions.CustomHeaderButtons13"),
				((object)(resources.GetString("dockPanelActions.CustomHeaderButtons14"))),
				((int)(resources.GetObject("dockPanelActions.CustomHeaderButtons15"))))});
			this.dockPanelActions.Dock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanelActions.FloatSize = new System.Drawing.Size(270, 270);
			this.dockPanelActions.ID = new System.Guid("a4cb3f2d-ba51-4deb-922d-363f0fe9a8df");
			this.dockPanelActions.ImageIndex = 0;
			this.dockPanelActions.Name = "dockPanelActions";
			this.dockPanelActions.Options.AllowDockBottom = false;
			this.dockPanelActions.Options.AllowDockFill = false;
			this.dockPanelActions.Options.AllowDockTop = false;
			this.dockPanelActions.Options.AllowFloating = false;
			this.dockPanelActions.Options.FloatOnDblClick = false;
			this.dockPanelActions.Options.ShowAutoHideButton = false;
			this.dockPanelActions.Options.ShowMaximizeButton = false;
			this.dockPanelActions.OriginalSize = new System.Drawing.Size(270, 200);
			this.dockPanelActions.SavedDock = DevExpress.XtraBars.Docking.DockingStyle.Left;
			this.dockPanelActions.SavedIndex = 0;
			this.dockPanelActions.TabsPosition = DevExpress.XtraBars.Docking.TabsPosition.Right;
			this.dockPanelActions.Visibility = DevExpress.XtraBars.Docking.DockVisibility.AutoHide;
			this.dockPanelActions.CustomButtonClick += new DevExpress.XtraBars.Docking2010.ButtonEventHandler(this.dockPanelActions_CustomButtonClick);
			// 
			// dockPanel1_Container
			// 
			resources.ApplyResources(this.dockPanel1_Container, "dockPanel1_Container");
			this.dockPanel1_Container.Name = "dockPanel1_Container";
			// 
			// imageListDocks
			// 
			this.imageListDocks.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDocks.ImageStream")));
			this.imageListDocks.TransparentColor = System.Drawing.Color.Magenta;
			this.imageListDocks.Images.SetKeyName(0, "");
			this.imageListDocks.Images.SetKeyName(1, "");
			// 
			// btn_CloseTab
			// 
			resources.ApplyResources(this.btn_CloseTab, "btn_CloseTab");
			this.btn_CloseTab.CategoryGuid = new System.Guid("88728002-3cfd-4c93-baa6-3f03ab2e8fa6");
			this.btn_CloseTab.Id = 9;
			this.btn_CloseTab.Name = "btn_CloseTab";
			this.btn_CloseTab.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.btn_CloseTab_ItemClick);
			// 
			// xtraTabControl
			// 
			resources.ApplyResources(this.xtraTabControl, "xtraTabControl");
			this.xtraTabControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("xtraTabControl.Appearance.BackColor")));
			this.xtraTabControl.Appearance.FontSizeDelta = ((int)(resources.GetObject("xtraTabControl.Appearance.FontSizeDelta")));
			this.xtraTabControl.Appearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("xtraTabControl.Appearance.FontStyleDelta")));
			this.xtraTabControl.Appearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabControl.Appearance.GradientMode")));
			this.xtraTabControl.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabControl.Appearance.Image")));
			this.xtraTabControl.Appearance.Options.UseBackColor = true;
			this.xtraTabControl.AppearancePage.Header.Font = ((System.Drawing.Font)(resources.GetObject("xtraTabControl.AppearancePage.Header.Font")));
			this.xtraTabControl.AppearancePage.Header.FontSizeDelta = ((int)(resources.GetObject("xtraTabControl.AppearancePage.Header.FontSizeDelta")));
			this.xtraTabControl.AppearancePage.Header.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("xtraTabControl.AppearancePage.Header.FontStyleDelta")));
			this.xtraTabControl.AppearancePage.Header.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("xtraTabControl.AppearancePage.Header.GradientMode")));
			this.xtraTabControl.AppearancePage.Header.Image = ((System.Drawing.Image)(resources.GetObject("xtraTabControl.AppearancePage.Header.Image")));
			this.xtraTabControl.AppearancePage.Header.Options.UseFont = true;
			this.xtraTabControl.MaxTabPageWidth = 400;
			this.xtraTabControl.Name = "xtraTabControl";
			this.barManager.SetPopupContextMenu(this.xtraTabControl, this.popupMenuTabs);
			this.xtraTabControl.SelectedTabPage = this.xtraTabPage_Desktop;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.xtraTabPage_Desktop});
			this.xtraTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.xtraTabControl_SelectedPageChanged);
			this.xtraTabControl.CloseButtonClick += new System.EventHandler(this.xtraTabControl_CloseButtonClick);
			// 
			// xtraTabPage_Desktop
			// 
			resources.ApplyResources(this.xtraTabPage_Desktop, "xtraTabPage_Desktop");
			this.xtraTabPage_Desktop.Name = "xtraTabPage_Desktop";
			// 
			// popupMenuTabs
			// 
			this.popupMenuTabs.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.btn_CloseTab)});
			this.popupMenuTabs.Manager = this.barManager;
			this.popupMenuTabs.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuTabs.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.popupMenuTabs.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuTabs.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.popupMenuTabs.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuTabs.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.popupMenuTabs.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuTabs.MenuAppearance.HeaderItemAppearance.Image")));
			this.popupMenuTabs.Name = "popupMenuTabs";
			this.popupMenuTabs.BeforePopup += new System.ComponentModel.CancelEventHandler(this.popupMenuTabs_BeforePopup);
			// 
			// popupMenuMdi
			// 
			this.popupMenuMdi.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.menuSysExit)});
			this.popupMenuMdi.Manager = this.barManager;
			this.popupMenuMdi.MenuAppearance.HeaderItemAppearance.FontSizeDelta = ((int)(resources.GetObject("popupMenuMdi.MenuAppearance.HeaderItemAppearance.FontSizeDelta")));
			this.popupMenuMdi.MenuAppearance.HeaderItemAppearance.FontStyleDelta = ((System.Drawing.FontStyle)(resources.GetObject("popupMenuMdi.MenuAppearance.HeaderItemAppearance.FontStyleDelta")));
			this.popupMenuMdi.MenuAppearance.HeaderItemAppearance.GradientMode = ((System.Drawing.Drawing2D.LinearGradientMode)(resources.GetObject("popupMenuMdi.MenuAppearance.HeaderItemAppearance.GradientMode")));
			this.popupMenuMdi.MenuAppearance.HeaderItemAppearance.Image = ((System.Drawing.Image)(resources.GetObject("popupMenuMdi.MenuAppearance.HeaderItemAppearance.Image")));
			this.popupMenuMdi.Name = "popupMenuMdi";
			// 
			// statusBar
			// 
			resources.ApplyResources(this.statusBar, "statusBar");
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
			this.statusBarPanelConnected,
			this.statusBarPanelTransferStat});
			this.statusBar.ShowPanels = true;
			// 
			// statusBarPanelConnected
			// 
			resources.ApplyResources(this.statusBarPanelConnected, "statusBarPanelConnected");
			// 
			// statusBarPanelTransferStat
			// 
			resources.ApplyResources(this.statusBarPanelTransferStat, "statusBarPanelTransferStat");
			// 
			// panelWorkTabContainer
			// 
			resources.ApplyResources(this.panelWorkTabContainer, "panelWorkTabContainer");
			this.panelWorkTabContainer.Name = "panelWorkTabContainer";
			// 
			// FormMain
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.panelWorkTabContainer);
			this.Controls.Add(this.xtraTabControl);
			this.Controls.Add(this.hideContainerLeft);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.barDockControl3);
			this.Controls.Add(this.barDockControl4);
			this.Controls.Add(this.barDockControl2);
			this.Controls.Add(this.barDockControl1);
			this.Name = "FormMain";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.Resize += new System.EventHandler(this.FormMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barAndDockingController)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dockManager)).EndInit();
			this.hideContainerLeft.ResumeLayout(false);
			this.dockPanelActions.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.xtraTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.popupMenuTabs)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.popupMenuMdi)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelConnected)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.statusBarPanelTransferStat)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
