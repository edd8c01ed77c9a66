/*
 * Loads a byte table once from a manifest resource, in the same way as ResourceConstants, and
 * returns length-prefixed strings from it. The exception classes use this for their messages.
 */
namespace Hephaestus
{
    using System;
    
    
    internal class ResourceStrings
    {
        
        internal static readonly byte[] data;
        
        static ResourceStrings()
        {
            if ((data == null))
            {
                string decoder_ = "SGVwaGFlc3R1cyQ=";
                byte[] buffer_ = System.Convert.FromBase64String(decoder_);
                decoder_ = System.Text.Encoding.UTF8.GetString(buffer_, 0, buffer_.Length);
                System.IO.Stream stream = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream(decoder_);
                data = MenuItemProvider.ClearLine(97L, stream);
            }
        }
        
        public ResourceStrings()
        {
        }

        internal static string ReadString(int offset)
        {
            int arraylength = 0;
            // Uses the same one-, two- or four-byte length prefix as ResourceConstants.CopyArray,
            // and the length counts bytes, not characters.
            if (((ResourceStrings.data[offset] & 128) 
                        == 0))
            {
                arraylength = ResourceStrings.data[offset];
                offset = (offset + 1);
            }
            else if (((ResourceStrings.data[offset] & 64) 
                        == 0))
            {
                arraylength = ((ResourceStrings.data[offset] & -129) 
                            << 8);
                arraylength = (arraylength | ResourceStrings.data[(offset + 1)]);
                offset = (offset + 2);
            }
            else
            {
                arraylength = ((ResourceStrings.data[offset] & -193) 
                            << 24);
                arraylength = (arraylength | (ResourceStrings.data[(offset + 1)] 
                            << 16));
                arraylength = (arraylength | (ResourceStrings.data[(offset + 2)] 
                            << 8));
                arraylength = (arraylength | ResourceStrings.data[(offset + 3)]);
                offset = (offset + 4);
            }
            // A zero length gives an empty string without decoding.
            if ((arraylength < 1))
            {
                return string.Empty;
            }
            // The text is decoded as UTF-16 little-endian, two bytes per character, so a length of
            // 10 gives five characters. Interning means repeated reads of one offset return the
            // same instance.
            string text = System.Text.Encoding.Unicode.GetString(ResourceStrings.data, offset, arraylength);
            return string.Intern(text);
        }
    }
}
