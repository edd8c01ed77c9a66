using System;

namespace Braneza.Hephaestus.Data
{
    /// <summary>
    /// Marks a property that Serialization&lt;T&gt;.Write writes as a child element instead of an
    /// attribute.
    /// </summary>
    public class ElementAttribute : Attribute
    {
    }

    /// <summary>
    /// Together with <see cref="ElementAttribute"/>, keeps Serialization&lt;T&gt;.Write from writing
    /// the property at all.
    /// </summary>
    public class DisallowAttribute : Attribute
    {
    }
}
