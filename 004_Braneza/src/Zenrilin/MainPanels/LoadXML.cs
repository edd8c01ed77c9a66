namespace Braneza
{
    /// <summary>
    /// A reader of hidden strings, the twin of StreamEditor, used by MainPage.UnitCharacteristics for the texts of
    /// the analysis profile check and of the hint path. Its table is loaded by
    /// StreamContext.ClearLine, which decodes nothing, so there is no table and every read throws.
    /// </summary>
    internal class LoadXML
    {
        internal static readonly byte[] stringData;

        static LoadXML()
        {
            if (stringData == null)
            {
                string resourceName = "TmVjdGFyJA==";
                byte[] key = System.Convert.FromBase64String(resourceName);
                resourceName = System.Text.Encoding.UTF8.GetString(key, 0, key.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(resourceName);
                stringData = StreamContext.ClearLine(97L, stream);
            }
        }

        /// <summary>
        /// The text at a byte offset of the table, read as StreamEditor.SelectIcon reads its own.
        /// </summary>
        internal static string SetIndex(int resourceId)
        {
            int length = 0;
            if ((stringData[resourceId] & 0x80) == 0)
            {
                length = stringData[resourceId];
                resourceId += 1;
            }
            else if ((stringData[resourceId] & 0x40) == 0)
            {
                length = (stringData[resourceId] & ~0x80) << 8;
                length |= stringData[resourceId + 1];
                resourceId += 2;
            }
            else
            {
                length = (stringData[resourceId] & ~0xC0) << 24;
                length |= stringData[resourceId + 1] << 16;
                length |= stringData[resourceId + 2] << 8;
                length |= stringData[resourceId + 3];
                resourceId += 4;
            }
            if (length < 1) return string.Empty;
            return string.Intern(System.Text.Encoding.Unicode.GetString(stringData, resourceId, length));
        }

        /// <summary>
        /// The hidden text at the offset followed by the two parts, as a message.
        /// </summary>
        internal static string NullityValidation(int resourceId, string first, string second)
        {
            return string.Concat(SetIndex(resourceId), first, second);
        }
    }
}
