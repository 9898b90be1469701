/*
 * Holds two integer lengths, one along X and one along Y.
 */
namespace RalbeRex.Algorithm.JsonLibrary
{
	public class Body
	{
		public int LengthX { get; set; }

		public int LengthY { get; set; }

		public Body( int lengthX, int lengthY )
		{
			LengthX = lengthX;

			LengthY = lengthY;
		}
	}
}
