// A stand-in for the outside button library PinkieControls, which can't be had here: a plain
// Button with the members the program sets; they change nothing.
namespace PinkieControls
{
	public class ButtonXP : System.Windows.Forms.Button
	{
		public enum Schemes
		{
			Blue
		}

		public bool DefaultScheme;
		public string Hint;
		public Schemes Scheme;
	}
}
