using System.Text.RegularExpressions;

namespace GarreVex
{
    public static class Helper
    {
        /// <summary>
        /// Testet ob eine gültige e-mail Adresse vorhanden ist.
        /// </summary>
        /// <param name="i_StrIn"></param>
        /// <returns></returns>
        public static bool IsValidEmail(this string i_StrIn)
        {
            return Regex.IsMatch(i_StrIn,
                                     @"^(?("")("".+?""@)|(([0-9a-zA-Z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-zA-Z])@))(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-zA-Z][-\w]*[0-9a-zA-Z]\.)+[a-zA-Z]{2,6}))$");
        }
    }
}
