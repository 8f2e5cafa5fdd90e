/*
 * Adds field validation display to the simple detail editor through one FieldsValidationProvider
 * that the form owns for its lifetime. On Load, outside design mode, the provider is bound to the
 * form and, when one is found, to the data record. Two handlers forward the provider's events to
 * the form's own events of the same meaning.
 */
using System;

using Tortadex.Application;

using Zenrilin;
using Centaur.Client.ValidationInfo;

namespace Tortadex.CentaurClient
{
  public class DetailEditorFormValidation : DetailEditorFormSimple
  {
    private readonly FieldsValidationProvider _ValidationProvider = new FieldsValidationProvider();

    public DetailEditorFormValidation()
    {
      // Subscribed after the base constructor attached FormLoad, so the base load logic runs
      // first.
      Load += DetailEditorFormValidationLoad;
    }

    [System.ComponentModel.Browsable(false)]
    public FieldsValidationProvider ValidationProvider
    {
      get { return _ValidationProvider; }
    }

    private void DetailEditorFormValidationLoad(Object sender, EventArgs e)
    {
      // In design mode nothing is bound. Otherwise the form itself becomes the fallback for errors
      // not tied to a bound control, unless a control was already set through
      // NotBoundErrorsControl.
      if (TortadexApplication.DesignMode)
        return;

      // Bind information provider to a form
      if (_ValidationProvider.NotBoundErrorsControl == null)
        _ValidationProvider.NotBoundErrorsControl = this;
      _ValidationProvider.Form = this;

      // Hlada field s datovym radkem
      if (DataRecordExists)
      {
        _ValidationProvider.DataControl = DataRecord;
      }

      _ValidationProvider.GetControlForFieldError += ValidationProviderGetControlForFieldError;
      _ValidationProvider.ValidationChanged += ValidationProviderValidationChanged;
    }

    private void ValidationProviderValidationChanged(FieldsValidationProvider aFieldsValidationProvider)
    {
      if (ValidationChanged != null)
        ValidationChanged(aFieldsValidationProvider);
    }

    private void ValidationProviderGetControlForFieldError(ControlForFieldErrorArgs e)
    {
      if (GetControlForFieldError != null)
        GetControlForFieldError(e);
    }


    /// <summary>
    /// Upozorneni na datove chyby v datove tride ?
    /// </summary>
    [System.ComponentModel.Category("Centaur"),
    System.ComponentModel.DefaultValue(true)]
    public Boolean ValidationIconsEnabled
    {
      get { return _ValidationProvider.ValidationIconsEnabled; }
      set { _ValidationProvider.ValidationIconsEnabled = value; }
    }

    [System.ComponentModel.Category("Centaur")]
    public System.Windows.Forms.Control NotBoundErrorsControl
    {
      get
      {
        // The form itself counts as "not set": the getter returns null for it, and the setter maps
        // null back to the form. Assigning the form directly therefore reads back as null.
        if (_ValidationProvider.NotBoundErrorsControl == this)
          return null;

        return _ValidationProvider.NotBoundErrorsControl;
      }
      set
      {
        if (value == null)
        {
          _ValidationProvider.NotBoundErrorsControl = this;
        }
        else
        {
          _ValidationProvider.NotBoundErrorsControl = value;
        }
      }
    }

    [System.ComponentModel.Category("Centaur")]
    public event GetControlForFieldErrorHandler GetControlForFieldError;

    [System.ComponentModel.Category("Centaur")]
    public event ValidationChangedHandler ValidationChanged;
  }
}
