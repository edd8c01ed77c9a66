/*
 * Segment holding decoded text; Mode always reports Numeric. The byte constructor maps each byte
 * to the char with the same code, 0 to 255, which matches ISO-8859-1, and ToString returns the
 * stored text.
 */
namespace QCCodeDetectorCompact
{
    internal class TextSegment : SymbologyProvider
    {
        public string Text;

        public override SegmentMode Mode
        {
            get
            {
                return SegmentMode.Numeric;
            }
        }

        public TextSegment(string text)
        {
            this.Text = text;
        }

        public TextSegment(byte[] bytes)
        {
            char[] chars = new char[bytes.Length];
            for (int cnt_i = 0; cnt_i < chars.Length; cnt_i = cnt_i + 1)
            {
                chars[cnt_i] = (char)bytes[cnt_i];
            }
            this.Text = new string(chars);
        }

        public override string ToString()
        {
            return this.Text;
        }
    }
}
