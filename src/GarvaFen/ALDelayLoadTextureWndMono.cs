/*
 * Puts a texture on the RawImage of the same GameObject: setTexture looks up and caches that
 * component on its first call, then assigns the texture, and reset clears it again. The indexInfo
 * field is not read here.
 */
using UnityEngine;
using UnityEngine.UI;

namespace GarvaFen
{
	public class ALDelayLoadTextureWndMono : MonoBehaviour
	{
		public ALBasicResIndexInfo indexInfo;
		
		private RawImage _m_riTextureImage;
		
		//=================================================================================================	
		//-----------------------------------------------
		// setTexture / setTexture
		//-----------------------------------------------
		public void setTexture(Texture _texture)
		{
			if(null == this._m_riTextureImage)
			{
				this._m_riTextureImage = this.GetComponent<RawImage>();
			}
			
			if(null != this._m_riTextureImage)
			{
				this._m_riTextureImage.texture = _texture;
			}
		}		
		
		//-----------------------------------------------
		// reset / reset
		//-----------------------------------------------		
		public void reset()
		{
			// If setTexture was never called, the cache is still null and reset does nothing.
			if(null != this._m_riTextureImage)
			{
				this._m_riTextureImage.texture	= null;
			}	
		}		
	}
}
