/*
 * Describes a property or field by its name, its value type and whether it is indexed.
 */
namespace org.ElvoMex.Core.Utils.Reflections
{
    using System;

    public interface IPropertyOrField
    {
        string Name { get; }
        Type ValueType { get; }
        bool IsIndexed { get; }
    }
}
