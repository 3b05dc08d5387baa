using System.Collections.Generic;

/// <summary>
/// A list of strings kept in PlayFab as one text, each item followed by ';' (e.g. "name;10;").
/// The ';' after the last item may be missing.
/// </summary>
public class PF_List
{
    List<string> items = new List<string>();

    public string Items_string
    {
        get
        {
            string text = string.Empty;
            foreach (string item in items)
            {
                text = text + item + ";";
            }
            return text;
        }
        set
        {
            items = new List<string>((value ?? string.Empty).Split(';'));
            // The text after the last ';' is empty when the text ends with one.
            if (items[items.Count - 1] == string.Empty)
            {
                items.RemoveAt(items.Count - 1);
            }
        }
    }

    public List<string> GetItems_List()
    {
        return items;
    }

    // Ints kept the same way, e.g. [12, 7] gives "12;7;". Empty and non-numeric pieces are skipped when read.
    public static string ToText(List<int> values)
    {
        string text = string.Empty;
        foreach (int value in values)
        {
            text = text + value.ToString() + ";";
        }
        return text;
    }

    public static void FromText(string text, List<int> values)
    {
        values.Clear();
        foreach (string piece in (text ?? string.Empty).Split(';'))
        {
            int value;
            if (piece != string.Empty && int.TryParse(piece, out value))
            {
                values.Add(value);
            }
        }
    }
}
