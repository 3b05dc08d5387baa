/// <summary>
/// A source of string values by key.
/// </summary>
public interface IDataProvider
{
	string GetValue(string key);
}
