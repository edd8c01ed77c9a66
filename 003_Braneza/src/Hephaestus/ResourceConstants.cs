/*
 * Loads one byte table in the static constructor from a manifest resource, passed through
 * MenuItemProvider.ClearLine. Callers such as WhaleScaler then read typed values at byte offsets.
 * CopyArray reads a length prefix at an offset and copies that many following bytes into an array.
 */
namespace Hephaestus
{
    using System;
    
    
    internal class ResourceConstants
    {
        
        internal static readonly byte[] data;
        
        internal readonly int reserved;
        
        static ResourceConstants()
        {
            // The static constructor runs once, before the first member access, and is the only
            // place the readonly table is assigned.
            if ((data == null))
            {
                string decoder_ = "SGVwaGFlc3R1cyU=";
                byte[] buffer_ = System.Convert.FromBase64String(decoder_);
                decoder_ = System.Text.Encoding.UTF8.GetString(buffer_, 0, buffer_.Length);
                // The resource name is stored as Base64 and converted to UTF-8 text before the
                // lookup.
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(decoder_);
                data = MenuItemProvider.ClearLine(97L, stream);
            }
        }
        
        public ResourceConstants()
        {
        }

        internal static int ReadInt32(int offset)
        {
            // The offset counts bytes, and BitConverter reads in the machine's byte order. An
            // offset closer than four bytes to the end throws.
            return System.BitConverter.ToInt32(ResourceConstants.data, offset);
        }

        internal static long ReadInt64(int offset)
        {
            return System.BitConverter.ToInt64(ResourceConstants.data, offset);
        }

        internal static float ReadSingle(int offset)
        {
            return System.BitConverter.ToSingle(ResourceConstants.data, offset);
        }

        internal static double ReadDouble(int offset)
        {
            return System.BitConverter.ToDouble(ResourceConstants.data, offset);
        }

        internal static void CopyArray(System.Array destination, int offset)
        {
            int arraylength = 0;
            // Top bit clear means a one-byte length of 0 to 127. Top bits 10 give a two-byte
            // length with bit 7 cleared, so 0x81 0x20 gives 288. Top bits 11 give a four-byte
            // length with bits 6 and 7 cleared.
            if (((ResourceConstants.data[offset] & 128) 
                        == 0))
            {
                arraylength = ResourceConstants.data[offset];
                offset = (offset + 1);
            }
            else if (((ResourceConstants.data[offset] & 64) 
                        == 0))
            {
                arraylength = ((ResourceConstants.data[offset] & -129) 
                            << 8);
                arraylength = (arraylength | ResourceConstants.data[(offset + 1)]);
                offset = (offset + 2);
            }
            else
            {
                arraylength = ((ResourceConstants.data[offset] & -193) 
                            << 24);
                arraylength = (arraylength | (ResourceConstants.data[(offset + 1)] 
                            << 16));
                arraylength = (arraylength | (ResourceConstants.data[(offset + 2)] 
                            << 8));
                arraylength = (arraylength | ResourceConstants.data[(offset + 3)]);
                offset = (offset + 4);
            }
            // A zero length leaves the destination untouched.
            if ((arraylength < 1))
            {
                return;
            }
            // Copies arraylength bytes into the destination from index 0. The destination must be
            // a primitive array with at least that many bytes.
            System.Buffer.BlockCopy(ResourceConstants.data, offset, destination, 0, arraylength);
        }
    }
}
