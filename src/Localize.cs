/*
 * Looks texts up by key, reading the file into a dictionary only on the first call. It then
 * formats the found text, or the key itself when missing, with the given arguments.
 */
using System.Collections.Generic;
using System.IO;

// The game's texts, read from strings.txt shipped beside the game: one "key=text" a line
public static class Localize
{
    private static Dictionary<string, string> texts;

    public static string text(string key, params object[] args)
    {
        if (texts == null)
        {
            texts = new Dictionary<string, string>();
            foreach (var line in File.ReadAllLines(Path.Combine(System.AppContext.BaseDirectory, "strings.txt")))
            {
                var separator = line.IndexOf('=');
                // Lines without '=' or starting with it are skipped, and a repeated key keeps its
                // last text.
                if (separator > 0)
                    texts[line.Substring(0, separator)] = line.Substring(separator + 1);
            }
        }

        string value;
        return string.Format(texts.TryGetValue(key, out value) ? value : key, args);
    }
}
