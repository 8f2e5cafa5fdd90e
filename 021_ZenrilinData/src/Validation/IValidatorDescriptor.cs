/*
 * Creates a Validator for a target type within an owner type.
 */
using System;

namespace Zenrilin.Data.Validation
{
  interface IValidatorDescriptor
  {
    Validator CreateValidator(Type targetType, Type ownerType, MemberValueAccessBuilder memberValueAccessBuilder);
  }
}
