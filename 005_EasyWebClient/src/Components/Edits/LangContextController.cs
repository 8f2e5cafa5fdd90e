using System.ComponentModel;
using System.Windows.Forms;
using EasyWeb.Interfaces;
using Zenrilin.Utils;

namespace EasyWeb.Client.Components.Edits
{
    /// <summary>
    /// Language context without a picker of its own, for forms that set the language in code and
    /// hand the controller to their language edits. When the default ("any") language may not be
    /// chosen, setting it gives the project's default language instead, as the work tab header does.
    /// </summary>
    public class LangContextController : Control, ILangContextController
    {
        private string _Lang = EwUtils.LangAnyIdentifier;

        public event LangContextChangedHandler LanguageCtxChanged;

        protected void DoLanguageCtxChanged()
        {
            if (this.LanguageCtxChanged != null)
            {
                this.LanguageCtxChanged(this.Lang);
            }
        }

        /// <summary>
        /// Turning it off while the any language is set moves the context to the project default.
        /// </summary>
        [DefaultValue(false)]
        public bool CanSelectDefaultLang
        {
            get { return this._CanSelectDefaultLang; }
            set
            {
                this._CanSelectDefaultLang = value;
                if (!value && EwUtils.IsLangAny(this._Lang))
                {
                    this.Lang = this._Lang;
                }
            }
        }
        private bool _CanSelectDefaultLang;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Lang
        {
            get { return EwUtils.LangOrAnyCorrection(this._Lang); }
            set
            {
                string newLang = EwUtils.LangOrAnyCorrection(value);
                if (!this._CanSelectDefaultLang && EwUtils.IsLangAny(newLang))
                {
                    newLang = EwUtils.LangOrAnyCorrection(Project.Instance.LangDefault);
                }
                // Only a real change is reported, so setting the same language again is silent.
                if (newLang.SafeToString() != this._Lang.SafeToString())
                {
                    this._Lang = newLang;
                    DoLanguageCtxChanged();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.LanguageCtxChanged = null;
            }
            base.Dispose(disposing);
        }
    }
}
