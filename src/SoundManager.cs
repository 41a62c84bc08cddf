/*
 * Awake sets the static instance; PlaySound plays sounds[index] once through this object's
 * AudioSource.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	public static SoundManager instance;
	public AudioClip[] sounds;

	void Awake()
	{
		instance = this;
	}

	public void PlaySound(int index)
	{
		GetComponent<AudioSource>().PlayOneShot(sounds[index]);
	}
}
