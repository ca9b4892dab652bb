using System;
using System.Text;

namespace GGExplorer.Client.Forms.Service
{
    /// <summary>
    /// Writes a sum in words for billing documents: whole hryvnias in Ukrainian words and the
    /// kopecks as two digits with the given abbreviation, e.g. 1234.5 gives "Одна тисяча двісті
    /// тридцять чотири гривні 50 коп". Hryvnias in Ukrainian are the only currency and language.
    /// </summary>
    internal class MoneyToStr
    {
        private static readonly string[] Ones = { "", "один", "два", "три", "чотири", "п'ять", "шість", "сім", "вісім", "дев'ять",
            "десять", "одинадцять", "дванадцять", "тринадцять", "чотирнадцять", "п'ятнадцять", "шістнадцять", "сімнадцять",
            "вісімнадцять", "дев'ятнадцять" };
        private static readonly string[] Tens = { "", "", "двадцять", "тридцять", "сорок", "п'ятдесят", "шістдесят", "сімдесят",
            "вісімдесят", "дев'яносто" };
        private static readonly string[] Hundreds = { "", "сто", "двісті", "триста", "чотириста", "п'ятсот", "шістсот", "сімсот",
            "вісімсот", "дев'ятсот" };
        /// <summary>
        /// Units from the largest: the forms for one, two to four and five or more, and whether the
        /// word is feminine (одна, дві).
        /// </summary>
        private static readonly string[][] Units = {
            new[] { "мільярд", "мільярди", "мільярдів", "" },
            new[] { "мільйон", "мільйони", "мільйонів", "" },
            new[] { "тисяча", "тисячі", "тисяч", "f" },
            new[] { "гривня", "гривні", "гривень", "f" } };

        private string mPennies;

        public MoneyToStr(string pCurrency, string pLanguage, string pPennies)
        {
            if (pCurrency != "UAH" || pLanguage != "UKR")
                throw new NotSupportedException(pCurrency + "/" + pLanguage);
            mPennies = pPennies;
        }

        public string convertValue(double pValue)
        {
            long kopecks = (long)Math.Round(Math.Abs(pValue) * 100);
            long whole = kopecks / 100;
            StringBuilder sb = new StringBuilder(pValue < 0 && kopecks > 0 ? "мінус " : "");
            if (whole == 0)
                sb.Append("нуль ");
            long scale = 1000000000;
            foreach (string[] unit in Units)
            {
                int part = (int)(whole / scale % 1000);
                // The currency word follows even a zero, as in "нуль гривень".
                if (part > 0 || scale == 1)
                    sb.Append(Triple(part, unit[3] == "f")).Append(Plural(part, unit)).Append(' ');
                scale /= 1000;
            }
            sb.Append((kopecks % 100).ToString("00")).Append(' ').Append(mPennies);
            return char.ToUpper(sb[0]) + sb.ToString(1, sb.Length - 1);
        }

        private static string Triple(int pPart, bool pFeminine)
        {
            StringBuilder sb = new StringBuilder();
            if (pPart >= 100)
                sb.Append(Hundreds[pPart / 100]).Append(' ');
            int rest = pPart % 100;
            if (rest >= 20)
            {
                sb.Append(Tens[rest / 10]).Append(' ');
                rest %= 10;
            }
            if (rest > 0)
                sb.Append(pFeminine && rest == 1 ? "одна" : pFeminine && rest == 2 ? "дві" : Ones[rest]).Append(' ');
            return sb.ToString();
        }

        private static string Plural(int pPart, string[] pUnit)
        {
            int last = pPart % 10;
            if (pPart % 100 / 10 == 1 || last == 0 || last >= 5)
                return pUnit[2];
            return last == 1 ? pUnit[0] : pUnit[1];
        }
    }
}
