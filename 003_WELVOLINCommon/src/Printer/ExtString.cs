/*
 * Width-aware helpers for laying out fixed-width text. A character that GB2312 encodes in two
 * bytes counts as two columns and every other character counts as one. The measuring, splitting,
 * centring and padding helpers each re-encode one character at a time to get its width. The three
 * cut helpers use a different rule: they walk the UTF-16 little-endian bytes and count a character
 * as two units when its high byte is non-zero.
 */
using System.Collections.Generic;
using System.Text;

namespace WELVOLIN.Common.Printer
{
    public static class ExtString
    {
        /// <summary>
        /// 计算字符串虚拟长度，一个汉字为两字节
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public static int LengthEx(this string source)
        {
            var _charArray = source.ToCharArray();
            var _result = 0;
            var num = 0;
            foreach (char t in _charArray)
            {
                var enc = Encoding.GetEncoding("GB2312");

                if (enc.GetByteCount(t.ToString()) == 2)
                {
                    _result++;
                }
                else
                {
                    num++;
                }
            }
            return _result * 2 + num;
        }
        /// <summary>
        /// 按字节数拆分字符串,返回：字符串列表,注意必须是按顺序的并且只能从左往右拆分。
        /// </summary>
        /// <param name="str"></param>
        /// <param name="splitByteLen">拆分的参考（字节数,如果是左右分割，一个汉字占用2个字节）</param>
        /// <returns></returns>
        public static List<string> SplitPadString(this string str, int splitByteLen)
        {
            var strArr = new List<string>();
            var index = 0;                    //开始截取位置
            var realIndex = 0;                //计秒真实位置
            for (var i = 0; i < str.Length; i++)
            {
                realIndex += Encoding.GetEncoding("GB2312").GetByteCount(str[i].ToString()); //取每个字符的字节数
                // The i > index guard means every chunk takes at least its first character, even
                // when that character alone is wider than the limit. For example, "中" with a limit
                // of 1 stays as one chunk.
                if (realIndex > splitByteLen && i > index)
                {
                    strArr.Add(str.Substring(index, i - index)); //从开始截取位置处截取长度为 当前位置-开始位置 的字符
                    index = i;
                    // Steps i back by one so the loop's increment revisits the character that
                    // overflowed, and it is counted again as the first character of the new chunk.
                    i = index - 1;
                    if (i < 0) break;
                    realIndex = 0;
                }
            }
            if (index < str.Length)
            {
                strArr.Add(str.Substring(index)); //保存剩余字符
            }
            return strArr;
        }
        /// <summary>
        /// 截取字符串长度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string CutSubstring(string str,int length)
        {
            string retStr;
            if (str == null || str.Length == 0)
                return "";
            if (length < 0)
                return "";
            var bos = Encoding.Unicode.GetBytes(str);
            var cutLength = 0;
            var index = 0;
            for (; cutLength < bos.Length && index < length; cutLength++)
            {
                if (cutLength % 2 == 0)
                {
                    index++;
                }
                else if (bos[cutLength] > 0)
                {
                    index++;
                }
            }
            // An odd cut means the loop stopped just after counting a character's low byte. If
            // that character's high byte is non-zero it is wide, so the cut backs off to drop it;
            // otherwise the cut moves forward to take its zero high byte. Example: "a中b" with
            // length 2 stops at byte 3, whose high byte is non-zero, so the result is "a".
            if (cutLength % 2 == 1)
            {
                if (bos[cutLength] > 0)
                {
                    cutLength--;
                }
                else
                {
                    cutLength++;
                }
            }
            retStr = Encoding.Unicode.GetString(bos, 0, cutLength);
            return retStr;
        }

        /// <summary>
        /// 从字符串首位置截取字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string CutSubStringLeft(this string str, int length)
        {
            string retStr;

            if (str == null || str.Length == 0)
                return "";
            if (length < 0)
                return "";
            byte[] bos = Encoding.Unicode.GetBytes(str);
            int cutLength = bos.Length;
            int index = 0;

            for (; cutLength > 0 && index < length; cutLength--)
            {
                if ((cutLength - 1) % 2 == 0)
                {
                    index++;
                }
                else if (bos[cutLength - 1] > 0)
                {
                    index++;
                }
            }
            // An odd cut sits on a wide character's high byte, which was counted before its low
            // byte. Moving the cut forward drops that character. Example: "a中b" with length 2
            // stops at 3 and moves to 4, giving "b"; with length 3 it gives "中b".
            if (cutLength % 2 == 1)
            {
                if (bos[cutLength] > 0)
                {
                    cutLength++;
                }
                else
                {
                    cutLength--;
                }
            }
            retStr = Encoding.Unicode.GetString(bos,cutLength, bos.Length - cutLength);
            return retStr;
        }

        /// <summary>
        /// 从字符串末位置截取
        /// </summary>
        /// <param name="str"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string CutSubStringRight(this string str,int length)
        {
            string retStr;
            if (str == null || str.Length == 0)
                return "";
            if (length < 0)
                return "";
            byte[] bos = Encoding.Unicode.GetBytes(str);
            int cutLength = 0;
            int index = 0;
            for (; cutLength < bos.Length && index < length; cutLength++)
            {
                if (cutLength % 2 == 0)
                {
                    index++;
                }
                else if (bos[cutLength] > 0)
                {
                    index++;
                }
            }
            if (cutLength % 2 == 1)
            {
                if (bos[cutLength] > 0)
                {
                    cutLength--;
                }
                else
                {
                    cutLength++;
                }
            }
            retStr = Encoding.Unicode.GetString(bos, 0, cutLength);
            return retStr;
        }

        /// <summary>
        /// 居中补充空格
        /// </summary>
        /// <param name="str"></param>
        /// <param name="maxCount"></param>
        /// <returns></returns>
        public static string SetStrCenter(this string str, int maxCount)
        {
            foreach (char t in str.ToCharArray())
            {
                var enc = Encoding.GetEncoding("GB2312");
                if (enc.GetByteCount(t.ToString()) == 2)
                {

                    maxCount = maxCount - 2;
                }
                else
                {

                    maxCount = maxCount - 1;
                }
            }
            var space = "";
            for (var i = 0; i < maxCount / 2; i++)
            {
                space += " ";
            }
            return space + str + space;

        }
        /// <summary>
        /// 字符串左补充字符达到指定字节长度 一字节为半个中文字符
        /// </summary>
        /// <param name="str"></param>
        /// <param name="totalByteCount">补足字符串字节数</param>
        /// <param name="c">补足的字符</param>
        /// <returns></returns>
        public static string PadLeftEx(this string str,int totalByteCount,char c=' ')
        {
            string retStr;

            if (totalByteCount <= 0)
            {
                return "";
            }

            // This shortcut truncates by character count, not by width.
            if (str.Length > totalByteCount)
            {
                return str.Substring(0, totalByteCount);
            }

            var enc = Encoding.GetEncoding("GB2312");
            var charArray = str.ToCharArray();
            var count = 0;
            for (var i = 0; i < charArray.Length; i++)
            {
               
                var charTemp = charArray[i];
                if (enc.GetByteCount(charTemp.ToString()) == 2)
                {
                    count++;
                }
            }
            // Each wide character takes one extra column, so the target character length is
            // reduced by the count of wide characters. Example: "中a" padded to 6 becomes 5
            // characters, with 3 fill characters. The earlier length check keeps the argument from
            // going negative. If the text is already wider than the target, PadLeft returns it
            // unchanged.
            retStr = str.PadLeft(totalByteCount - count, c);
            return retStr;
        }
        /// <summary>
        /// 字符串右补充字符达到指定字节长度 一字节为半个中文字符
        /// </summary>
        /// <param name="str"></param>
        /// <param name="totalByteCount">补足字符串字节数</param>
        /// <param name="c">补足的字符</param>
        /// <returns></returns>
        public static string PadRightEx(this string str,int totalByteCount, char c = ' ')
        {
            string retStr;
            if (totalByteCount <= 0)
            {
                return "";
            }
            if (str.Length > totalByteCount)
            {
                return str.Substring(0, totalByteCount);
            }
            var enc = Encoding.GetEncoding("GB2312");
            var count = 0;
            var charArray = str.ToCharArray();
            for (var i = 0; i < charArray.Length; i++)
            {
                var charTemp = charArray[i];
                if (enc.GetByteCount(charTemp.ToString()) == 2)
                {
                    count++;
                }
            }
            // Uses the same width adjustment as PadLeftEx, but adds the fill characters on the
            // right.
            retStr = str.PadRight(totalByteCount - count, c);
            return retStr;
        }
    }
}
