/*
 * Extension methods that shorten decimal and double values. RoundWithZero rounds to a fixed number
 * of decimal places, with halves going away from zero. RoundWithOutZero and
 * RoundWithOutZeroNoRound work on the value's ToString text instead. They find the decimal point
 * and the first nonzero digit after it, then keep num digits from that digit on, either by
 * rounding or by cutting the text. Every method returns its input unchanged when the count is
 * negative, and none of them keeps state.
 */
using System;

namespace GaussCalculateLibrary
{
    public static class ExtendMethd
    {
        /// <summary>
        /// 截断位数，后面补0
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static decimal RoundWithZero(this decimal value, int digits)
        {
            //无需截取
            if (digits < 0)
            {
                return value;
            }
            // Midpoints go away from zero, so with 2 digits 2.345M becomes 2.35M and -2.345M
            // becomes -2.35M, where the default rounding to even would give 2.34M.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// 截断位数，后面补0
        /// </summary>
        /// <param name="value"></param>
        /// <param name="digits"></param>
        /// <returns></returns>
        public static double RoundWithZero(this double value, int digits)
        {
            //无需截取
            if (digits < 0)
            {
                return value;
            }
            // Math.Round on double accepts only 0 to 15 digits, so a digits value above 15 throws
            // ArgumentOutOfRangeException here.
            return Math.Round(value, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// 保留0以下几位有效数字
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static double RoundWithOutZero(this double value, int num)
        {
            //无需截取
            if (num < 0)
            {
                return value;
            }
            var returnValue = value;
            // The text comes from the current culture; with a comma separator no '.' is found and
            // the value comes back unrounded, as it also does for whole numbers. Exponent forms
            // such as 1.2655E-05 are written out in full, 0.000012655, before the count.
            var strValue = value.ToString();
            if (strValue.Contains("E-"))
            {
                strValue = decimal.Parse(strValue, System.Globalization.NumberStyles.Float).ToString();
            }
            var flag = 0;
            // The '.' sets flag, and only digits after it can end the scan, so the fraction's
            // leading zeros are skipped and digits before the point never count.
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i] == '.')
                {
                    flag = i;
                }
                else if (flag > 0 && strValue[i] != '0')
                {
                    // p counts the places up to and including the first nonzero digit, plus num -
                    // 1 more, so num significant digits survive: for 0.0012345 with num 3, '.' is
                    // at index 1 and '1' at index 4, p = 4 - 1 + 3 - 1 = 5, giving 0.00123.
                    var p = i - flag + num - 1;
                    // Math.Round on double takes at most 15 places, so deeper values are held at
                    // 15.
                    if (p > 15)
                    {
                        p = 15;
                    }
                    returnValue = Math.Round(double.Parse(strValue), p, MidpointRounding.AwayFromZero);
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 保留0以下几位有效数字不四舍五入
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static double RoundWithOutZeroNoRound(this double value, int num)
        {
            //无需截取
            if (num < 0)
            {
                return value;
            }
            var returnValue = value;
            var strValue = value.ToString();
            if (strValue.Contains("E-"))
            {
                // Written out in full, e.g. 1.2345E-05 as 0.000012345, so no exponent is cut off.
                strValue = decimal.Parse(strValue, System.Globalization.NumberStyles.Float).ToString();
            }
            var flag = 0;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i] == '.')
                {
                    flag = i;
                }
                else if (flag > 0 && strValue[i] != '0')
                {
                    // p is an end index into the text, so Substring keeps the first nonzero digit
                    // and the num - 1 characters after it without rounding: 0.0012399 with num 3
                    // has '1' at index 4, p = 7, and the cut text is 0.00123.
                    var p = i + num;
                    // When fewer than num characters remain after that digit, the whole text is
                    // kept.
                    if (p > strValue.Length)
                    {
                        p = strValue.Length;
                    }
                    returnValue = double.Parse(strValue.Substring(0, p));
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 保留0以下几位有效数字
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static decimal RoundWithOutZero(this decimal value, int num)
        {
            //无需截取
            if (num < 0)
            {
                return value;
            }
            var returnValue = value;
            // Decimal text never uses exponent form, so no rewrite step is needed; it may carry
            // trailing zeros of the scale, such as 1.2300M, which do not change the result.
            var strValue = value.ToString();
            int flag = 0;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i] == '.')
                {
                    flag = i;
                }
                else if (flag > 0 && strValue[i] != '0')
                {
                    var p = i - flag + num - 1;
                    // Decimal rounding allows at most 28 places, hence the cap.
                    if (p > 28)
                    {
                        p = 28;
                    }
                    returnValue = Math.Round(decimal.Parse(strValue), p, MidpointRounding.AwayFromZero);
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 保留0以下几位有效数字不四舍五入
        /// </summary>
        /// <param name="value"></param>
        /// <param name="num"></param>
        /// <returns></returns>
        public static decimal RoundWithOutZeroNoRound(this decimal value, int num)
        {
            //无需截取
            if (num < 0)
            {
                return value;
            }
            var returnValue = value;
            var strValue = value.ToString();
            int flag = 0;
            for (int i = 0; i < strValue.Length; i++)
            {
                if (strValue[i] == '.')
                {
                    flag = i;
                }
                else if (flag > 0 && strValue[i] != '0')
                {
                    // Same text cut as the double version; decimal.Parse keeps the retained digits
                    // exactly, so 0.0012399M with num 3 gives 0.00123M.
                    var p = i + num;
                    if (p > strValue.Length)
                    {
                        p = strValue.Length;
                    }
                    returnValue = decimal.Parse(strValue.Substring(0, p));
                    break;
                }
            }
            return returnValue;
        }
    }
}
