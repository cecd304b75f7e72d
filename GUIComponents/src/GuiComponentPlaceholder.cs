/*
 * Declares an empty class with a constructor that does nothing.
 */
namespace GUIComponents
{
	public class GuiComponentPlaceholder
	{
		public GuiComponentPlaceholder()
		{
		}
	}
}
