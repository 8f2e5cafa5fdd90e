using EasyWeb.Client.Components.Edits;

namespace EasyWeb.Client.Interfaces.SubViews
{
    public interface ISelectedContextSubViewControl : ISubViewDataControl
    {
        void InitView(ILangContextController langContextController);

        /// <summary>
        /// set current subView options to match the new set of context objects
        /// </summary>
        /// <param name="subViewEwObjIdArray"></param>
        /// <returns>
        /// true if the options matches the contenter of the view and the query options has changed
        /// false if the option matches and there is no need to requery again
        /// </returns>

        bool SetViewContext(string[] subViewEwObjIdArray);
    }
}
