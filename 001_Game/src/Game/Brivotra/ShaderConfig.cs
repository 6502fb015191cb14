/*
 * Holds the shader name strings used by UI and character effects, and keeps a registry that maps
 * names to shaders. ShaderConfig and ShaderEffectType only supply names. ShaderManager is a single
 * instance, created lazily, whose dictionary is filled by AddShader and read by GetShader; it
 * loads nothing on its own.
 */
using System.Collections;
using System.Collections.Generic;
using LitJson;
using Resource;

/// <summary>
/// 现有的Shader名称
/// </summary>
namespace Game.Brivotra
{
    public class ShaderConfig
    {
        /// <summary>
        /// These path fields are static rather than const, so other code can reassign them at
        /// runtime; the const names below cannot change.
        /// </summary>
        public static string UIGrayPath = "Custom/UI/nx_ui_gray";//UI灰度着色器
        public static string UIGrayVerticalPath = "Custom/UI/nx_ui_gray_vertical" ;//UI垂直灰度 
        public static string UIRegionClipPath = "Custom/UI/nx_ui_region_clip";
        public const string UISplitAlpha = "Custom/UI/nx_ui_split_alpha";
        public const string UICameraTexNormal = "Custom/UI/nx_ui_texture";
        public static string UIColorAdditivePath = "Custom/Transparent/nx_color_additive"; //渐变元素
    }

    /// <summary>
    /// 现有的Shader名称
    /// </summary>
    public class ShaderEffectType
    {
        public const string AlphaChange = "Custom/Active/nx_alpha_change";
        public const string BeAttack = "Custom/Active/nx_character_beattack";
        public const string Character = "Custom/nx_character";
        public const string CharacterOcclusion = "Custom/nx_character_occlusion";
        public const string CharacterClose = "Custom/nx_character_close";
    }



    /// <summary>
    /// 管理Shader的类
    /// 已经注册在LUA中
    /// </summary>
    public class ShaderManager
    {
        private static ShaderManager manager;
        /// <summary>
        /// Keys are the names passed to AddShader, which need not match the shader's own name.
        /// </summary>
        private Dictionary<string, UnityEngine.Shader> m_shaderDic = new Dictionary<string, UnityEngine.Shader>();
        public static ShaderManager Instance
        {
            get
            {
                if (manager == null)
                {
                    manager = new ShaderManager();
                    manager.Init();
                }
                return manager;
            }
        }

        private void Init()
        {
        }

        public void AddShader(string name, UnityEngine.Shader shader)
        {
            // The first registration wins: a later AddShader with the same name is ignored, not
            // replaced.
            if (m_shaderDic.ContainsKey(name) == false)
            {
                m_shaderDic.Add(name, shader);
            }
        }

        public UnityEngine.Shader GetShader(string name)
        {
            // Unknown names return null, so callers must check the result before using the shader.
            if (m_shaderDic.ContainsKey(name))
            {
                return m_shaderDic[name];

            }

            return null;
        }

        public void SetParam(string name, Hashtable ht)
        {
            if (m_shaderDic.ContainsKey(name))
            {
                UnityEngine.Shader shader = m_shaderDic[name];
            }
        }
    }
}
