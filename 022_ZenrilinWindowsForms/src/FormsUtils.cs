/*
 * Moves a form to a new location only if, placed there, it would overlap some screen by more than
 * 20 pixels in both width and height; otherwise the form keeps its current location.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Zenrilin.Windows.Forms
{
    public static class FormsUtils
    {
        public static void MoveWindowIfWillBeVisibleAtNewPosition(Form aForm, Point aNewPosition)
        {
            bool windowWillBeVisibleAtNewPosition = false;

            Rectangle testRect = new Rectangle(aNewPosition, aForm.Size);
            foreach (Screen sc in Screen.AllScreens) {
                Rectangle currScreenRect = sc.Bounds;
                Rectangle intersectRect = currScreenRect;
                intersectRect.Intersect(testRect);

                // Intersect leaves an empty rectangle when nothing overlaps, and a form showing
                // only 15 pixels of width on a screen also fails this test.
                if (Math.Abs(intersectRect.Width) > 20 && Math.Abs(intersectRect.Height) > 20) {
                    windowWillBeVisibleAtNewPosition = true;
                    break;
                }
            }
            if (windowWillBeVisibleAtNewPosition) {
                aForm.Location = aNewPosition;
            }
        }
    }
}
