/*
 * A plain-text mask manager that, before each insertion, raises an event whose handlers may
 * rewrite the text being inserted, and then inserts whatever text the event arguments hold
 * afterwards.
 */
using System;
using DevExpress.Data.Mask;

namespace EasyWeb.Client
{
    public class CustomMaskManager : MaskManagerPlainText
    {
        public event EventHandler<EventArgsText> MaskEditTextHandling;

        public override bool Insert(string insertion)
        {
            EventHandler<EventArgsText> handler = MaskEditTextHandling;
            if (handler != null)
            {
                EventArgsText args = new EventArgsText(insertion, base.CurrentState);
                handler(this, args);
                // Whatever a handler leaves in Insertion is passed to the base Insert in place of
                // the typed text.
                insertion = args.Insertion;
            }

            return base.Insert(insertion);
        }
    }

    public class EventArgsText : EventArgs
    {
        public string Insertion { get; set; }

        /// <summary>
        /// The private setter means handlers can only read the state captured before the insertion;
        /// Insertion is the one writable value.
        /// </summary>
        public MaskManagerPlainTextState CurrentState { get; private set; }

        public EventArgsText(string insertion, MaskManagerPlainTextState currentState)
        {
            Insertion = insertion;
            CurrentState = currentState;
        }
    }
}
