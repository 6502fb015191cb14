using UnityEngine;

namespace Game.Scene
{
    /// <summary>
    /// Component of the "Shader/ShadersListObj" prefab: the shaders the game registers at login.
    /// </summary>
    public class ShadersList : MonoBehaviour
    {
        public Shader[] shaderList;
        public Shader[] uiShaderList;
    }
}
