using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    /// <summary>
    /// WebBrowser that can zoom its page and tells whether the navigation being started is the
    /// top frame's or that of a frame inside the page.
    /// </summary>
    public class WebBrowserWithZoom : WebBrowser
    {
        private const int OLECMDID_OPTICAL_ZOOM = 63;
        private const int OLECMDEXECOPT_DONTPROMPTUSER = 2;

        private AxHost.ConnectionPointCookie _Cookie;
        private BrowserEventsSink _Sink;

        /// <summary>
        /// True while the top frame navigates, false when a frame inside the page does. Valid in
        /// the Navigating event.
        /// </summary>
        public bool TopFrameNavigating { get; private set; }

        /// <summary>
        /// Zooms the page (text and images) to the given percentage; 100 is the normal size.
        /// </summary>
        public void Zoom(int aPercent)
        {
            var browser = ActiveXInstance;
            if (browser == null) {
                return;
            }
            browser.GetType().InvokeMember("ExecWB", BindingFlags.InvokeMethod, null, browser,
                new object[] { OLECMDID_OPTICAL_ZOOM, OLECMDEXECOPT_DONTPROMPTUSER, aPercent, null });
        }

        /// <summary>
        /// Our sink is connected before the base one, so BeforeNavigate2 sets TopFrameNavigating
        /// before the base raises Navigating for the same call.
        /// </summary>
        protected override void CreateSink()
        {
            var browser = ActiveXInstance;
            if (browser != null) {
                _Sink = new BrowserEventsSink(this);
                _Cookie = new AxHost.ConnectionPointCookie(browser, _Sink, typeof(DWebBrowserEvents2));
            }
            base.CreateSink();
        }

        protected override void DetachSink()
        {
            if (_Cookie != null) {
                _Cookie.Disconnect();
                _Cookie = null;
                _Sink = null;
            }
            base.DetachSink();
        }

        private void OnBeforeNavigate2(object aDisp)
        {
            TopFrameNavigating = aDisp == ActiveXInstance;
        }

        /// <summary>
        /// The browser events this control listens to (only the members used; the others are not
        /// dispatched to it).
        /// </summary>
        [ComImport]
        [ComVisible(true)]
        [Guid("34A715A0-6587-11D0-924A-0020AFC7AC4D")]
        [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
        [TypeLibType(TypeLibTypeFlags.FHidden)]
        public interface DWebBrowserEvents2
        {
            [DispId(250)]
            void BeforeNavigate2([In, MarshalAs(UnmanagedType.IDispatch)] object pDisp, [In] ref object URL,
                [In] ref object flags, [In] ref object targetFrameName, [In] ref object postData,
                [In] ref object headers, [In, Out] ref bool cancel);
        }

        [ComVisible(true)]
        [ClassInterface(ClassInterfaceType.None)]
        private class BrowserEventsSink : StandardOleMarshalObject, DWebBrowserEvents2
        {
            private readonly WebBrowserWithZoom _Browser;

            public BrowserEventsSink(WebBrowserWithZoom aBrowser)
            {
                _Browser = aBrowser;
            }

            public void BeforeNavigate2(object pDisp, ref object URL, ref object flags, ref object targetFrameName,
                ref object postData, ref object headers, ref bool cancel)
            {
                _Browser.OnBeforeNavigate2(pDisp);
            }
        }
    }
}
