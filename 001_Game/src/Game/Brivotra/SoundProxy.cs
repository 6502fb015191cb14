/*
 * A proxy named "Sound" with no members beyond its base.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;



namespace Game.Brivotra
{
	public class SoundProxy : SerializeProxy
	{
		public SoundProxy():base("Sound")
		{
		}
		
	}
}
