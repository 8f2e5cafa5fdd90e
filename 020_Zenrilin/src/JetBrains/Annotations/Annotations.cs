/*
 * Declares marker attributes in the JetBrains.Annotations namespace that code-analysis tools read
 * to learn more about methods, parameters, properties and types. Each class is sealed, derives
 * straight from Attribute, and has an AttributeUsage that fixes which targets may carry it. Most
 * hold no data. The few that do take their value through the constructor and expose it through a
 * property with a private setter, so the value is fixed when the attribute is applied.
 */
using System;
using System.Diagnostics.CodeAnalysis;

namespace JetBrains.Annotations
{
  /// <summary>
  /// AttributeUsage without AllowMultiple leaves it false, so putting this or any other such
  /// attribute twice on one target is a compile error.
  /// </summary>
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class InvokerParameterNameAttribute : Attribute {
    public InvokerParameterNameAttribute() { }
  }
  
  /// <summary>
  /// AttributeTargets.All lets it go on any element, including assemblies, modules and return
  /// values.
  /// </summary>
  [AttributeUsage(AttributeTargets.All)]
  public sealed class LocalizationRequiredAttribute : Attribute {
    /// <summary>
    /// Chains to the bool constructor, so a bare [LocalizationRequired] records Required as true.
    /// </summary>
    public LocalizationRequiredAttribute() : this(true) { }
    public LocalizationRequiredAttribute(bool required) {
      this.Required = required;
    }

    /// <summary>
    /// Because the setter is private, applying code can't use a named argument such as Required =
    /// false; the value has to come through the constructor.
    /// </summary>
    public bool Required { get; private set; }
  }
  
  /// <summary>
  /// Allowed on classes, structs and interfaces, the type-level targets.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Interface)]
  public sealed class CannotApplyEqualityOperatorAttribute : Attribute {
    public CannotApplyEqualityOperatorAttribute() { }
  }
  
  /// <summary>
  /// AllowMultiple lets several base-type requirements stack on one class. The attribute also
  /// applies itself with typeof(Attribute), marking it as meant for attribute classes.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
  [BaseTypeRequired(typeof(Attribute))]
  public sealed class BaseTypeRequiredAttribute : Attribute {
    /// <summary>
    /// The type is stored as given with no check; [NotNull] is only an annotation and enforces
    /// nothing at run time.
    /// </summary>
    public BaseTypeRequiredAttribute([NotNull] Type baseType) {
      this.BaseType = baseType;
    }

    [NotNull]
    public Type BaseType { get; private set; }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class InstantHandleAttribute : Attribute {
    public InstantHandleAttribute() { }
  }
  
  /// <summary>
  /// Restricted to methods, so the compiler rejects it on any other element.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class PureAttribute : Attribute {
    public PureAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class SourceTemplateAttribute : Attribute {
    public SourceTemplateAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcMasterAttribute : Attribute { 
    public AspMvcMasterAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcModelTypeAttribute : Attribute { 
    public AspMvcModelTypeAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcPartialViewAttribute : Attribute { 
    public AspMvcPartialViewAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)]
  public sealed class AspMvcSuppressViewErrorAttribute : Attribute { 
    public AspMvcSuppressViewErrorAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcDisplayTemplateAttribute : Attribute { 
    public AspMvcDisplayTemplateAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcEditorTemplateAttribute : Attribute { 
    public AspMvcEditorTemplateAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcTemplateAttribute : Attribute { 
    public AspMvcTemplateAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcViewAttribute : Attribute { 
    public AspMvcViewAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AspMvcViewComponentAttribute : Attribute { 
    public AspMvcViewComponentAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class AspMvcViewComponentViewAttribute : Attribute { 
    public AspMvcViewComponentViewAttribute() { }
  }
  
  /// <summary>
  /// Allowed on properties and parameters, the only attribute here with exactly that pair of
  /// targets.
  /// </summary>
  [AttributeUsage(AttributeTargets.Property | AttributeTargets.Parameter)]
  public sealed class AspMvcActionSelectorAttribute : Attribute { 
    public AspMvcActionSelectorAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Parameter)]
  public sealed class RazorSectionAttribute : Attribute { 
    public RazorSectionAttribute() { }
  }
  
  /// <summary>
  /// Usable on constructors, methods and properties. There is no parameterless constructor, so
  /// every use must name a CollectionAccessType value.
  /// </summary>
  [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method | AttributeTargets.Property)]
  public sealed class CollectionAccessAttribute : Attribute
  {
    public CollectionAccessAttribute(CollectionAccessType collectionAccessType) {
      this.CollectionAccessType = collectionAccessType;
    }

    public CollectionAccessType CollectionAccessType { get; private set; }
  }
  
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class AssertionMethodAttribute : Attribute {
    public AssertionMethodAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class AssertionConditionAttribute : Attribute
  {
    /// <summary>
    /// The condition type is required as a constructor argument and kept unchanged in
    /// ConditionType.
    /// </summary>
    public AssertionConditionAttribute(AssertionConditionType conditionType) {
      this.ConditionType = conditionType;
    }

    public AssertionConditionType ConditionType { get; private set; }
  }
  
  /// <summary>
  /// Obsolete without the error flag makes each use a compiler warning that shows the message, not
  /// an error.
  /// </summary>
  [AttributeUsage(AttributeTargets.Method)]
  [Obsolete("Use [ContractAnnotation('=> halt')] instead")]
  public sealed class TerminatesProgramAttribute : Attribute {
    public TerminatesProgramAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Method)]
  public sealed class LinqTunnelAttribute : Attribute {
    public LinqTunnelAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class NoEnumerationAttribute : Attribute {
    public NoEnumerationAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class RegexPatternAttribute : Attribute {
    public RegexPatternAttribute() { }
  }
  
  /// <summary>
  /// Limited to classes, while the paired XamlItemBindingOfItemsControl attribute below goes only
  /// on properties.
  /// </summary>
  [AttributeUsage(AttributeTargets.Class)]
  public sealed class XamlItemsControlAttribute : Attribute {
    public XamlItemsControlAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class XamlItemBindingOfItemsControlAttribute : Attribute {
    public XamlItemBindingOfItemsControlAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
  public sealed class AspDataFieldAttribute : Attribute {
    public AspDataFieldAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property)]
  public sealed class AspDataFieldsAttribute : Attribute {
    public AspDataFieldsAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Property)]
  public sealed class AspMethodPropertyAttribute : Attribute {
    public AspMethodPropertyAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class AspTypePropertyAttribute : Attribute {
    /// <summary>
    /// The bool is required, since no parameterless constructor exists, and is stored in
    /// CreateConstructorReferences.
    /// </summary>
    public AspTypePropertyAttribute(bool createConstructorReferences) {
      this.CreateConstructorReferences = createConstructorReferences;
    }

    public bool CreateConstructorReferences { get; private set; }
  }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class RazorHelperCommonAttribute : Attribute {
    public RazorHelperCommonAttribute() { }
  }
  
  [AttributeUsage(AttributeTargets.Property)]
  public sealed class RazorLayoutAttribute : Attribute {
    public RazorLayoutAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class RazorWriteLiteralMethodAttribute : Attribute {
    public RazorWriteLiteralMethodAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Method)]
  public sealed class RazorWriteMethodAttribute : Attribute {
    public RazorWriteMethodAttribute() { }
  }

  [AttributeUsage(AttributeTargets.Parameter)]
  public sealed class RazorWriteMethodParameterAttribute : Attribute {
    public RazorWriteMethodParameterAttribute() { }
  }
}
