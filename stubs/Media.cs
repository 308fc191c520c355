// Stand-in for the Unity engine's sound and drawing components: they keep their values, and
// nothing is heard or drawn. Missing art and sound are these blank objects.
namespace UnityEngine
{
	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float pitch = 1;
		public float volume = 1;

		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Stop() => isPlaying = false;
	}

	public class Material : Object
	{
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Sprite : Object
	{
	}

	public class Renderer : Component
	{
		public Material material = new Material();

		// Each copy of an object gets its own material, as Renderer.material gives in Unity.
		internal override Component CloneFor(GameObject owner)
		{
			var r = (Renderer)base.CloneFor(owner);
			r.material = new Material { color = material.color };
			return r;
		}
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}
}
