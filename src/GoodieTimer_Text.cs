using UnityEngine;

/// <summary>
/// The goodie timer label (PlayfabManager.GoodieTimer); its content is scene content.
/// </summary>
public class GoodieTimer_Text : MonoBehaviour
{
}
