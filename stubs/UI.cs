// Stand-in for Unity's UI package (not Unity): a text that holds what it shows.
namespace UnityEngine.UI
{
	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}
