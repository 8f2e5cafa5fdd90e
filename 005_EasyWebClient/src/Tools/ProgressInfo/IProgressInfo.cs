using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EasyWeb.Client.Tools.ProgressInfo
{
    //-----------------------------------------------------------------------------------------------------------
    //==================================================
    /// <summary>
    /// Rozhraní By mělo být vytvořitelné z ala PopupForm
    /// </summary>
    public interface IProgressInfo : IDisposable
    {
        event UserCancelActionHandler OnUserCancelAction;

        /// <summary>
        /// Init takes the title text; the remaining Set methods update the display after that.
        /// </summary>
        void Init(string aTitleText);

        IList<Control> AllowedControlsInMessageFilter { get; set; }
        /// <summary>
        /// Position is a plain int, so its range depends on the implementation.
        /// </summary>
        int Position { get; set; }

        void SetTextInfo(string aText);
        // pokud zavolam s null tak to nic nezmeni

        void SetImagePreview(Image aImage);

        /// <summary>
        /// The Set methods change the displayed content; RefreshView is the separate call to show
        /// it.
        /// </summary>
        void RefreshView();

        void SetProgressCountText(string aText);
        // napr: stazeno 15KB z 240KB, (4 soubory)

        void SetActionInfo(string aActionName, int aSize);
        // napr. download, upload, test ....

        void SetMultiActions(ProgressInfoItem[] aActions);
        // komplexní více akcí na sebou napr. [(Upload, 100), (Impot, 200)]

        int ActiveActionPosition { get; }

        /// <summary>
        /// Steps through the actions set by SetMultiActions; ActiveActionPosition gives the current
        /// one.
        /// </summary>
        void NextAction();

        void SetActionsProgressCountText(string aText);
        // napr: Akce 2 Ze 3 , nebo Soubor 1 ze 1 , .....
    }
}
