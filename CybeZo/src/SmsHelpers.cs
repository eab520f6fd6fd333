/*
 * Normalises phone numbers into international form with a leading plus. Separator characters are
 * stripped first, then internationalise rewrites 00 and 0 prefixes using the caller's country
 * access code.
 */
using System;

namespace CybeZo
{
    public class SmsHelpers
    {
        /// <summary>
        /// A stripped number under seven characters comes back without a plus, and so does any
        /// number when no access code is given. For example, "087 123-4567" with "353" becomes
        /// "+353871234567".
        /// </summary>
        static public string formatMobile(string mobile, string accessCode)
        {
            mobile = removechars(mobile);
            if (mobile.Length < 7)
                return mobile;
            if (string.IsNullOrEmpty(accessCode))
                return mobile;
            mobile = internationalise(mobile, accessCode);
            return mobile;
        }


        /// <summary>
        /// Keeps only the first chars characters of the stripped number before internationalising
        /// it.
        /// </summary>
        static private string clean_leftlen(string number, int chars, string accessCode)
        {
            number = removechars(number);
            if (number.Length >= chars)
                number = number.Substring(0, chars);
            return internationalise(number, accessCode);
        }


        static private string removechars(string number)
        {
            number = number.Replace("/", "");
            number = number.Replace(" ", "");
            number = number.Replace("-", "");
            number = number.Replace(".", "");
            number = number.Replace("'", "");
            number = number.Replace(";", "");
            number = number.Replace(":", "");
            number = number.Replace("@", "");
            number = number.Replace("#", "");
            number = number.Replace("~", "");
            return number;
        }


        /// <summary>
        /// Order matters: the 00 and 0 rewrites run first, so the special-prefix checks below only
        /// see numbers that still lack a plus.
        /// </summary>
        static private string internationalise(string number, string accessCode)
        {
            if (number.Substring(0, 2) == "00")
            {
                number = "+" + number.Substring(2, number.Length - 2);
            } else 
            if (number.Substring(0, 1) == "0")
            {
                number = "+" + accessCode + number.Substring(1, number.Length - 1);
            }
            if (number.Substring(0, 1) != "+")
            {
                switch (accessCode)
                {
                    case "353":
                        // Once one prefix matches, the number starts with "+353", so the later
                        // checks cannot prepend a second time; "18001234" becomes "+35318001234".
                        if (number.Substring(0, 4) == "1800")
                        {
                            number = "+" + accessCode + number;
                        }
                        if (number.Substring(0, 4) == "1850")
                        {
                            number = "+" + accessCode + number;

                        }
                        if (number.Substring(0, 4) == "1890")
                        {
                            number = "+" + accessCode + number;
                        }
                        break;
                    default: break;

                }
            }
            // Anything still without a plus, such as "447700900123", just gains one.
            if (number.Substring(0, 1) != "+") number = "+" + number;
            return number;
        }
    }
}
