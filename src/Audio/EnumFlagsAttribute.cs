using System;

namespace Audio
{
    /// <summary>
    /// Marks an enum field to be edited as a set of flags in the inspector.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumFlagsAttribute : Attribute
    {
    }
}
