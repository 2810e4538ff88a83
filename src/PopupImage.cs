/*
 * Holds one public Sprite reference on a GameObject, with no behaviour of its own.
 */
using UnityEngine;

public class PopupImage : MonoBehaviour
{
	public Sprite sprite;
}
