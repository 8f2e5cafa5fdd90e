using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Zenrilin;
using Zenrilin.Windows.Forms;
using System.Windows.Forms;
using Centaur.Client.ValidationInfo;
using Tortadex.Application;

namespace Tortadex.CentaurClient
{
  /// <summary>
  /// Poskytovatel validace vyplňovaných polí, který implementuje rozhraní IValidationInfoProvider.
  /// Spojuje klientské chyby s chybami navázaného datového zdroje a zobrazuje je u navázaných ovládacích prvků.
  /// Chyby bez navázaného ovládacího prvku dokáže zobrazit u zvláštního prvku.
  /// </summary>
	public class FieldsValidationProvider : Component, IValidationInfoProvider
	{
    /// <summary>
    /// Adding to the designer container lets it dispose this component together with its owner.
    /// </summary>
    public FieldsValidationProvider(IContainer container)
    {
      container.Add(this);

      InitializeComponent();
    }

    public FieldsValidationProvider()
    {
      InitializeComponent();
    }

    private ErrorProvider _ErrorProvider = new ErrorProvider();
    public ErrorProvider ErrorProvider
    {
      get { return _ErrorProvider; 
      }
    }

    private ContainerControl _Form;

    public ContainerControl Form
    {
      get { return _Form; }
      set { _Form = value; }
    }

    /// <summary>
    /// Nesting depth of BeginUpdate/EndUpdate pairs. A refresh does nothing while this is above
    /// zero.
    /// </summary>
    private int _UpdateActive;


    /// <summary>
    /// Umožuje začít dávkovou aktualizaci potlačíme validaci, která by proběhla po naplňování dat
    /// </summary>
    public void BeginUpdate()
    {
      // Calls may nest, and each one needs a matching EndUpdate before validation refreshes again.
      _UpdateActive++;
    }

    /// <summary>
    /// Ukončuje dávkovou aktualizaci a provede refresh validace.
    /// </summary>
    public void EndUpdate()
    {
      // An unmatched EndUpdate is ignored, so the counter never goes below zero.
      if (_UpdateActive > 0)
      {
        _UpdateActive--;
        if (_UpdateActive == 0)
        {
          // Only the outermost EndUpdate refreshes. For example, Begin, Begin, End, End refreshes
          // once.
          ValidationInfoRefresh();
        }
      }
    }

	
    private ValidationInfoContainer _ClientErrors = new ValidationInfoContainer();

    /// <summary>
    /// Client errors merged with DataControl errors. It is rebuilt on each completed refresh and is
    /// what the IValidationInfoProvider members report.
    /// </summary>
    private ValidationInfoContainer _MixErrors = new ValidationInfoContainer();

    /// <summary>
    /// Smaže klientské chyby
    /// </summary>
    public void ClientErrorsClear()
    {
      _ClientErrors.Clear();
      ValidationInfoRefresh();
    }

    /// <summary>
    /// Přidá další chybu s daným textem, která bude evidovaná stejně jako server-side chyba.
    /// </summary>
    public void ClientErrorAdd(string aFieldName, string aMessage)
    {
      _ClientErrors.AddItem(aFieldName, ValidationStatus.Error, aMessage);
      ValidationInfoRefresh();
    }

    /// <summary>
    /// Přidá další chybu s daným textem, která bude evidovaná stejně jako server-side chyba.
    /// </summary>
    public void ClientErrorAdd(string aFieldName, ValidationStatus aStatus, string aMessage)
    {
      _ClientErrors.AddItem(aFieldName, aStatus, aMessage);
      ValidationInfoRefresh();
    }

    /// <summary>
    /// Smaže klientské chyby, které patří na dané pole
    /// </summary>
    public void ClientErrorsClearField(string aFieldName)
    {
      _ClientErrors.ClearField(aFieldName);
      ValidationInfoRefresh();
    }

    private IValidationInfoProvider _DataControl;

    public IValidationInfoProvider DataControl
    {
      get
      {
        return _DataControl;
      }
      set
      {
        // Assigning the same provider again returns early, so the handler is never subscribed
        // twice.
        if (_DataControl == value)
        {
          return;
        }
        if (_DataControl != null)
        {
          // Unsubscribe the old provider so its changes no longer refresh this component.
          _DataControl.ValidationInfoChanged -= new ValidationInfoChangedHandler(_DataControl_ValidationInfoChanged);
        }
        _DataControl = value;
        if (_DataControl != null)
        {
          _DataControl.ValidationInfoChanged += new ValidationInfoChangedHandler(_DataControl_ValidationInfoChanged);
        }
      }
    }

    private void _DataControl_ValidationInfoChanged()
    {
      ValidationInfoRefresh();
    }

    private void ValidationInfoRefresh()
    {
      // Icons are cleared before the checks below. While an update is active or Form is null,
      // every icon stays removed and the merged errors keep their previous content.
      _ErrorProvider.Clear();
      _ErrorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink; // novější verze Windows vykreslují ikonu v blikajícím stavu a blikání lze potlačit pouze pomocí tohoto stavu

      if (_UpdateActive == 0 && _Form != null)
      {
        BindingManagerBase bindingManager;
        // DataControl itself is the data source key, so only bindings made against that object are
        // considered.
        bindingManager = _Form.BindingContext[_DataControl];

        if (bindingManager != null)
        {
          _MixErrors.Clear();
          // Client errors go in first, then DataControl errors. Every lookup below reads this
          // merged set.
          _MixErrors.AddItems(_ClientErrors.ValidationGetAllItems());
          _MixErrors.AddItems(_DataControl.ValidationGetAllItems());
          
          List<string> objects = new List<string>();
          foreach (Binding binding in bindingManager.Bindings)
          {
            // A binding without a control does not mark its field as bound, so that field's error
            // goes to the unbound handling below.
            if (binding.Control != null)
            {
              string fieldName;
              fieldName = binding.BindingMemberInfo.BindingField;
              // The field counts as bound even when it has no error or icons are off, which keeps
              // it out of the unbound text.
              objects.Add(fieldName);
              if (_MixErrors.ValidationGetStatus(fieldName) != ValidationStatus.Ok &&
                _ValidationIconsEnabled)
              {
                SetErrorProviderMessage(binding.Control, _MixErrors.ValidationGetMessage(fieldName));
              }
            }

          }
          Dictionary<string, bool> mergedErrors;
          // Keys ignore case, so a bound "Name" also removes an error reported for "NAME".
          mergedErrors = new Dictionary<string, bool>(StringComparer.InvariantCultureIgnoreCase);
          foreach (string fieldName in _MixErrors.ValidationGetFieldsWithMessage())
          {
            if (!mergedErrors.ContainsKey(fieldName))
            {
              mergedErrors.Add(fieldName, true);
            }
          }
          foreach (string fieldName in objects)
          {
            if (mergedErrors.ContainsKey(fieldName))
            {
              mergedErrors.Remove(fieldName);
            }
          }

          string notBoundErrorsMessage;
          notBoundErrorsMessage = string.Empty;
          foreach (string fieldName in mergedErrors.Keys)
          {
            Control[] notBoundControls;
            // A handler may supply controls for an unbound field. Only when it supplies none does
            // the field go into the combined text.
            notBoundControls = DoGetControlForFieldError(fieldName);
            if (notBoundControls != null && notBoundControls.Length > 0)
            {
              foreach (Control control in notBoundControls)
              {
                if (_ValidationIconsEnabled)
                {
                  SetErrorProviderMessage(control, _MixErrors.ValidationGetMessage(fieldName));
                }
              }
            } 
            else
            {
              // Entries are separated by CRLF, and the first has no leading separator.
              if (!(notBoundErrorsMessage == string.Empty))
              {
                notBoundErrorsMessage += "\r\n";
              }
              ValidationStatus status;
              string statusText = string.Empty;
              status = _MixErrors.ValidationGetStatus(fieldName);
              switch (status)
              {
                // OK leaves the status text empty.
                case ValidationStatus.Ok :
                  break;
                case ValidationStatus.Warn :
                  statusText = (string)Lang_Warning;
                  break;
                case ValidationStatus.Error :
                  statusText = (string)Lang_Error;
                  break;
              }
              // Lang_FieldStatus receives field name, status text and message as {0}, {1} and {2}.
              notBoundErrorsMessage += string.Format((string)Lang_FieldStatus, fieldName, statusText, _MixErrors.ValidationGetMessage(fieldName));
            }
          }

          Control[] notBoundControls2;
          // An empty field name asks the handler where to show the combined unbound text.
          notBoundControls2 = DoGetControlForFieldError(string.Empty);
          // An empty array counts as no answer, so NotBoundErrorsControl is used instead.
          if (notBoundControls2 != null && notBoundControls2.Length == 0)
          {
            notBoundControls2 = null;
          }
          if ((notBoundControls2 == null) && (NotBoundErrorsControl != null))
          {
            notBoundControls2 = new Control[] {NotBoundErrorsControl};
          }
          if ((notBoundControls2 != null) && (notBoundControls2.Length > 0))
          {
            foreach (Control control in notBoundControls2)
            {
              // When every unbound error found its own control the text is empty, and no icon is
              // set here.
              if (notBoundErrorsMessage != string.Empty && _ValidationIconsEnabled)
              {
                SetErrorProviderMessage(control, notBoundErrorsMessage);
              }
            }
          }
          // Stored even with icons disabled, so callers can still show the text themselves.
          _NotBoundErrorsMessage = notBoundErrorsMessage;

          // Raised only when the refresh actually ran. It is skipped during an update, without
          // Form, or without a binding manager.
          DoValidationChanged();
        }
      }
    }

    private string _NotBoundErrorsMessage = string.Empty;

    /// <summary>
    /// Obsahuje poslední složené texty chyb určené pro zobrazení u jiných prvků než ovládacích prvků formuláře.
    /// </summary>
    public string NotBoundErrorsMessage
    {
      get { return _NotBoundErrorsMessage; }
    }

    /// <summary>
    /// Událost signalizující, že došlo ke změně některé chyby nebo validačního stavu.
    /// </summary>
    public event ValidationChangedHandler ValidationChanged;

    private void DoValidationChanged()
    {
      // The public event fires first, then the interface event, so chained providers refresh after
      // local listeners.
      if (ValidationChanged != null)
      {
        ValidationChanged(this);
      }
      if (_ValidationInfoChanged != null)
      {
        _ValidationInfoChanged();
      }
    }

		private void SetErrorProviderMessage(Control aControl, string aMessage)
		{
			// A form gets its icon at bottom left, and the negative padding pulls it 20 pixels
			// onto the form instead of beyond its edge.
			if (aControl is Form)
			{
				ErrorProvider.SetIconAlignment(aControl, ErrorIconAlignment.BottomLeft);
				ErrorProvider.SetIconPadding(aControl, -20);
			}
			else
			{
				ErrorProvider.SetIconAlignment(aControl, this.ErrorIconAlignment);
				ErrorProvider.SetIconPadding(aControl, 3);
			}
			ErrorProvider.SetError(aControl, aMessage);
		}

    private bool _ValidationIconsEnabled = true;

    /// <summary>
    /// Povolí nastavení ikon plynoucí ze zjištění chyb; implicitně je zapnuto.
    /// </summary>
    public bool ValidationIconsEnabled
    {
      get { return _ValidationIconsEnabled; }
      set
      {
        _ValidationIconsEnabled = value;
        // Each of these setters refreshes at once. During BeginUpdate that only clears the icons.
        ValidationInfoRefresh();
      }
    }

    private Control _NotBoundErrorsControl;

    /// <summary>
    /// Nastavuje prvek, který bude sloužit právě pro prvky validace, které nelze navázat na ovládací člemen.
    /// </summary>
    public Control NotBoundErrorsControl
    {
      get { return _NotBoundErrorsControl; }
      set
      {
        _NotBoundErrorsControl = value;
        ValidationInfoRefresh();
      }
    }

    private ErrorIconAlignment _ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;

    /// <summary>
    /// Označuje kam se mají zobrazovat ikony s informací o chybách.
    /// </summary>
    public ErrorIconAlignment ErrorIconAlignment
    {
      get { return _ErrorIconAlignment; }
      set
      {
        _ErrorIconAlignment = value;
        ValidationInfoRefresh();
      }
    }

    /// <summary>
    /// Událost pro získání ovládacího prvku (ovládacích prvků), které se použijí pro zobrazení určitého pole
    /// v případě, že se nemají zobrazit chyby pro ovládací prvky formuláře navázané na zdrojová data.
    /// </summary>
    public event GetControlForFieldErrorHandler GetControlForFieldError;

    /// <summary>
    /// Returns null when no handler is attached or the handler added no control.
    /// </summary>
    protected Control[] DoGetControlForFieldError(string aFieldName)
    {
      if (GetControlForFieldError != null)
      {
        ControlForFieldErrorArgs eventArgs;

        eventArgs = new ControlForFieldErrorArgs(aFieldName);
        GetControlForFieldError(eventArgs);
        return eventArgs.GetControls();
      }
      return null;
    }

    #region IValidationInfoProvider Members

    /// <summary>
    /// These members report the merged set from the last completed refresh, not the current state
    /// of DataControl.
    /// </summary>
    public Centaur.Client.ValidationInfo.ValidationInfoContainer.Item[] ValidationGetAllItems()
    {
      return _MixErrors.ValidationGetAllItems();
    }

    public string[] ValidationGetFieldsWithMessage()
    {
      return _MixErrors.ValidationGetFieldsWithMessage();
    }

    public string ValidationGetMessage()
    {
      return _MixErrors.ValidationGetMessage();
    }

    public string ValidationGetMessage(string aFieldName)
    {
      return _MixErrors.ValidationGetMessage(aFieldName);
    }

    public ValidationStatus ValidationGetStatus()
    {
      return _MixErrors.ValidationGetStatus();
    }

    public ValidationStatus ValidationGetStatus(string aFieldName)
    {
      return _MixErrors.ValidationGetStatus(aFieldName);
    }

    #endregion

    /// <summary>
    /// Odstraňuje všechny chyby, jak klientské, serverové tak i vstupní pole.
    /// </summary>
    public void ValidationClear()
    {
      // ClientErrorsClear refreshes first, which can rebuild the merged set from DataControl. The
      // lines after it empty that set and the icons anyway.
      ClientErrorsClear();
      _MixErrors.Clear();
      _ErrorProvider.Clear();
      _NotBoundErrorsMessage = string.Empty;
      DoValidationChanged();
    }

    /// <summary>
    /// Backing event for the explicit interface event, raised from DoValidationChanged.
    /// </summary>
    private event ValidationInfoChangedHandler _ValidationInfoChanged;

    event ValidationInfoChangedHandler IValidationInfoProvider.ValidationInfoChanged
    {
      add { _ValidationInfoChanged += value; }
      remove { _ValidationInfoChanged -= value; }
    }

    #region Component Designer generated code
    private System.ComponentModel.IContainer components;
    private LocalizableStringsControl localizable;
    private LocalizableString Lang_Error;
    private LocalizableString Lang_Warning;
    private LocalizableString Lang_FieldStatus;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.localizable = new LocalizableStringsControl();
      this.Lang_Error = new LocalizableString();
      this.Lang_Warning = new LocalizableString();
      this.Lang_FieldStatus = new LocalizableString();
      //
      // localizable
      //
      this.localizable.Strings.Add(this.Lang_Error);
      this.localizable.Strings.Add(this.Lang_Warning);
      this.localizable.Strings.Add(this.Lang_FieldStatus);
      
      this.Lang_Error.Text = "Chyba";
      this.Lang_Warning.Text = "Varování";
      this.Lang_FieldStatus.Text = ">> Pole: {0}, Stav: {1}\\r\\n{2}";
    }
    #endregion
	}

  public class ControlForFieldErrorArgs
  {
    private string _FieldName;

    public ControlForFieldErrorArgs(string aFieldName)
    {
      _FieldName = aFieldName;
    }
    
    public string FieldName
    {
      get { return _FieldName;
      }
    }
    
    private List<Control> _Controls = new List<Control>();
    
    public void AddControl(Control aControl)
    {
      _Controls.Add(aControl);
    }
    
    /// <summary>
    /// Returns null rather than an empty array when no control was added.
    /// </summary>
    internal Control[] GetControls()
    {
      if (_Controls.Count > 0)
      {
        return _Controls.ToArray();
      }
      return null;
    }
  }
}
