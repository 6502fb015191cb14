/*
 * Clears cached head picture folders under HandleSpaceManager.HeadJPGDirPath and passes upload and
 * refresh requests on to this class's UploadCustomHead and UpdateCustomHead. Folder work goes
 * through FileTools, while Clear only resets in-memory fields.
 */
namespace Game.Brivotra
{
    using System;
    using Game.Brivotra.CommunitySystem.Draw;
    using UnityEngine;

    public partial class CustomHeadManager
    {
        private string localCustomHeadBigPic;
        private string localCustomHeadSamllPic;
        private Texture2D reUploadTex;
        private Texture2D reUploadTex_Small;

        /// <summary>
        /// Keeps the BigTex folder but removes its files and subfolders; a missing BigTex is left
        /// missing.
        /// </summary>
        public void ClearBigTexCache()
        {
            string path = HandleSpaceManager.HeadJPGDirPath + "/BigTex";
            if (FileTools.isDirectoryExists(path))
            {
                FileTools.deleteDirectory(path, true);
                FileTools.createDirectory(path);
            }
        }

        public void ClearSmallTexCache()
        {
            string path = HandleSpaceManager.HeadJPGDirPath + "/SmallTex";
            if (FileTools.isDirectoryExists(path))
            {
                FileTools.deleteDirectory(path, true);
                FileTools.createDirectory(path);
            }
        }

        /// <summary>
        /// Removes every file and subfolder under the head folder, then recreates BigTex and
        /// SmallTex empty. A missing head folder is left missing, and neither subfolder is created.
        /// </summary>
        public void ClearTexCache()
        {
            string headJPGDirPath = HandleSpaceManager.HeadJPGDirPath;
            if (FileTools.isDirectoryExists(headJPGDirPath))
            {
                FileTools.deleteDirectory(headJPGDirPath, true);
                FileTools.createDirectory(headJPGDirPath + "/BigTex");
                FileTools.createDirectory(headJPGDirPath + "/SmallTex");
            }
        }

        /// <summary>
        /// The small picture is the byte array returned by ConvertTex(bigPic, 100, 100). The
        /// texture, mode and result callback are handed on unchanged.
        /// </summary>
        public void UploadCustomHeadLua(Texture2D bigPic, string mode, Action<bool> result)
        {
            byte[] samllPic = this.ConvertTex(bigPic, 100, 100);
            this.UploadCustomHead(bigPic, samllPic, mode, result);
        }

        public void UpdateCustomHeadLua(Action<bool, Texture2D> callback)
        {
            this.UpdateCustomHead(callback);
        }

        /// <summary>
        /// Nulls the four picture fields; cached files on disk stay.
        /// </summary>
        public void Clear()
        {
            this.localCustomHeadBigPic = null;
            this.localCustomHeadSamllPic = null;
            this.reUploadTex = null;
            this.reUploadTex_Small = null;
        }

        public static CustomHeadManager Instance { get; private set; }
    }
}
