using UnityEngine;

/// <summary>
/// Fades the screen in: alpha runs from 0 to 1 over the given seconds.
/// </summary>
public class ScreenFader : MonoBehaviour
{
	public float alpha = 1f;
	private float speed;
	
	public void Fade(float seconds)
	{
		alpha = 0f;
		speed = seconds > 0f ? 1f / seconds : float.MaxValue;
	}
	
	void Update()
	{
		alpha = Mathf.Min(1f, alpha + speed * Time.deltaTime);
	}
}
