using System;
using System.IO;
using System.Reflection;
using Encoding = System.Text.Encoding;
namespace Hephaestus
{
    /// <summary>
    /// The reader of the hidden numbers of DeviceLayout.3 and DeviceLayout.6, in the shape of its
    /// twin Charon.ComponentInfo of 002. Its table comes from MenuItemProvider.ClearLine, which
    /// decodes nothing, so every PublishConfig call throws.
    /// </summary>
    internal class GroupList
    {
        #region constructors        
        public GroupList()
        {
        }

        #endregion

        #region static constructors		
        static GroupList()
        {
            if (sessionInitialized == null)
            {
                String str = "SGVwaGFlc3R1cyU=";
                byte[] bstr = Convert.FromBase64String(str);
                str = Encoding.UTF8.GetString(bstr, 0, bstr.Length);
                Stream s = Assembly.GetExecutingAssembly().GetManifestResourceStream(str);
                sessionInitialized = MenuItemProvider.ClearLine(97L, s);
            }
        }
        #endregion

        #region methods		
        /// <summary>
        /// The argument is a byte offset into the table, not an item index; the four bytes there
        /// are read in machine byte order.
        /// </summary>
        internal static int PublishConfig(int sessionInitialized)
        {
            return BitConverter.ToInt32(GroupList.sessionInitialized, sessionInitialized);
        }
        #endregion

        #region fields

        internal readonly static byte[] sessionInitialized;

        #endregion
    }
}
