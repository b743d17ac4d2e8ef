// Stand-in of the engine's UI package (UnityEngine.UI): Text and Image with the members that the scripts use.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Image : MonoBehaviour
	{
		public Sprite sprite;
	}
}
