/*
 * Warning-area model whose pool request shapes the loaded item. X and Z scale come from the two
 * radii and Y scale is zero. A material using the Custom/nx_sector shader also gets its angle, its
 * color and a _BlowUp of 0.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// 警告范围模型
    /// </summary>
    public class WarningModel : GameItemModel
    {
        Material m_material;
        float m_fltRadiusX;
        float m_fltRadiusZ;
        float m_fltAngle;
        Color m_color;
        float m_inRadius;

        public WarningModel(string strModePrefab, string strItemPoolType, float fltRadiusX, float fltRadiusZ,
            float fltAngle, float inRadius, Color fltColor, GameItemLoadCall call = null, object parms = null)
            : base((GameModelItem)null)
        {
            m_fltRadiusX = fltRadiusX;
            m_fltRadiusZ = fltRadiusZ;
            m_fltAngle = fltAngle;
            m_inRadius = inRadius;
            m_color = fltColor;
            GameModelPool.Instance.GetModel(strModePrefab, strItemPoolType, delegate(GameModelItem modelItem)
            {
                gameItem = modelItem;
                gameItem.transform.localScale = new Vector3(fltRadiusX, 0.0f, fltRadiusZ);
                m_material = gameItem.GetComponent<MeshRenderer>().material;
                // Other shaders keep their own parameters; only the scale is applied to them.
                if (m_material.shader.name == "Custom/nx_sector")
                {
                    m_material.SetFloat("_Angle", fltAngle);
                    m_material.SetColor("_MainColor", fltColor);
                    m_material.SetFloat("_BlowUp", 0f);
                }
            });
        }

        public void SetGameItemScale(float fltScale)
        {
            // Does nothing until the load callback has cached the material; a value written
            // afterwards replaces the initial _BlowUp of 0.
            if (null != m_material)
            {
                m_material.SetFloat("_BlowUp", fltScale);
            }
        }

        public override void Destory()
        {
            base.Destory();
        }
    }
}
