/*
 * Extends the common device properties with modification info, a model family and the device's raw
 * JSON text. The text is kept in step with the Users list: removing a user drops it from the list
 * and also drops its node from the JSON. The JSON is then saved back as a compact string.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using RalbeRex.Application.GeneralViewModel;

namespace RalbeRex.Algorithm.JsonLibrary
{
	public class PartLibraryDeviceInfo : BaseDeviceInfo
	{
		public UserModificationInfo ModificationInfo { get; set; }

		public string DeviceJson { get; set; }

		public string ModelFamily { get; set; }

		public PartLibraryDeviceInfo() : base()
		{
			ModificationInfo = new UserModificationInfo();
			DeviceJson = string.Empty;
			ModelFamily = string.Empty;
		}

		public PartLibraryDeviceInfo( string deviceType, List< User > users, AlgorithmType algoType, UserModificationInfo userModification, string deviceJson )
							: base( deviceType, users, algoType )
		{
			ModificationInfo = userModification;

			DeviceJson = deviceJson;

			ModelFamily = string.Empty;

			// This repeats the mapping already done by the base constructor; the inputs have not
			// changed, so the result is the same.
			MapAlgoType();
		}

		public PartLibraryDeviceInfo Clone()
		{
			// Users gets a new list, so adding or removing entries on the clone leaves the
			// original's list alone. The User objects, Alternates and ModificationInfo are still
			// shared.
			return new PartLibraryDeviceInfo() { DeviceType = DeviceType, Users = Users == null ? null : new List< User >( Users ), Alternates = Alternates, AlgoType = AlgoType, ModificationInfo = ModificationInfo, DeviceJson = DeviceJson, ModelFamily = ModelFamily };
		}

		// Takes a PLX User (Designator) off json file.
		public void RemoveUserNode( User user )
		{
			// User does not override Equals, so this removes the first entry that is the same
			// object; a different User with equal values stays.
			Users.Remove( user );

			// Find User Node based on user id.
			if( !string.IsNullOrWhiteSpace( DeviceJson ) )
			{
				// First Parse JSON.
				JObject jsonObj = JObject.Parse( DeviceJson );

				if( jsonObj != null )
				{
					JArray userNodes = ( (JArray)jsonObj[ "user" ] );

					if( userNodes != null )
					{
						int count = userNodes.Children().Count();

						// Remove matching user nodes.
						for( int iUserCounter = count - 1; iUserCounter >= 0; iUserCounter-- )
						{
							// A node matches only when both its "id" and its numeric "type" agree
							// with the user. The backward loop keeps the remaining indices valid
							// after each RemoveAt.
							int userType = (int)userNodes[ iUserCounter ][ "type" ];
							string designator = (string)userNodes[ iUserCounter ][ "id" ];

							if( designator == user.Designator && userType == (int)user.UserType )
							{
								bool removeNode = true;

								if( userType == (int)RalbeRex.Algorithm.Enum.eUserType.Refdes )
								{
									// Refdes users must also match on "plx". For example, a Refdes
									// user "R1" with file "a.plx" keeps any "R1" node whose plx is
									// "b.plx" or missing.
									string mpn = (string)userNodes[ iUserCounter ][ "plx" ];

									if( mpn == null || mpn != user.AssosciatedPLXFile )
									{
										removeNode = false;
									}
								}

								if( removeNode )
								{
									userNodes.RemoveAt( iUserCounter );
								}
							}
						}

						// The JSON is written back only when a "user" array exists, and without
						// indentation.
						DeviceJson = jsonObj.ToString( Newtonsoft.Json.Formatting.None );
					}
				}
			}
		}
	}
}
