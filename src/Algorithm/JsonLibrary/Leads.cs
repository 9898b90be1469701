/*
 * Holds an X length, a Y length and a pitch, all integers set by the constructor.
 */
namespace RalbeRex.Algorithm.JsonLibrary
{
	public class Leads
	{
		public int LengthX { get; set; }

		public int LengthY { get; set; }

		public int Pitch { get; set; }

		public Leads( int lengthX, int lengthY, int pitch )
		{
			LengthX = lengthX;

			LengthY = lengthY;

			Pitch = pitch;
		}
	}
}
