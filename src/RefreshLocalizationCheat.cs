/*
 * On its key press, reloads the localization file and notifies listeners.
 */
using UnityEngine;

public class RefreshLocalizationCheat : AbstractCheat
{
	protected override void ExecuteCheat()
	{
		Languages.Instance.RefreshLocalization();
	}
}
