/*
 * Holds scale and price values for a selectable piece and tweens its uniform scale between the
 * inactive and active sizes. The running tween is kept in myroutine, so a new tween first stops
 * the previous one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CharacterPiece : MonoBehaviour {

	public float inactiveScale;
	public float activeScale;

	public float priceInCoins;
	public float priceInDollars;
	IEnumerator myroutine;

	public void SetActiveScale()
	{
		gameObject.transform.localScale = activeScale * Vector3.one;
	}

	public void SetInActiveScale()
	{
		gameObject.transform.localScale = inactiveScale * Vector3.one;
	}

	public void TransformToActiveScale()
	{
		StopCoroutine(myroutine);
		// Waits 0.3 s, then grows over about 1/3 s because t advances by deltaTime times 3 each
		// frame.
		myroutine = ChangeScale(0.3f, 3f, activeScale * Vector3.one);
		StartCoroutine(myroutine);
	}

	public void TransformToInactiveScale()
	{
		StopCoroutine(myroutine);
		myroutine = ChangeScale(0f, 4f, inactiveScale * Vector3.one);
		StartCoroutine(myroutine);
	}

	IEnumerator ChangeScale(float initialPause, float transformRate, Vector3 newScale)
	{
		// The start scale is read when the coroutine begins, so an interrupted tween continues
		// from wherever the previous one left the piece.
		Vector3 currentScale = gameObject.transform.localScale;
		yield return new WaitForSeconds(initialPause);
		float t = 0;
		while(t < 1)
		{
			yield return null;
			t += Time.deltaTime * transformRate;
			gameObject.transform.localScale = Vector3.Lerp(currentScale, newScale, t);
		}
		gameObject.transform.localScale = newScale;
	}

	// Use this for initialization
	void Start () {
		// Gives myroutine an unstarted iterator so the first StopCoroutine call has something to
		// stop.
		myroutine = ChangeScale(0f, 3f, inactiveScale * Vector3.one);
	}
}
