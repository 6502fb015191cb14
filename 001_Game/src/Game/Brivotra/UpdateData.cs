using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using UnityEngine;

namespace Game.Brivotra
{
	/// <summary>
	/// State for one download; the target file is created or overwritten as soon as this is built.
	/// </summary>
	class WebReqState
	{
        public System.IO.FileStream fs;
        public System.IO.Stream OrginalStream;
        public HttpWebResponse WebResponse;
        public int totalReadSize;

        public WebReqState(String path)
        {
            fs = new FileStream(path, FileMode.Create);
            totalReadSize = 0;
        }

        /// <summary>
        /// Closes the file, the response stream and the response after a failed read; each close
        /// goes on even if an earlier one throws.
        /// </summary>
        public void Close()
        {
            try { fs.Close(); } catch (Exception) { }
            try { OrginalStream.Close(); } catch (Exception) { }
            try { WebResponse.Close(); } catch (Exception) { }
        }
	}
	
	/// <summary>
	/// One file to download: source url, target path, resource type and file info.
	/// </summary>
	public class WebReqData
	{
		public string url;
		public string savepath;
		public int restype;
		public Resource.UpdateFileInfo fileInfo;
	}
}
