/*
 * Declares an internal attribute whose constructor accepts a string and ignores it.
 */
using System;

namespace Charon
{
    #region attributes

    internal class AssemblyInfoAttribute : Attribute
    {
        public AssemblyInfoAttribute(String str)
        {
        }
    }

    #endregion
}
