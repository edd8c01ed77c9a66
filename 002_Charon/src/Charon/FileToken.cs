using System;

namespace Charon
{
    #region attributes

    /// <summary>
    /// The answer length of a DCentCommands member, read by EnumExtensions.GetDescriptionValue.
    /// </summary>
    internal class FileToken : Attribute
    {
        public int Value;

        public FileToken(int value)
        {
            this.Value = value;
        }
    }

    #endregion
}
