/*
 * Shows a sprite and text label at a given position, fades them through every child TweenAlpha,
 * and moves the object 100 units upward over the given time before destroying it.
 */
using UnityEngine;
using System.Collections;

public class Pling : MonoBehaviour
{
	public UISprite Sprite;
	public UILabel Value;
	public AudioClip PlingSound;

	GameObject localGo;
	Transform localT;

	void Awake()
	{
		localGo = gameObject;
		localT = transform;
	}

	void Update()
	{
	}

	public void Show(string spriteName, string value, Vector3 position, float time)
	{
		Sprite.spriteName = spriteName;
		Sprite.MakePixelPerfect();

		Value.text = value;

		foreach (TweenAlpha tween in GetComponentsInChildren<TweenAlpha>())
		{
			tween.duration = time;
			tween.PlayForward();
		}

		// The coroutine uses localT, which Awake caches, so Show relies on Awake having run first.
		StartCoroutine(doShow(position, time));
	}

	IEnumerator doShow(Vector3 start, float time)
	{
		Vector3 end = start + (Vector3.up * 100f);

		float current = 0;
		// With time zero or below the loop never runs and the object is destroyed at once.
		while (current < time)
		{
			current += Time.deltaTime;
			// On the last frame current / time can pass 1; Vector3.Lerp clamps it, so with time 2
			// the object stops exactly 100 units up.
			localT.position = Vector3.Lerp(start, end, current / time);
			yield return null;
		}

		Hide();
	}

	void Hide()
	{
		Destroy(localGo);
	}
}
