/*
 * Splits text, from a start index, into at most count strings of digits and dots, treating any
 * other character as a separator.
 */
using System.Collections.Generic;

namespace Ghostscript.NET.Helpers
{
    class StringHelper
    {
        public static string[] ReadNumericValues(string text, int startPosition, int count)
        {
            var values = new string[count];

            List<char> chars = new List<char>();
            int valueCount = 0;
            int currentPosition = startPosition;
            // Starts false, so a separator at startPosition stores an empty string; once set,
            // further separators store nothing until a digit or dot appears.
            bool spaceFound = false;
            while (currentPosition < text.Length && valueCount < count)
            {
                char c = text[currentPosition];

                if (((c >= '0' && c <= '9') || c == '.'))
                {
                    chars.Add(c);
                    spaceFound = false;
                }
                else
                {
                    if (!spaceFound)
                    {
                        // For "12 3.5x" from 0 with count 3, this stores "12" at the space and
                        // "3.5" at the x, leaving the last slot null.
                        values[valueCount++] = new string(chars.ToArray());

                        spaceFound = true;
                        chars.Clear();
                    }
                }
                
                currentPosition++;
            }

            // A number that runs to the end of the text is stored too; unfilled slots stay null.
            if (chars.Count > 0 && valueCount < count)
            {
                values[valueCount] = new string(chars.ToArray());
            }

            return values;
        }
    }
}
