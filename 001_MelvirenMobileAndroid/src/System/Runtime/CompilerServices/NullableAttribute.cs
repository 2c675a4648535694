/*
 * Defines an internal attribute, at most one per target, that holds nullability flags as a byte
 * array for classes, events, fields, parameters, generic parameters, properties and return values.
 */
using System;

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(
        AttributeTargets.Class |
        AttributeTargets.Event |
        AttributeTargets.Field |
        AttributeTargets.GenericParameter |
        AttributeTargets.Parameter |
        AttributeTargets.Property |
        AttributeTargets.ReturnValue,
        AllowMultiple = false,
        Inherited = false)]
    internal sealed partial class NullableAttribute : Attribute
    {
        public readonly byte[] NullableFlags;
        public NullableAttribute(byte nullableFlags)
        {
            // A single flag is wrapped in a one-element array, so both constructors expose flags
            // the same way.
            NullableFlags = new byte[] { nullableFlags };
        }

        public NullableAttribute(byte[] nullableFlags)
        {
            // The array reference is stored directly, without copying.
            NullableFlags = nullableFlags;
        }
    }
}
