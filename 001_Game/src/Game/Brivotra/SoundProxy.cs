using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;

using Game.Resource;
using IPhone.Utils;


namespace Game.Brivotra
{
	/// <summary>
	/// Registered under the name "Sound".
	/// </summary>
	public class SoundProxy : SerializeProxy
	{
		public SoundProxy():base("Sound")
		{
		}
		
	}
}
