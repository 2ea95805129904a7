using System.Collections.Generic;
using System.Text;

namespace CUSTPOS
{
    /// <summary>
    /// Decodes the serial caller-ID bytes as UTF-8 (the forms' watUTF8): each call returns the
    /// complete characters and keeps an incomplete tail for the next call.
    /// </summary>
    public class WatUTF8
    {
        private Decoder decoder = Encoding.UTF8.GetDecoder();

        public string AddBytes(List<byte> bytes)
        {
            byte[] b = bytes.ToArray();
            char[] chars = new char[decoder.GetCharCount(b, 0, b.Length)];
            int n = decoder.GetChars(b, 0, b.Length, chars, 0);
            return new string(chars, 0, n);
        }
    }
}
