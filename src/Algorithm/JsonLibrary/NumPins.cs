/*
 * Holds four integer pin values, PinInfo0 to PinInfo3, all set together by the constructor.
 */
namespace RalbeRex.Algorithm.JsonLibrary
{
	public class NumPins
	{
		public int PinInfo0 { get; set; }

		public int PinInfo1 { get; set; }

		public int PinInfo2 { get; set; }

		public int PinInfo3 { get; set; }

		public NumPins( int pinInfo0, int pinInfo1, int pinInfo2, int pinInfo3 )
		{
			PinInfo0 = pinInfo0;

			PinInfo1 = pinInfo1;

			PinInfo2 = pinInfo2;

			PinInfo3 = pinInfo3;
		}
	}
}
