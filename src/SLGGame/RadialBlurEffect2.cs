/*
 * Applies a radial blur set by one number. A material made from the shader takes the current
 * factor once per frame, after all Update calls.
 */
using UnityEngine;

namespace SLGGame
{
    /// <summary>
    /// 摄像机的径向模糊后处理: 用shader创建材质, 每帧把模糊系数写入材质, 由渲染时的全屏绘制使用
    /// </summary>
    public class RadialBlurEffect2 : MonoBehaviour
    {
        /// <summary>
        /// 径向模糊shader
        /// </summary>
        public Shader shader;

        /// <summary>
        /// 模糊系数, 0为不模糊
        /// </summary>
        public float blurFactor;

        private Material _m_mMaterial;

        /// <summary>
        /// 后处理使用的材质, 没有shader时为空
        /// </summary>
        public Material material
        {
            get
            {
                // Created on first access. While shader is null it returns null and tries again on
                // later accesses, so assigning a shader later still works.
                if (null == _m_mMaterial && null != shader)
                {
                    _m_mMaterial = new Material(shader);
                }
                return _m_mMaterial;
            }
        }

        private void LateUpdate()
        {
            if (null != material)
            {
                // Written every frame, so changes to blurFactor made in the inspector or by other
                // scripts appear on the next frame.
                material.SetFloat("_BlurFactor", blurFactor);
            }
        }
    }
}
