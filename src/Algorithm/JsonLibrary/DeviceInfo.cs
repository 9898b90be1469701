/*
 * Pairs the common device properties with a search area and adds copy, update and user-removal
 * operations. The type is remapped from the device type on construction and on every update.
 */
using System.Collections.Generic;

namespace RalbeRex.Algorithm.JsonLibrary
{
	public class DeviceInfo : BaseDeviceInfo
	{
		public Search SearchArea { get; set; }

		public DeviceInfo() : base()
		{
			SearchArea = new Search();
		}

		public DeviceInfo( string deviceType, List< User > users, Search searchArea, AlgorithmType algoType ) : base( deviceType, users, algoType )
		{
			SearchArea = searchArea;

			MapAlgoType();
		}

		public DeviceInfo Clone()
		{
			// This is a shallow copy: Users, Alternates and SearchArea refer to the same objects
			// as the original. The copy also skips MapAlgoType because AlgoType is copied
			// directly.
			return new DeviceInfo() { DeviceType = DeviceType, Users = Users, Alternates = Alternates, AlgoType = AlgoType, SearchArea = SearchArea };
		}

		public void UpdateDeviceInfo( string deviceType, List< User > users, Search searchArea, AlgorithmType algoType = AlgorithmType.UNKNOWN )
		{
			DeviceType = deviceType;

			Users = users;

			SearchArea = searchArea;

			AlgoType = algoType;

			// With the default argument, AlgoType comes only from the first letter of deviceType,
			// or stays UNKNOWN when deviceType is empty.
			MapAlgoType();
		}

		public void RemoveUser( string remove_model )
		{
			if( !string.IsNullOrWhiteSpace( remove_model ) )
			{
				// The loop walks backwards so that RemoveAt does not shift entries that are still
				// to be checked. Every user whose Designator matches is removed, whatever its
				// type.
				for( int iUserCounter = Users.Count - 1; iUserCounter >= 0; iUserCounter-- )
				{
					if( Users[ iUserCounter ].Designator == remove_model )
					{
						Users.RemoveAt( iUserCounter );
					}
				}
			}
		}
	}
}
