/*
 * Holds a search width and height, which are both zero after the parameterless constructor.
 */
namespace RalbeRex.Algorithm.JsonLibrary
{
	public class Search
	{
		public int SearchWidth { get; set; }

		public int SearchHeight { get; set; }

		public Search( int searchWidth, int searchHeight )
		{
			SearchWidth = searchWidth;

			SearchHeight = searchHeight;
		}

		public Search()
		{
			SearchWidth = 0;

			SearchHeight = 0;
		}
	}
}
