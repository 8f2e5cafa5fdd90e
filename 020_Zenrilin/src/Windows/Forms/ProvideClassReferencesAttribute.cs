/*
 * Memberless marker attribute that may be placed only on class declarations.
 */
using System;

namespace Zenrilin.Windows.Forms;

[AttributeUsage(AttributeTargets.Class)]
public class ProvideClassReferencesAttribute : Attribute
{
}
