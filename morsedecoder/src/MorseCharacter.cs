using System.Collections.Generic;

namespace morsedecoder
{
    /// <summary>
    /// Turns a pattern of '.' and '-' into its character of the international Morse code.
    /// </summary>
    public static class MorseCharacter
    {
        private static readonly Dictionary<string, string> characters = new Dictionary<string, string>
        {
            { ".-", "A" }, { "-...", "B" }, { "-.-.", "C" }, { "-..", "D" }, { ".", "E" },
            { "..-.", "F" }, { "--.", "G" }, { "....", "H" }, { "..", "I" }, { ".---", "J" },
            { "-.-", "K" }, { ".-..", "L" }, { "--", "M" }, { "-.", "N" }, { "---", "O" },
            { ".--.", "P" }, { "--.-", "Q" }, { ".-.", "R" }, { "...", "S" }, { "-", "T" },
            { "..-", "U" }, { "...-", "V" }, { ".--", "W" }, { "-..-", "X" }, { "-.--", "Y" },
            { "--..", "Z" },
            { "-----", "0" }, { ".----", "1" }, { "..---", "2" }, { "...--", "3" }, { "....-", "4" },
            { ".....", "5" }, { "-....", "6" }, { "--...", "7" }, { "---..", "8" }, { "----.", "9" }
        };

        /// <summary>
        /// Returns the character as a one-character string; any other pattern, the empty one
        /// included, gives " ".
        /// </summary>
        public static string ToMorseCharacter(this string pattern)
        {
            string character;
            return characters.TryGetValue(pattern, out character) ? character : " ";
        }
    }
}
