/*
 * Holds a language identifier outside any control, normalizing it with EwUtils.LangOrAnyCorrection
 * and raising LanguageCtxChanged with the corrected value when it changes.
 */
using System.ComponentModel;
using EasyWeb.Interfaces;
using Zenrilin.Utils;

namespace EasyWeb.Client.Components.Edits {
    public class LangContextControllerCode : ILangContextController {
        private string _Lang;

        public LangContextControllerCode() {
            this._Lang = EwUtils.LangAnyIdentifier;
        }

        public LangContextControllerCode(string lang) {
            this._Lang = EwUtils.LangOrAnyCorrection(lang);
        }

        public event LangContextChangedHandler LanguageCtxChanged;

        protected void DoLanguageCtxChanged() {
            if (this.LanguageCtxChanged != null) {
                this.LanguageCtxChanged(this.Lang);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Lang {
            // Non-empty stored values are corrected again on read; an empty or null value is
            // returned unchanged.
            get {
                if (!string.IsNullOrEmpty(this._Lang)) {
                    return EwUtils.LangOrAnyCorrection(this._Lang);
                } else {
                    return this._Lang;
                }
            }
            set {
                var aValue = value.SafeToString();
                var thisValue = this._Lang.SafeToString();
                // Compares the raw new value with the stored corrected one, so input that only
                // differs before correction still reassigns and raises the event.
                if (aValue != thisValue) {
                    this._Lang = EwUtils.LangOrAnyCorrection(aValue);
                    DoLanguageCtxChanged();
                }
            }
        }
    }
}
