// Engine stand-in: the engine UI's Text, with only the members the scripts set.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
		public Font font;
		public int fontSize;
	}
}
