using System.Collections.Generic;
using System.Text.RegularExpressions;

/// <summary>
/// Chat word filter. Each listed word matches whole words, whatever their case; a '*' in a listed
/// word stands for one letter or digit. A match is replaced by as many asterisks as it is long.
/// </summary>
public class Censor
{
    private List<Regex> patterns = new List<Regex>();

    public Censor(IList<string> censoredWords)
    {
        foreach (string word in censoredWords)
        {
            string pattern = Regex.Escape(word).Replace(@"\*", @"\w");
            patterns.Add(new Regex(@"\b" + pattern + @"\b", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant));
        }
    }

    public string CensorText(string text)
    {
        foreach (Regex pattern in patterns)
        {
            text = pattern.Replace(text, m => new string('*', m.Length));
        }
        return text;
    }
}
