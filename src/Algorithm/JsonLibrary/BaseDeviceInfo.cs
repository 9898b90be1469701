/*
 * Holds the properties shared by device records: a device type string, its list of users, a map of
 * alternates and an algorithm type. Both constructors fill every property, so none starts null
 * unless a caller passes null. The parameterised constructor calls MapAlgoType, so the algorithm
 * type usually comes from the device type's first character rather than from the argument.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalbeRex.Application.GeneralViewModel;

namespace RalbeRex.Algorithm.JsonLibrary
{
	// Common properties for device type.
	public class BaseDeviceInfo
	{
		public string DeviceType { get; set; }

		public List< User > Users { get; set; }

		public Dictionary< string, int > Alternates { get; set; }

		public AlgorithmType AlgoType { get; set; }

		// Default Constructor for members.
		protected BaseDeviceInfo()
		{
			DeviceType = string.Empty;

			// Users and Alternates start as empty collections so callers can add to them without
			// null checks.
			Users = new List< User >();

			Alternates = new Dictionary< string, int >();

			AlgoType = AlgorithmType.UNKNOWN;
		}

		// Constructor with params for members.
		protected BaseDeviceInfo( string deviceType, List< User > users, AlgorithmType algoType )
		{
			DeviceType = deviceType;

			// The caller's list is stored as is, not copied, so later changes to it show up here.
			Users = users;

			// Alternates always starts empty here; no constructor parameter fills it.
			Alternates = new Dictionary< string, int >();

			AlgoType = algoType;

			// This can overwrite the algoType argument, as MapAlgoType explains.
			MapAlgoType();
		}

		// Map Algorithm Type based on first character of device type.
		protected void MapAlgoType()
		{
			// An empty DeviceType or an OCV type leaves AlgoType unchanged. Otherwise the first
			// character alone decides the result, and the match is case-sensitive: "s100" gives S,
			// but "S100" falls to UNKNOWN.
			if( DeviceType != string.Empty && AlgoType != AlgorithmType.OCV )
			{
				switch( DeviceType.First() )
				{
					case 's': AlgoType = AlgorithmType.S; break;

					case 'z': AlgoType = AlgorithmType.Z; break;

					case 'c': AlgoType = AlgorithmType.C; break;

					case 'r': AlgoType = AlgorithmType.R; break;

					case 't': AlgoType = AlgorithmType.T; break;

					case 'b': AlgoType = AlgorithmType.B; break;

					// Only the first two characters are checked here: "pa12" gives P, and "pb12"
					// gives O.
					case 'p': AlgoType = ( ( DeviceType.Substring( 0, 2 ) == "pa" ) ? AlgorithmType.P : AlgorithmType.O ); break;

					case 'd': AlgoType = AlgorithmType.D; break;

					case 'a': AlgoType = AlgorithmType.A; break;

					case 'e': AlgoType = AlgorithmType.E; break;

					case 'u': AlgoType = AlgorithmType.U; break;

					case 'q': AlgoType = AlgorithmType.Q; break;

					case 'x': AlgoType = AlgorithmType.X; break;

					case 'k': AlgoType = AlgorithmType.K; break;

					default: AlgoType = AlgorithmType.UNKNOWN; break;
				}
			}
		}
	}
}
