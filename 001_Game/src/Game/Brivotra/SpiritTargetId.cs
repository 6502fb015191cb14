/*
 * Integer ids for the Free, Chasing and Depute target states.
 */
using UnityEngine;

namespace Game.Brivotra
{
	class SpiritTargetId
	{
		public static int Free      = 1;
		
		public static int Chasing			= 2;
		
		public static int Depute		 	= 3;
	}

}
