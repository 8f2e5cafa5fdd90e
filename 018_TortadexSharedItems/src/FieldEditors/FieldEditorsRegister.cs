/*
 * Keeps a case-insensitive table from editor identifiers to editor classes and creates editors
 * from it. The static constructor fills the table before first use. Register also files each class
 * under its full type name, so Create accepts either the identifier or that name. Create builds an
 * instance through the class's parameterless constructor and throws TortadexException when the
 * identifier is unknown or the class is not a FieldEditBase.
 */
using System;
using System.Collections.Generic;
using System.Windows;

using Tortadex.Application;
using Tortadex.SharedItems.Controls;

namespace Tortadex.SharedItems.FieldEditors
{
  /// <summary>
  /// Регистратор классов редакторов полей, которые мы используем.
  /// </summary>
  public static class FieldEditorsRegister
  {
    #region Life Cycle

    /// <summary>
    /// Several identifiers share one class; for example, "System.Int", "System.Int32" and
    /// "Basic.Int" all create FieldEditBasicInt, which is also filed under its full name.
    /// </summary>
    static FieldEditorsRegister()
    {
      Register("System.Boolean", typeof(FieldEditBasicCheckBox));
      Register("System.Decimal", typeof(FieldEditBasicDecimal));
      Register("System.Int", typeof(FieldEditBasicInt));
      Register("System.Int32", typeof(FieldEditBasicInt));
      Register("System.String", typeof(FieldEditBasicText));

      Register("Basic.Int", typeof(FieldEditBasicInt));
      Register("Basic.Decimal", typeof(FieldEditBasicDecimal));
      Register("Basic.ReadOnlyText", typeof(FieldEditBasicReadOnlyText));
      Register("Basic.Text", typeof(FieldEditBasicText));
      Register("Basic.TextBlock", typeof(FieldEditBasicTextBlock));
      Register("Basic.Memo", typeof(FieldEditBasicTextBlock));
      Register("Basic.CheckBox", typeof(FieldEditBasicCheckBox));
      Register("Basic.ComboSelect", typeof(FieldEditBasicComboSelect));
      Register("Basic.BoolSet", typeof(FieldEditBasicBoolSet));
      Register("Basic.Duration", typeof(FieldEditBasicDuration));
      Register("Basic.Date", typeof(FieldEditBasicDate));
      Register("Basic.Time", typeof(FieldEditBasicTime));
      Register("Basic.Email", typeof(FieldEditBasicText));
      Register("Basic.WebColor", typeof(FieldEditBasicWebColor));
      Register("Basic.Currency", typeof(FieldEditBasicCurrency));
      Register("Basic.StaticEnumCombo", typeof(FieldEditBasicStaticEnumCombo));
      Register("Basic.SystemUserCombo", typeof(FieldEditBasicSystemUserCombo));
    }

    #endregion

    #region Data

    /// <summary>
    /// Static field initializers run before the static constructor body, so this table exists when
    /// the Register calls above execute.
    /// </summary>
    private static readonly Dictionary<string, Type> _FieldEditorTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

    #endregion // Data

    #region Public

    /// <summary>
    /// Зарегистрировать класс редактора.
    /// </summary>
    /// <param name="aFieldEditIdentifier">Идентификатор редактора. Обычно совпадает с типом данных, которые редактирует данный класс.</param>
    /// <param name="aEditType">Класс (тип), являющийся производным от <see cref="FieldEditBase"/>.</param>
    public static void Register(string aFieldEditIdentifier, Type aEditType)
    {
      if (aEditType == null)
        throw new ArgumentNullException("aEditType");
      if (String.IsNullOrEmpty(aFieldEditIdentifier))
        throw new ArgumentNullException("aFieldEditIdentifier");

      // The indexer overwrites, so a later Register with the same identifier, in any letter case,
      // replaces the earlier class.
      _FieldEditorTypes[aFieldEditIdentifier] = aEditType;
      // Adds the full type name as a second key unless it equals the identifier; for example,
      // registering "Basic.Memo" for FieldEditBasicTextBlock also makes that class's full name
      // resolve to it.
      if (aEditType.FullName != null && aFieldEditIdentifier != aEditType.FullName)
        _FieldEditorTypes[aEditType.FullName] = aEditType;
    }

    /// <summary>
    /// Создать новый FieldEditBase по используемому в базе типу данных.
    /// Например, для создания редактора логических величин (boolean), используется идентификатор
    /// "System.Boolean".
    /// </summary>
    /// <param name="aFieldEditIdentifier">Идентификатор редактора, зарегистрированный методов <see cref="Register"/>.</param>
    /// <returns>Объект класса <see cref="FieldEditBase"/>.</returns>
    public static FieldEditBase Create(string aFieldEditIdentifier)
    {
      Type outEditorType;
      // A null identifier makes TryGetValue throw ArgumentNullException instead of
      // TortadexException.
      if (!_FieldEditorTypes.TryGetValue(aFieldEditIdentifier, out outEditorType))
        throw new TortadexException(String.Format("Can't find field editor of type '{0}'!", aFieldEditIdentifier));
      // CreateInstance needs a public parameterless constructor. Because Register accepts any
      // Type, the as-cast gives null for a class not derived from FieldEditBase.
      FieldEditBase outEdit = Activator.CreateInstance(outEditorType) as FieldEditBase;
      if (outEdit == null)
        throw new TortadexException(String.Format("Can't create field editor of type '{0}'!", aFieldEditIdentifier));
      return outEdit;
    }

    /// <summary>
    /// Matches with the same case-insensitive rule as Create, so a true result means Create will
    /// find a class for the identifier.
    /// </summary>
    public static bool Contais(string aFieldEditIdentifier)
    {
      return _FieldEditorTypes.ContainsKey(aFieldEditIdentifier);
    }

    #endregion // Public
  }

  /// <summary>
  /// Marks a property as a configuration parameter; it may appear once per property and is
  /// inherited by overriding properties.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
  public class FieldEditConfigParamAttribute : Attribute { }
}
