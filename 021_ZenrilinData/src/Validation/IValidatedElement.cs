/*
 * Describes one validated type or member: its validator descriptors, whether they combine by And
 * or Or, null handling, and message templates and tags.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Zenrilin.Data.Validation
{
  interface IValidatedElement
  {
    IEnumerable<IValidatorDescriptor> GetValidatorDescriptors();
    CompositionType CompositionType { get; }
    string CompositionMessageTemplate { get; }
    string CompositionTag { get; }
    bool IgnoreNulls { get; }
    string IgnoreNullsMessageTemplate { get; }
    string IgnoreNullsTag { get; }
    MemberInfo MemberInfo { get; }
    Type TargetType { get; }
  }
}
