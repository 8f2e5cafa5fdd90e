/*
 * Debounces a notification: each DoEvent call stores its sender and data and restarts a Windows
 * Forms timer, so a burst of calls spaced closer than Delay milliseconds produces one Event,
 * raised with the values of the last call. The tick handler stops the timer, raises Event and then
 * clears the stored values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    [DesignerCategory("code")]
    public class DelayedEvent : Component
    {
        [Category("EasyWeb")] 
        public event DelayedEventHandler Event;

        private readonly Timer _DelayChange;

        private DelayedEventEventArgs _Args;

        private object _Sender;

        public DelayedEvent()
        {
            _DelayChange = new Timer();
            _DelayChange.Interval = 200;
            _DelayChange.Tick += DelayChangeTick;
        }

        public DelayedEvent(int aDelay)
            : this()
        {
            Delay = aDelay;
        }

        private void DelayChangeTick(object sender, EventArgs e)
        {
            // Stopping first makes the timer one-shot, so each burst of DoEvent calls raises Event
            // once.
            _DelayChange.Stop();
            DoDelayedEvent();
            _Args = null;
            _Sender = null;
        }

        private void DoDelayedEvent()
        {
            if (Event != null) {
                Event(_Sender, _Args);
            }
        }

        [DefaultValue(200), Category("EasyWeb")]
        public int Delay
        {
            get { return _DelayChange.Interval; }
            set { _DelayChange.Interval = value; }
        }

        public void DoEvent(object aSender = null, object aData = null)
        {
            // Stop before Start restarts the countdown: with Delay 200, calls at 0 and 150 ms
            // raise Event once, near 350 ms.
            _DelayChange.Stop();
            _Sender = aSender;
            _Args = new DelayedEventEventArgs(aData);
            _DelayChange.Start();
        }
    }

    public class DelayedEventEventArgs
    {
        public DelayedEventEventArgs(object aData)
        {
            Data = aData;
        }

        public object Data
        {
            get;
            protected set;
        }
    }
}
