/*
 * Numbers the scene change steps 1 to 4 in order: free resources, leave the old scene, then start
 * and finish entering the new one.
 */
using UnityEngine;

using PureMVC.Interfaces;

using Game.Brivotra;

using Game;


namespace Game.Brivotra
{	
	public class SceneLoadingState
	{
		public const int intReleaseRes = 1;
		public const int intOutLastSceneEnd = 2;
		public const int intEnterNewSceneStart = 3;
		public const int intEnterNewSceneEnd = 4;
	}
}
