/*
 * Records which asset bundles under StreamingAssets get requested. AddABRecord resolves a name to
 * a bundle file, or to the bundle named after its folder. The first time a path is seen, it is
 * appended to needAsset.txt in the data folder and copied into a NeedAssets folder there. The
 * first call also sets up the shared state: it either wipes the old record and copies or reloads
 * the record, and then it scans StreamingAssets. The two path lists are static, while the init
 * flag and options belong to each component.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

public class PickABTool : MonoBehaviour {
    private static List<string> allProjPathAB = new List<string>();
    private static List<string> loadedAB = new List<string>();
    public static List<string> LoadedAB
    {
        get { return loadedAB; }
    }

	/// <summary>
	/// Set in Awake, so it points at the most recently awakened component.
	/// </summary>
	public static PickABTool instance;
	public bool isPickUpAB = false;
	/// <summary>
	/// When true, the first AddABRecord call deletes the record file and the NeedAssets folder
	/// instead of reloading the record.
	/// </summary>
	public bool isDeleteRecord = false;
    private bool isInit = false;
    private string needAssetName = "needAsset.txt";
    /// <summary>
    /// Chooses whether CopyFile mirrors the subfolders under StreamingAssets or flattens the names
    /// into NeedAssets.
    /// </summary>
    public bool isContainFolder = true;

    private void Awake()
    {
        instance = this;
    }

	public void AddABRecord(string path)
    {
		// The full path is built from the streaming-assets root, where the update part loads
		// bundles from, so it matches the slash-normalised paths from GetAllABPath.
		string str = Application.streamingAssetsPath + "/" + path + ".assetbundle";
		str = str.Trim ();
        if (!isInit)
        {
            if (isDeleteRecord)
            {
                //删除，清空
                DelAllRecord();
            }
            else
            {
                //通过文件，得到加载过的
                loadedAB = ReadTxtRecord();
            }
            // Scanned once per component, so bundles added to StreamingAssets afterwards are not
            // matched.
            GetAllABPath(Application.streamingAssetsPath, ref allProjPathAB);
            isInit = true;
        }

		if (!allProjPathAB.Contains (str)) {
			//去掉具体文件，匹配其所在文件夹
			int charLastIndex = str.LastIndexOf ("/");
			// This is the length from the last '/' up to ".assetbundle". The Remove turns
			// ".../ui/panel/a.assetbundle" into ".../ui/panel.assetbundle", the bundle named after
			// the folder.
			int charIndex = str.IndexOf (".assetbundle") -charLastIndex;
			str = str.Remove (charLastIndex, charIndex );
		}
		// Names that match neither a bundle file nor a folder bundle are ignored and never
		// recorded.
		if (!allProjPathAB.Contains (str)) {
			return;
		}

        // The in-memory check keeps a path from being written or copied twice, and that includes
        // paths reloaded from the record file.
        if (!loadedAB.Contains(str))
        {
            //缓存到内存里
            loadedAB.Add(str);
            //同时写到file里去
            StartCoroutine(WriteInTxt(str));
            StartCoroutine(CopyFile(str));
        }
    }

    IEnumerator CopyFile(string srcPath)
    {
        // Both coroutines wait for the end of the frame, so the record and the copy happen after
        // AddABRecord has returned.
        yield return new WaitForEndOfFrame();

        string tarPath = Application.dataPath + "/NeedAssets/";

        try
        {
            DirectoryInfo diretoryInfo;
            if (!Directory.Exists(tarPath))
            {
                diretoryInfo = Directory.CreateDirectory(tarPath);
            }
            else
            {
                diretoryInfo = new DirectoryInfo(tarPath);
            }

            FileInfo file = new FileInfo(srcPath);
            if (file.Exists)
            {
                if (isContainFolder)
                {
                    // Keeps the path below StreamingAssets, and Remove below drops the file name,
                    // leaving the target folder.
                    string folderName = tarPath + srcPath.Substring(srcPath.IndexOf("StreamingAssets")+ "StreamingAssets".Length + 1);
                    folderName = folderName.Remove(folderName.LastIndexOf('/') + 1);
                    string fileName = srcPath.Substring(srcPath.LastIndexOf('/') + 1);
                    if (!Directory.Exists(folderName))
                    {
                        diretoryInfo.CreateSubdirectory(folderName.Substring(tarPath.Length));
                    }
                    // CopyTo without overwrite throws IOException if the copy already exists, and
                    // the catch below logs it. E.g. ".../StreamingAssets/ui/a.assetbundle" is
                    // copied to NeedAssets/ui/a.assetbundle.
                    file.CopyTo(folderName + fileName);
                }
                else
                {
                    // Flattened mode puts every file directly in NeedAssets, with '/' turned into
                    // '_' to keep names unique, e.g. "ui/a.assetbundle" becomes "ui_a.assetbundle".
                    string fileName = srcPath.Substring(srcPath.IndexOf("StreamingAssets") + "StreamingAssets".Length + 1).Replace('/', '_');
                    file.CopyTo(tarPath + fileName, false);
                }
            }
            else
            {
                Debug.LogError("出错了，文件不存在：" + srcPath);
            }
        }
        catch (IOException io)
        {
            Debug.LogError("出错了：" + io.Message);
        }
    }

    IEnumerator WriteInTxt(string writeInfo)
    {
        yield return new WaitForEndOfFrame();

        FileInfo fileInfo = new FileInfo(Application.dataPath + "/" + needAssetName);
        StreamWriter sw;
        if (!fileInfo.Exists)
        {
            sw = fileInfo.CreateText();
        }
        else
        {
            sw = fileInfo.AppendText();
        }
        string keyStr = "StreamingAssets/";
        // Only the part after "StreamingAssets/" is written, and ReadTxtRecord puts the same prefix
        // back on when it reads.
        writeInfo = writeInfo.Substring(writeInfo.IndexOf(keyStr) + keyStr.Length);
        sw.WriteLine(writeInfo);
        sw.Close();
        sw.Dispose();
    }

    private List<string> ReadTxtRecord()
    {
        List<string> contentList = new List<string>();
        try
        {
            string path = Application.dataPath + "/" + needAssetName;
            // OpenOrCreate makes an empty file when none exists, so the first run returns an empty
            // list.
            FileStream fs = new FileStream(path, FileMode.OpenOrCreate);
            StreamReader sr = new StreamReader(fs);
            string content = sr.ReadLine();
            while (content != null)
            {
                // Each line is rebuilt into a full path and trimmed the same way AddABRecord
                // builds its paths, so Contains can match them.
                contentList.Add((Application.streamingAssetsPath + "/" + content).Trim());
                content = sr.ReadLine();
            }
            sr.Close();
            sr.Dispose();
        }
        catch (IOException io)
        {
            Debug.LogError("出错了：" + io.Message);
        }

        return contentList;
    }

    private void DelAllRecord()
    {
        // File.Delete does not throw when the file is missing, and the folder delete is recursive.
        File.Delete(Application.dataPath + "/" + needAssetName);
        if (Directory.Exists(Application.dataPath + "/NeedAssets/"))
            Directory.Delete(Application.dataPath + "/NeedAssets/",true);
    }

    private void GetAllABPath(string dirPath, ref List<string> dirs)
    {
		//遍历所有文件
		string[] fileStr = Directory.GetFiles(dirPath);
		foreach (string str in fileStr) {
			if(str.EndsWith(".assetbundle"))
			{
				// Backslashes from Windows listings become '/' so that entries equal the
				// '/'-joined paths that AddABRecord builds.
				string str1 = str.Replace("\\", "/");
				dirs.Add(str1);
			}
		}
		if (Directory.GetDirectories(dirPath).Length > 0) {
			// Depth-first: a folder's own bundle files are added before its subfolders are walked.
			foreach (string dir in Directory.GetDirectories(dirPath)) {
				GetAllABPath(dir, ref dirs);
			}
		}
    }

}
