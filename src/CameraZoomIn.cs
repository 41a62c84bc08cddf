using System.Collections;
using UnityEngine;

public class CameraZoomIn : MonoBehaviour {

	public float zoomedSize = 3f;

	/// <summary>
	/// Moves toward the target and narrows the view over one second of scaled time, the wait
	/// GameManager makes before the kickoff, then puts back the starting position and size.
	/// </summary>
	public void StartZoomIn(Vector3 target)
	{
		StartCoroutine(ZoomIn(target));
	}

	IEnumerator ZoomIn(Vector3 target)
	{
		Camera cam = GetComponent<Camera>();
		Vector3 startPosition = transform.position;
		float startSize = cam.orthographicSize;
		target.z = startPosition.z;
		float t = 0;
		while (t < 1)
		{
			yield return null;
			t += Time.deltaTime;
			transform.position = Vector3.Lerp(startPosition, target, t);
			cam.orthographicSize = Mathf.Lerp(startSize, zoomedSize, t);
		}
		transform.position = startPosition;
		cam.orthographicSize = startSize;
	}
}
