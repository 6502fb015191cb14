/*
 * Process-wide singleton that forwards inserts and lookups to a single KeyWordTree, so every word
 * inserted from anywhere stays in one shared word list for the rest of the run.
 */
using System;

namespace Game.Brivotra
{
	public class KeyWordTools
	{
		private static KeyWordTools _instance = new KeyWordTools();
		
		private KeyWordTree keyTree = new KeyWordTree();
		
		private KeyWordTools()
		{
		}
		
		public static KeyWordTools Instance
		{
			get
			{
				return _instance;
			}
		}
		
		public void Insert(string word)
		{
			keyTree.Insert(word);
		}
		
		public bool Query(string word)
		{
			return keyTree.Query(word);
		}
		
		public int QueryLength(string word)
		{
			return keyTree.QueryLength(word);
		}
		
		public string Replace(string word)
		{
			return keyTree.Replace(word);
		}
	}
}
