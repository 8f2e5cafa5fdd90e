/*
 * Builds parameter editors from XML descriptions and indexes them by field name, so values can be
 * read and written by name or copied to and from NamedParams and XML elements. InitContainer
 * creates each editor through FieldEditorsRegister and hands the batch to the base container.
 * Every editor that passes CanAddFieldEdit and reaches OnFieldEditAdded is recorded in _Edits, and
 * Clear empties that map along with the base. Name lookups ignore case; a name with no editor
 * reads as null, and writes to it are dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Xml.Linq;

using Zenrilin;
using Zenrilin.Xml;

namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// Контейнер для параметров, с контролами.
  /// </summary>
  public class FieldEditorsContainerParams : FieldEditorsContainer
  {
    #region Data

    /// <summary>
    /// Keyed by FieldName ignoring case, so "Width" and "width" count as one parameter.
    /// </summary>
    private readonly Dictionary<string, FieldEditBase> _Edits = new Dictionary<string, FieldEditBase>(StringComparer.OrdinalIgnoreCase);

    #endregion // Data

    #region Protected

    protected override bool CanAddFieldEdit(FieldEditBase aFieldEdit)
    {
      // Refuses editors without a name, or whose name is already in _Edits; for example, a second
      // editor named "Width" after "width" returns false.
      return !String.IsNullOrEmpty(aFieldEdit.FieldName) && !_Edits.ContainsKey(aFieldEdit.FieldName);
    }

    protected override void OnFieldEditAdded(FieldEditBase aFieldEdit)
    {
      // Dictionary.Add throws ArgumentException on a name already present; CanAddFieldEdit rejects
      // such names.
      _Edits.Add(aFieldEdit.FieldName, aFieldEdit);
      base.OnFieldEditAdded(aFieldEdit);
    }

    #endregion // Protected

    #region Public

    public void InitContainer(XElement aEditorsMainElement)
    {
      // Uses "Editor" as the child element name.
      InitContainer(aEditorsMainElement, "Editor");
    }

    public void InitContainer(XElement aEditorsMainElement, string aEditorElementName)
    {
      IEnumerable<XElement> editorElements = null;
      // Takes only direct children with the given name; a null root leaves null, which the next
      // overload treats as no editors.
      if (aEditorsMainElement != null)
        editorElements = from xel in aEditorsMainElement.Elements(aEditorElementName) select xel;
      InitContainer(editorElements);
    }

    public void InitContainer(IEnumerable<XElement> aEditorElements)
    {
      if (aEditorElements != null)
      {
        List<FieldEditBase> newFieldEdits = new List<FieldEditBase>();
        // Elements are walked last to first, so newFieldEdits holds the editors in reverse
        // document order when it is passed on.
        foreach (var editEl in aEditorElements.Reverse())
        {
          // The Type attribute selects the editor class; an unregistered type makes Create throw,
          // which ends the loop before any editor of this batch is added.
          FieldEditBase newFieldEdit = FieldEditorsRegister.Create(editEl.GetAttribute("Type", false));

          // Установить имя поля.
          string editName = editEl.GetAttribute("Name", false);
          if (!String.IsNullOrEmpty(editName))
            newFieldEdit.FieldName = editName;

          // Установить название поля.
          string editCaption = editEl.GetAttribute("Caption", false);
          if (!String.IsNullOrEmpty(editCaption))
            newFieldEdit.Caption = editCaption;
          
          newFieldEdit.Configure(editEl);
          newFieldEdits.Add(newFieldEdit);
        }

        AddFieldEdits(newFieldEdits.ToArray(), true);
      }

      // Runs even when aEditorElements is null; the container stays visible only if _Edits holds
      // at least one editor, including editors added earlier.
      this.RecalculateHeight();
      this.Visible = _Edits.Count > 0; 
    }

    public void SaveToNamedParams(NamedParams aParams)
    {
      foreach (FieldEditBase edit in this.EditsEnum)
      {
        var val = edit.EditValueAsString;
        // A null editor value removes the key from aParams rather than storing null.
        if (val == null)
          aParams.Remove(edit.FieldName);
        else
          aParams[edit.FieldName] = Convert.ToString(val);
      }
    }

    public void LoadFromNamedParams(NamedParams aParams)
    {
      foreach (FieldEditBase edit in this.EditsEnum)
      {
        var val = aParams[edit.FieldName];
        // A null entry clears the editor's string value; any other entry is converted with
        // Convert.ToString.
        edit.EditValueAsString = val == null ? null : Convert.ToString(val);
      }
    }

    public void SaveToElement(XElement aElement)
    {
      // RemoveNodes drops the old child nodes but keeps attributes, so no earlier child content is
      // left beside what NamedParamsSaveStrings writes.
      aElement.RemoveNodes();
      NamedParams param = new NamedParams();
      SaveToNamedParams(param);
      aElement.NamedParamsSaveStrings(param);
    }

    public void LoadFromElement(XElement aElement)
    {
      NamedParams param = aElement.NamedParamsLoadStrings(true);
      // A null result leaves every editor's value unchanged.
      if (param != null)
        LoadFromNamedParams(param);
    }

    /// <summary>
    /// Works on EditValue objects, not strings; unknown names read as null, and writes to them are
    /// ignored.
    /// </summary>
    public object this[string aParamName]
    {
      get
      {
        return GetParamValue(aParamName);
      }
      set
      {
        SetParamValue(aParamName, value);
      }
    }

    public string GetParamValueAsString(string aParamName)
    {
      FieldEditBase outEdit;
      if (_Edits.TryGetValue(aParamName, out outEdit))
        return outEdit.EditValueAsString;
      return null;
    }

    public void SetParamValueAsString(string aParamName, string aValue)
    {
      FieldEditBase outEdit;
      if (_Edits.TryGetValue(aParamName, out outEdit))
        outEdit.EditValueAsString = aValue;
    }

    public object GetParamValue(string aParamName)
    {
      FieldEditBase outEdit;
      if (_Edits.TryGetValue(aParamName, out outEdit))
        return outEdit.EditValue;
      return null;
    }

    public void SetParamValue(string aParamName, object aValue)
    {
      FieldEditBase outEdit;
      if (_Edits.TryGetValue(aParamName, out outEdit))
        outEdit.EditValue = aValue;
    }

    public bool ContainsParam(string aParamName)
    {
      return _Edits.ContainsKey(aParamName);
    }

    /// <summary>
    /// Emptying _Edits as well lets the same names be added again after the base container is
    /// cleared.
    /// </summary>
    public override void Clear()
    {
      _Edits.Clear();
      base.Clear();
    }


    #endregion // Public
  }
}
