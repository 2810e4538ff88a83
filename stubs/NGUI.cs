// Stand-in for NGUI: plain, it draws nothing.
using UnityEngine;

public class UISprite : MonoBehaviour
{
	public string spriteName;

	public void MakePixelPerfect()
	{
	}
}

public class UILabel : MonoBehaviour
{
	public string text;
}

public class TweenAlpha : MonoBehaviour
{
	public float duration;
	public bool playing;

	public void PlayForward()
	{
		playing = true;
	}
}
