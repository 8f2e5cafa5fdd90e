/*
 * Binds one ItemComplexData object and a language context to a tree of WinForms controls. Every
 * public overload wraps a single control into an array and sends each control through
 * DoActionOnControl, which calls the matching IItemComplexDataMember method and decides whether to
 * descend into child controls. Members that are subscribed report changes through this manager's
 * MemberDataChanged event. LoadFromComplexData runs three passes over each control in a fixed
 * order: set the language context, load, then subscribe if asked.
 */
using EasyWeb.Interfaces;
using System;
using System.Windows.Forms;

namespace EasyWeb.Client.Components
{
    public class ItemComplexDataManager
    {
        private ItemComplexData _ComplexData;                   //посилання на даи CSM
        private string _LangContext;                           //контекст мови  з урахуванням бази даних 

        public ItemComplexDataManager(ItemComplexData aComplexData) //ви создании экземпляра класса нужно обязательные указывать контекст
                                                                    //поэтому здесь констурктор с одним параметром как легаси, и так быть не должно
        {
            _ComplexData = aComplexData;
            // Takes the project's default language when no context is given.
            _LangContext = Project.Instance.LangDefault;
        }
        public ItemComplexDataManager(ItemComplexData aComplexData, string aLangContext)
        {
            _ComplexData = aComplexData;
            _LangContext = aLangContext;
        }
        public ItemComplexData ComplexData
        {
            get { return _ComplexData; }
        }
        public string LangContext
        {
            get { return _LangContext; }
            // Setting this only stores the value; controls see it on the next SetLangContext or
            // LoadFromComplexData call.
            set { _LangContext = value; }
        }
        
        
        // перевантажений метод який предсвітлює поточному менеджеру контрола які потрібно обробляти. повні дії на контролі виконуються прівилегированно від аплікешну. 
        // дії в change-event не прникають в івент-сорс. 
        public void SaveToComplexData(Control aControl , bool aRecursive)
        {
            SaveToComplexData(new Control[]{aControl},aRecursive);
        }
        public void SaveToComplexData(Control[] aControls, bool aRecursive)
        {
            foreach (Control lControl in aControls)
            {
                DoActionOnControl(Action.Save, lControl, aRecursive);
            }
        }

        public void SetLangContext(Control aControl, bool aRecursive)
        {
            SetLangContext(new Control[] { aControl }, aRecursive);
        }
        /// <summary>
        /// Pushes the currently stored context without changing it.
        /// </summary>
        public void SetLangContext(Control[] aControls, bool aRecursive)
        {
            foreach (Control lControl in aControls)
            {
                DoActionOnControl(Action.SetLangContext, lControl, aRecursive);
            }
        }
        public void SetLangContext(Control aControl, bool aRecursive, string aLangContext)
        {
            SetLangContext(new Control[] { aControl }, aRecursive, aLangContext);
        }
        public void SetLangContext(Control[] aControls, bool aRecursive, string aLangContext)
        {
            // Stored before the walk, so every member and any later Load use the new context.
            _LangContext = aLangContext;
            foreach (Control lControl in aControls)
            {
                DoActionOnControl(Action.SetLangContext, lControl, aRecursive);
            }
        }


        public void SetChangeEvent(Control aControl, bool aRecursive)
        {
            SetChangeEvent(new Control[] { aControl }, aRecursive);
        }
        /// <summary>
        /// Each call adds the handler again, so calling this twice on the same members raises
        /// MemberDataChanged twice per change; ClearChangeEvent removes one subscription per call.
        /// </summary>
        public void SetChangeEvent(Control[] aControls, bool aRecursive)
        {
            foreach (Control lControl in aControls)
            {
                DoActionOnControl(Action.SetChangeEvent, lControl, aRecursive);
            }
        }
        public void ClearChangeEvent(Control aControl, bool aRecursive)
        {
            ClearChangeEvent(new Control[] { aControl }, aRecursive);
        }
        public void ClearChangeEvent(Control[] aControls, bool aRecursive)
        {
            foreach (Control lControl in aControls)
            {
                DoActionOnControl(Action.ClearChangeEvent, lControl, aRecursive);
            }
        }

        public void LoadFromComplexData(Control aControl, bool aRecursive)
        {
            // Subscribes to change events by default.
            LoadFromComplexData(aControl, aRecursive, true);
        }
        public void LoadFromComplexData(Control aControl, bool aRecursive, bool aSetEvent)
        {
            LoadFromComplexData(new Control[] { aControl }, aRecursive, aSetEvent);
        }
        public void LoadFromComplexData(Control[] aControls, bool aRecursive)
        {
            LoadFromComplexData(aControls, aRecursive, true);
        }
        public void LoadFromComplexData(Control[] aControls, bool aRecursive, bool aSetEvent)
        {
            foreach (Control lControl in aControls)
            {
                // The language context is set first, so members load values for the right
                // language.
                DoActionOnControl(Action.SetLangContext, lControl, aRecursive);
                DoActionOnControl(Action.Load, lControl, aRecursive);
                if (aSetEvent)
                {
                    DoActionOnControl(Action.SetChangeEvent, lControl, aRecursive);
                }
            }
        }

        public event MemberDataChangedHandler MemberDataChanged;
        /// <summary>
        /// Forwards a member's change to this manager's subscribers, passing the member control as
        /// sender; nothing happens when there are none.
        /// </summary>
        protected void DoMemberDataChanged(Control aSender)
        {
            if (MemberDataChanged!=null)
            {
                MemberDataChanged(aSender);
            }
        }
        

        private enum Action
        {
            Save,
            Load,
            SetChangeEvent,
            ClearChangeEvent,
            SetLangContext
        }
        
        /// <summary>
        /// Recursion rules: a member control gets the action, and its children are visited only
        /// when its ComplexDataRecurseControls is true, whatever aRecursive says. A non-member
        /// control is skipped, and its children are visited only when aRecursive is true. For
        /// example, with aRecursive false, a plain Panel holding member text boxes does nothing.
        /// aRecursive is passed on unchanged, so non-member grandchildren still follow it.
        /// </summary>
        private void DoActionOnControl(Action aAction, Control aControl, bool aRecursive)
        {
            IItemComplexDataMember lMember = aControl as IItemComplexDataMember;
            if (lMember!=null )
            {
                switch (aAction)
                {
                    case Action.Save:
                        lMember.SaveToComplexData(_ComplexData);
                        break;
                    case Action.Load:
                        lMember.LoadFromComplexData(_ComplexData);
                        break;
                    case Action.SetChangeEvent:
                        lMember.MemberDataChanged += DoMemberDataChanged;
                        break;
                    case Action.ClearChangeEvent:
                        lMember.MemberDataChanged -= DoMemberDataChanged;
                        break;
                    case Action.SetLangContext:
                        lMember.SetLangContext(_LangContext);
                        break;
                }
                if (lMember.ComplexDataRecurseControls)
                {
                    DoActionOnSubcontrols(aAction, aControl, aRecursive);
                }
            }
            else if (aRecursive)
            {
                DoActionOnSubcontrols(aAction, aControl, aRecursive);
            }
        }
        private void DoActionOnSubcontrols(Action aAction, Control aControl, bool aRecursive)
        {
            // Depth-first, in the order of the Controls collection.
            foreach (Control lControl in aControl.Controls)
            {
                DoActionOnControl(aAction, lControl, aRecursive);
            }
        }
    }
}
