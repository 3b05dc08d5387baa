namespace BrivaVia
{
	/// <summary>
	/// A message from the cross-promo messenger, shown by LantelinLauncher.
	/// </summary>
	public class Messenger
	{
	}
}
