using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Text;
using Centaur.Data;

namespace Centaur.Client.Qx
{
  /// <summary>
  /// Builds at run time a plain class for the rows of a Qx query: a public parameterless
  /// constructor and one public read/write property per query field, typed by the field's data
  /// type (value types nullable, so a NULL column fits). DataUtils.DataReaderToObjects can fill it.
  /// </summary>
  public static class QxTypesEmitor
  {
    private static readonly object _Lock = new object();
    private static ModuleBuilder _ModuleBuilder;
    private static readonly HashSet<string> _TypeNames = new HashSet<string>(StringComparer.Ordinal);

    /// <summary>
    /// All emitted types live in one dynamic assembly, created on first use.
    /// </summary>
    private static ModuleBuilder GetModuleBuilder()
    {
      if (_ModuleBuilder == null)
      {
        AssemblyName assemblyName = new AssemblyName("Centaur.Client.Qx.EmitedTypes");
        AssemblyBuilder assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(assemblyName, AssemblyBuilderAccess.Run);
        _ModuleBuilder = assemblyBuilder.DefineDynamicModule(assemblyName.Name);
      }
      return _ModuleBuilder;
    }

    /// <summary>
    /// Type name from the query identifier, e.g. "ew_system:EwSysItemSelect" gives
    /// "Centaur.Client.Qx.EmitedTypes.ew_system_EwSysItemSelect"; a repeated name gets a number.
    /// </summary>
    private static string CreateTypeName(string aQxFullIdentifier)
    {
      StringBuilder sb = new StringBuilder();
      foreach (char c in aQxFullIdentifier ?? string.Empty)
      {
        sb.Append(char.IsLetterOrDigit(c) ? c : '_');
      }
      string baseName = "Centaur.Client.Qx.EmitedTypes." + (sb.Length > 0 ? sb.ToString() : "QxQuery");
      string name = baseName;
      int counter = 1;
      while (_TypeNames.Contains(name))
      {
        counter++;
        name = baseName + "_" + counter;
      }
      _TypeNames.Add(name);
      return name;
    }

    public static Type EmitQxQueryType(string aQxFullIdentifier, IQxQueryInfoField[] aFields)
    {
      lock (_Lock)
      {
        TypeBuilder typeBuilder = GetModuleBuilder().DefineType(CreateTypeName(aQxFullIdentifier),
          TypeAttributes.Public | TypeAttributes.Class | TypeAttributes.Sealed | TypeAttributes.AutoLayout | TypeAttributes.BeforeFieldInit,
          typeof(object));
        typeBuilder.DefineDefaultConstructor(MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName | MethodAttributes.HideBySig);

        foreach (IQxQueryInfoField field in aFields)
        {
          EmitProperty(typeBuilder, field.Name, DataTypeUtils.DataTypeToSystemDataTypeNullable(field.DataType));
        }

        return typeBuilder.CreateType();
      }
    }

    /// <summary>
    /// Auto-property: a private backing field with a plain getter and setter.
    /// </summary>
    private static void EmitProperty(TypeBuilder aTypeBuilder, string aName, Type aType)
    {
      FieldBuilder fieldBuilder = aTypeBuilder.DefineField("_" + aName, aType, FieldAttributes.Private);
      PropertyBuilder propertyBuilder = aTypeBuilder.DefineProperty(aName, PropertyAttributes.None, aType, Type.EmptyTypes);
      const MethodAttributes accessorAttributes = MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig;

      MethodBuilder getter = aTypeBuilder.DefineMethod("get_" + aName, accessorAttributes, aType, Type.EmptyTypes);
      ILGenerator getIl = getter.GetILGenerator();
      getIl.Emit(OpCodes.Ldarg_0);
      getIl.Emit(OpCodes.Ldfld, fieldBuilder);
      getIl.Emit(OpCodes.Ret);

      MethodBuilder setter = aTypeBuilder.DefineMethod("set_" + aName, accessorAttributes, null, new[] { aType });
      ILGenerator setIl = setter.GetILGenerator();
      setIl.Emit(OpCodes.Ldarg_0);
      setIl.Emit(OpCodes.Ldarg_1);
      setIl.Emit(OpCodes.Stfld, fieldBuilder);
      setIl.Emit(OpCodes.Ret);

      propertyBuilder.SetGetMethod(getter);
      propertyBuilder.SetSetMethod(setter);
    }
  }
}
