/*
 * A WinForms control that shows a URL or an HTML string in a zoomable browser. Navigate and
 * SetContent each throw away the inner browser and build a new one, which takes the stored
 * scripting object and link setting. When FollowLinks is false, the Navigating handler cancels
 * top-frame navigation. Navigate, SetContent and ReloadUrl briefly allow navigation and raise
 * _ForceDoNavigate while they load, so their own loads go through.
 */
using System;
using System.Windows.Forms;
using System.Text;
using Zenrilin.Windows.Forms;

namespace EasyWeb.Client.Components.HtmlView
{
    public class HtmlViewControl : UserControl
    {
        private bool _FollowLinks = true;
        private WebBrowserWithZoom _WebBrowser;
        private object _ExternalObject;

        /// <summary>
        /// Unhooks and disposes any current browser before creating the new one. Layout is
        /// suspended so the remove and the add are laid out once.
        /// </summary>
        private void CreateBrowserView()
        {
            SuspendLayout();
            try
            {
                if (_WebBrowser != null)
                {
                    Controls.Remove(_WebBrowser);
                    _WebBrowser.Navigating -= webBrowser_Navigating;
                    _WebBrowser.Dispose();
                    _WebBrowser = null;
                }

                _WebBrowser = new WebBrowserWithZoom();
                _WebBrowser.DocumentCompleted += delegate
				{
					// After each load on a display scaled above 100 percent, zoom becomes 100
					// times the square of the X scale factor. For example, 1.25 gives
					// Math.Round(156.25) = 156.
					if (ScaleHelper.ScaleDpiX(100) > 100)
					{
		                _WebBrowser.Zoom((int)Math.Round(100f * ScaleHelper.DpiScaleFactorX * ScaleHelper.DpiScaleFactorX));
					}
                };
                _WebBrowser.Dock = DockStyle.Fill;
                _WebBrowser.IsWebBrowserContextMenuEnabled = false;
                _WebBrowser.ScriptErrorsSuppressed = true;
                _WebBrowser.Size = new System.Drawing.Size(380, 312);
                _WebBrowser.TabIndex = 1;
                _WebBrowser.Navigating += webBrowser_Navigating;
                _WebBrowser.ObjectForScripting = _ExternalObject;
                _WebBrowser.AllowNavigation = _FollowLinks;
                _WebBrowser.AllowWebBrowserDrop = false;
                
                Controls.Add(_WebBrowser);
            }
            finally
            {
                ResumeLayout();
            }
        }

        /// <summary>
        /// Greater than zero while this control is loading content itself; the Navigating handler
        /// then lets navigation pass even when FollowLinks is false. Because it is a counter,
        /// nested loads keep it above zero until the outermost one ends.
        /// </summary>
        private int _ForceDoNavigate;

        public void Navigate(string aUrl)
        {
            CreateBrowserView();
            // AllowNavigation is forced on so the load can start, and the finally block restores
            // it even if the load throws.
            bool old_AllowNavigation = _WebBrowser.AllowNavigation;
            _WebBrowser.AllowNavigation = true;
            _ForceDoNavigate++;
            try
            {
                // Compares aUrl, ignoring case, with the browser's current Url text. An equal URL
                // is refreshed; any other is navigated with "EasyWebPreview: true" sent as an
                // extra HTTP header.
                if (_WebBrowser.Url != null && StringComparer.OrdinalIgnoreCase.Compare(aUrl, Convert.ToString(_WebBrowser.Url)) == 0)
                    _WebBrowser.Refresh();
                else
                    _WebBrowser.Navigate(aUrl, null, null, "EasyWebPreview: true");
            }
            finally
            {
                _ForceDoNavigate--;
                _WebBrowser.AllowNavigation = old_AllowNavigation;
            }
        }

        public void SetContent(string aHtmlDocument)
        {
            CreateBrowserView();
            bool old_AllowNavigation = _WebBrowser.AllowNavigation;
            _WebBrowser.AllowNavigation = true;
            _ForceDoNavigate++;
            try
            {
                _WebBrowser.DocumentText = aHtmlDocument;
            }
            finally
            {
                _ForceDoNavigate--;
                _WebBrowser.AllowNavigation = old_AllowNavigation;
            }
        }

        /// <summary>
        /// Puts the fragment, unchanged, inside an html body with a 12px sans-serif font and a 5px
        /// margin, then loads it through SetContent.
        /// </summary>
        public void SetContentWithDefaultFormatting(string htmlContent)
        {
            StringBuilder html = new StringBuilder();
            html.AppendLine("<html><body style='font-family: Sans-Serif; font-size: 12px; margin: 5px; border: 0;'>");
            html.AppendLine();
            html.AppendLine(htmlContent);
            html.AppendLine();
            html.AppendLine("</body></html>");
            SetContent(html.ToString());
        }

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(null)]
        public object ExternalObject
        {
            get { return _ExternalObject; }
            set
            {
                // Kept in the field so that browsers built later by CreateBrowserView get it too,
                // and also applied to the current browser.
                _ExternalObject = value;
                if (_WebBrowser != null)
                    _WebBrowser.ObjectForScripting = value;
            }
        }

        /// <summary>
        /// Get the current HTML document
        /// </summary>
        public HtmlDocument GetHtmlDocument()
        {
            // Null until Navigate or SetContent has created a browser.
            if (_WebBrowser == null)
                return null;
            else
                return _WebBrowser.Document;
        }

        /// <summary>
        /// Reload document
        /// </summary>
        public void ReloadUrl()
        {
            // Does nothing before a browser exists. Unlike Navigate, it reuses the current browser
            // instead of building a new one.
            if (_WebBrowser != null)
            {
                bool old_AllowNavigation = _WebBrowser.AllowNavigation;
                _WebBrowser.AllowNavigation = true;
                _ForceDoNavigate++;
                try
                {
                    _WebBrowser.Refresh();
                }
                finally
                {
                    _ForceDoNavigate--;
                    _WebBrowser.AllowNavigation = old_AllowNavigation;
                }
            }
        }

        [System.ComponentModel.Category("EasyWeb")]
        [System.ComponentModel.DefaultValue(true)]
        public bool FollowLinks
        {
            get { return _FollowLinks; }
            set
            {
                // Stored for browsers created later and applied to the current one.
                _FollowLinks = value;
                if (_WebBrowser != null)
                    _WebBrowser.AllowNavigation = value;
            }
        }

        void webBrowser_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // Cancels only top-frame navigation, and only when links are off and none of this
            // control's own loads is running. Navigation inside frames always passes.
            if (_WebBrowser.TopFrameNavigating && !FollowLinks && _ForceDoNavigate == 0)
            {
                e.Cancel = true;    // Cancel navigation
            }
        }

    }
}
