// Stands in for the EasyTween UI animation component. Without animation, opening or closing is
// toggling the target's active state.
using UnityEngine;

public class EasyTween : MonoBehaviour
{
	// The object that opens and closes; its own object when left empty.
	public GameObject Target;

	public void OpenCloseObjectAnimation()
	{
		GameObject target = Target != null ? Target : gameObject;
		target.SetActive(!target.activeSelf);
	}
}
