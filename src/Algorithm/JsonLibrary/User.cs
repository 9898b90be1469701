/*
 * Describes one user of a device: its type, designator, associated file name and MPN. The
 * four-argument constructor marks the user as not OCV. The two-argument constructor marks it as
 * OCV and leaves AssosciatedPLXFile and MPN null.
 */
using RalbeRex.Algorithm.Enum;

namespace RalbeRex.Algorithm.JsonLibrary
{
	public class User
	{
		public eUserType UserType { get; set; }

		public string Designator { get; set; }

		public string AssosciatedPLXFile { get; set; }

		public string MPN { get; set; }

		public bool IsOCV { get; set; }

		public User( eUserType userType, string designator, string associatedPLXFile, string mpn )
		{
			UserType = userType;

			Designator = designator;

			AssosciatedPLXFile = associatedPLXFile;

			MPN = mpn;

			IsOCV = false;
		}

		public User( eUserType userType, string designator )
		{
			UserType = userType;

			Designator = designator;

			IsOCV = true;
		}
	}
}
