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
            string temp = string.Empty;
            foreach (string item in items)
            {
                temp = temp + item + ";";
            }
            return temp;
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
}
