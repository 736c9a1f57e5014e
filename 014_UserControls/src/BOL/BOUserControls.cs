/*
 * Declares an empty internal class whose constructor does nothing.
 */
namespace UserControls.BOL
{	
	internal class BOUserControls
	{
		public BOUserControls()
		{
		}
	}
}
