// Stand-in for Unity's UI components (Image, Text, Button); SceneManagement and Networking are only imported.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
		float fill = 1;

		// Clamped to 0..1, as in Unity.
		public float fillAmount
		{
			get => fill;
			set => fill = Mathf.Clamp01(value);
		}
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}

namespace UnityEngine.SceneManagement
{
}

namespace UnityEngine.Networking
{
}
