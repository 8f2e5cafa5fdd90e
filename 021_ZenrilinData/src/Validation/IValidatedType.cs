/*
 * Extends a validated element with a type's validated properties, fields and methods, plus its
 * self-validation methods as MethodInfo.
 */
using System.Collections.Generic;
using System.Reflection;

namespace Zenrilin.Data.Validation
{
  interface IValidatedType : IValidatedElement
  {
    IEnumerable<IValidatedElement> GetValidatedProperties();
    IEnumerable<IValidatedElement> GetValidatedFields();
    IEnumerable<IValidatedElement> GetValidatedMethods();
    IEnumerable<MethodInfo> GetSelfValidationMethods();
  }
}
