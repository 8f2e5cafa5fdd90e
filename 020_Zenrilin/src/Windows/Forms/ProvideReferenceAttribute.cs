/*
 * Memberless marker attribute that may be placed only on property declarations.
 */
using System;

namespace Zenrilin.Windows.Forms;

[AttributeUsage(AttributeTargets.Property)]
public class ProvideReferenceAttribute : Attribute
{
}
