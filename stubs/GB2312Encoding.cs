// Stand-in for the outside GB2312Encoding class that MainPage reads the rate site's pages with
// (Silverlight has no GB2312): it hands on to code page 936 from .NET's CodePagesEncodingProvider.
using System.Text;

namespace ExchangeRateQuery
{
    public class GB2312Encoding : Encoding
    {
        static readonly Encoding gb2312 = CodePagesEncodingProvider.Instance.GetEncoding(936);

        public override int GetByteCount(char[] chars, int index, int count)
        {
            return gb2312.GetByteCount(chars, index, count);
        }

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            return gb2312.GetBytes(chars, charIndex, charCount, bytes, byteIndex);
        }

        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            return gb2312.GetCharCount(bytes, index, count);
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            return gb2312.GetChars(bytes, byteIndex, byteCount, chars, charIndex);
        }

        public override int GetMaxByteCount(int charCount)
        {
            return gb2312.GetMaxByteCount(charCount);
        }

        public override int GetMaxCharCount(int byteCount)
        {
            return gb2312.GetMaxCharCount(byteCount);
        }
    }
}
