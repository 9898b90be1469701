/*
 * Holds two integer filter points set by the constructor.
 */
namespace RalbeRex.Algorithm.JsonLibrary
{
	public class Filter
	{
		public int FilterPoint0 { get; set; }

		public int FilterPoint1 { get; set; }

		public Filter( int filterPoint0, int filterPoint1 )
		{
			FilterPoint0 = filterPoint0;

			FilterPoint1 = filterPoint1;
		}
	}
}
