/*
 * Reflection helpers that test for and unwrap Nullable<T>, turn a named method into a delegate of
 * a given type, and print type names with their generic arguments in C#-like angle brackets.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using NotNull = JetBrains.Annotations.NotNullAttribute;
using CanBeNull = JetBrains.Annotations.CanBeNullAttribute;

namespace Zenrilin.Utils {
  public static class TypeExtensions {
    public static bool IsNullableType(this Type aType) {
      if (aType == null) {
        throw new ArgumentNullException(nameof(aType), "Current type cannot be null !");
      }

      // True only for a constructed Nullable<T>: int? gives true, while int and List<int> give
      // false.
      return aType.IsGenericType
          && (aType.GetGenericTypeDefinition() == typeof(Nullable<>));
    }

    /// <summary>
    /// Returns the T of Nullable&lt;T&gt;, e.g. int for int?. Other types throw ArgumentException,
    /// and null throws ArgumentNullException through IsNullableType.
    /// </summary>
    public static Type GetNullableType(this Type type) {
      if (!type.IsNullableType()) {
        throw new ArgumentException("Current type must be Nullable<> type !", nameof(type));
      }

      return type.GetGenericArguments()[0];
    }

    [CanBeNull]
    public static Delegate GetMethodAsDelegate([NotNull] this Type aType,
                                               [NotNull] string aName,
                                               [NotNull] Type aDelegateType,
                                               BindingFlags aBindingAttr,
                                               object aTarget = null) {
      if (aType == null) {
        throw new ArgumentNullException(nameof(aType), "Current type cannot be null !");
      }

      if (aName == null) {
        throw new ArgumentNullException(nameof(aName), "Name of desired method cannot be null !");
      }

      if (aDelegateType == null) {
        throw new ArgumentNullException(nameof(aDelegateType), "Delegate type cannot be null !");
      }

      if (!aDelegateType.IsSubclassOf(typeof(Delegate))) {
        throw new ArgumentException("DelegateType needs to be derived from System.Delegate !", nameof(aDelegateType));
      }

      // When Has reports Static, any target is dropped; if Instance is also set, the check below
      // then throws for the missing target.
      if (aBindingAttr.Has(BindingFlags.Static)) {
        aTarget = null;
      }

      if (aBindingAttr.Has(BindingFlags.Instance)) {
        if (aTarget == null) {
          throw new ArgumentNullException(nameof(aTarget), "BindingFlags.Instance needs parameter aTarget !");
        }

        Type targetObjectType = aTarget.GetType();
        // The target may be an instance of aType or of any type derived from it.
        if (!aType.IsAssignableFrom(targetObjectType)) {
          throw new ArgumentException("Target object must be an instance of type specified by aType parameter !",
                                      nameof(aTarget));
        }
      }

      // The delegate's Invoke signature supplies the parameter types.
      MethodInfo invokeMethod = aDelegateType.GetMethod("Invoke", BindingFlags.Instance | BindingFlags.Public);
      if (invokeMethod == null) {
        throw new NullReferenceException("Error during resolving function parameters !");
      }

      Type[] desiredParameterTypes = invokeMethod.GetParameters()
                                                 .Select(aParameter => aParameter.ParameterType)
                                                 .ToArray();
      // Only a method with exactly those parameter types matches, and its return type is not part
      // of the lookup. No match returns null rather than throwing.
      MethodInfo methodInfo = aType.GetMethod(aName, aBindingAttr, null, desiredParameterTypes, null);
      if (methodInfo == null) {
        return null;
      }

      // A target gives a delegate bound to that instance; without one, the delegate is created
      // over the method alone.
      if (aTarget != null) {
        return Delegate.CreateDelegate(aDelegateType, aTarget, methodInfo);
      } else {
        return Delegate.CreateDelegate(aDelegateType, methodInfo);
      }
    }
    /// <summary>
    /// The flag changes only non-generic names. Generic types and all their arguments use short
    /// names, e.g. Dictionary&lt;string, List&lt;int&gt;&gt; gives "Dictionary&lt;String,
    /// List&lt;Int32&gt;&gt;".
    /// </summary>
    public static string AsString(this Type type, bool fullyQualifiedNames = false) {
      if (!type.IsGenericType) {
        return fullyQualifiedNames ? type.FullName : type.Name;
      }
      Type genericTypeDefinition = type.GetGenericTypeDefinition();
      Type[] genericArguments = type.GetGenericArguments();
      StringBuilder sb = new StringBuilder();
      // Name carries an arity suffix after a backtick, such as List`1, and the split cuts it off.
      sb.Append(genericTypeDefinition.Name.Split('`')[0]);
      sb.Append('<');
      bool firstParam = true;
      foreach (Type param in genericArguments) { 
        if (!firstParam) {
          sb.Append(", ");
        }
        firstParam = false;
        sb.Append(param.AsString(fullyQualifiedNames: false)); 
      }
      sb.Append('>');
      return sb.ToString();
    }
  }
}
