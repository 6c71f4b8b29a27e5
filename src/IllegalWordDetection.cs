using System.Collections.Generic;
using System.Text;

/// <summary>
/// Finds the masked words (cfg_ngword, set by Init) in a text, ignoring case; at each position
/// the longest word wins and the search goes on after it.
/// </summary>
public static class IllegalWordDetection
{
    private static List<string> words = new List<string>();

    public static void Init(string[] wordList)
    {
        words.Clear();
        foreach (string word in wordList)
        {
            if (!string.IsNullOrEmpty(word))
            {
                words.Add(word.ToLowerInvariant());
            }
        }
    }

    /// <summary>
    /// Start index of each masked word found, with its length.
    /// </summary>
    public static Dictionary<int, int> DetectIllegalWords(string text)
    {
        Dictionary<int, int> found = new Dictionary<int, int>();
        if (string.IsNullOrEmpty(text))
        {
            return found;
        }
        string lower = text.ToLowerInvariant();
        int i = 0;
        while (i < lower.Length)
        {
            int length = 0;
            foreach (string word in words)
            {
                if (word.Length > length && i + word.Length <= lower.Length
                    && string.CompareOrdinal(lower, i, word, 0, word.Length) == 0)
                {
                    length = word.Length;
                }
            }
            if (length > 0)
            {
                found.Add(i, length);
                i += length;
            }
            else
            {
                i++;
            }
        }
        return found;
    }

    /// <summary>
    /// Each character of a masked word becomes replaceChar, e.g. "bad" with "*" gives "***".
    /// </summary>
    public static string Filter(string text, string replaceChar)
    {
        Dictionary<int, int> found = DetectIllegalWords(text);
        if (found.Count == 0)
        {
            return text;
        }
        StringBuilder sb = new StringBuilder();
        int i = 0;
        while (i < text.Length)
        {
            int length;
            if (found.TryGetValue(i, out length))
            {
                for (int k = 0; k < length; k++)
                {
                    sb.Append(replaceChar);
                }
                i += length;
            }
            else
            {
                sb.Append(text[i]);
                i++;
            }
        }
        return sb.ToString();
    }
}
