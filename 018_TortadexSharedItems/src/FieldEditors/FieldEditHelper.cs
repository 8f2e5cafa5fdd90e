using System;
using System.Windows.Forms;

namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// Layouts of a field editor's caption and edit control, called from the editors' UpdateSizes.
  /// </summary>
  public static class FieldEditHelper
  {
    /// <summary>
    /// Caption left, edit control right of it, as wide as the editor allows but no wider than
    /// <paramref name="maxEditSize"/>. The editor is as high as the edit control plus BottomMargin.
    /// </summary>
    public static void ArrangeLayoutCaptionEditMaxEditSize(FieldEditBase fieldEdit, Control edit, int maxEditSize)
    {
      ArrangeLayoutCaptionEditInternal(fieldEdit, edit, maxEditSize, false);
    }

    /// <summary>
    /// Caption left, edit control filling the rest of the width. The editor is as high as the edit
    /// control plus BottomMargin.
    /// </summary>
    public static void ArrangeLayoutCaptionEditFullSize(FieldEditBase fieldEdit, Control edit)
    {
      ArrangeLayoutCaptionEditInternal(fieldEdit, edit, 0, false);
    }

    /// <summary>
    /// Caption on top over the whole width, edit control under it over the whole width. With
    /// <paramref name="stretchEdit"/> the edit control fills the editor's height (less
    /// BottomMargin); otherwise the editor takes the height of caption and edit control.
    /// </summary>
    public static void ArrangeLayoutCaptionEditCaptionOnTop(FieldEditBase fieldEdit, Control edit, bool stretchEdit)
    {
      if (edit == null)
        return;
      int width = fieldEdit.ClientSize.Width;
      int top = 0;
      var caption = fieldEdit.CaptionControl;
      if (caption != null)
      {
        bool visible = IsCaptionVisible(fieldEdit);
        caption.Visible = visible;
        if (visible)
        {
          int captionHeight = caption.PreferredHeight;
          caption.SetBounds(0, 0, width, captionHeight);
          top = captionHeight;
        }
      }
      if (stretchEdit)
      {
        edit.SetBounds(0, top, width, Math.Max(fieldEdit.ClientSize.Height - top - fieldEdit.BottomMargin, 0));
      }
      else
      {
        edit.SetBounds(0, top, width, edit.Height);
        fieldEdit.Height = top + edit.Height + fieldEdit.BottomMargin + (fieldEdit.Height - fieldEdit.ClientSize.Height);
      }
    }

    /// <summary>
    /// Caption left, edit control right of it, as wide as the editor allows but no wider than
    /// <paramref name="maxEditWidth"/> (0 or less: no limit). With <paramref name="stretchEdit"/>
    /// the edit control fills the editor's height (less BottomMargin) and the caption keeps one
    /// line at the top; otherwise the editor is as high as the edit control plus BottomMargin.
    /// </summary>
    public static void ArrangeLayoutCaptionEditInternal(FieldEditBase fieldEdit, Control edit, int maxEditWidth, bool stretchEdit)
    {
      if (edit == null)
        return;
      if (maxEditWidth <= 0)
        maxEditWidth = int.MaxValue;
      int left = 0;
      var caption = fieldEdit.CaptionControl;
      if (caption != null)
      {
        bool visible = IsCaptionVisible(fieldEdit);
        caption.Visible = visible;
        if (visible)
        {
          left = fieldEdit.CaptionWidth;
          caption.SetBounds(0, 0, left, stretchEdit ? caption.PreferredHeight : edit.Height);
        }
      }
      int editWidth = Math.Max(Math.Min(fieldEdit.ClientSize.Width - left, maxEditWidth), 0);
      if (stretchEdit)
      {
        edit.SetBounds(left, 0, editWidth, Math.Max(fieldEdit.ClientSize.Height - fieldEdit.BottomMargin, 0));
      }
      else
      {
        edit.SetBounds(left, 0, editWidth, edit.Height);
        fieldEdit.Height = edit.Height + fieldEdit.BottomMargin + (fieldEdit.Height - fieldEdit.ClientSize.Height);
      }
    }

    private static bool IsCaptionVisible(FieldEditBase fieldEdit)
    {
      return fieldEdit.CaptionControl != null && fieldEdit.CaptionWidth > 0;
    }
  }
}
