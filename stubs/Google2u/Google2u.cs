// Stands in for the Google2u spreadsheet exporter's interfaces (namespace Google2u), as the exported
// tables Cards and CardsRow implement them.
namespace Google2u
{
	public interface IGoogle2uDB
	{
		IGoogle2uRow GetGenRow(string in_RowString);
	}

	public interface IGoogle2uRow
	{
		int Length { get; }
		string this[int i] { get; }
		string GetStringDataByIndex(int index);
		string GetStringData(string colID);
	}
}
