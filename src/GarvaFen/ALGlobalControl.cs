/*
 * Holds one shared instance of global settings, which the static initializer creates and the
 * instance property returns; the only setting is a layer mask for map items.
 */
using UnityEngine;

namespace GarvaFen
{
	public class ALGlobalControl
	{
		private static ALGlobalControl g_instance = new ALGlobalControl();
		
		//=================================================================================================
		//-----------------------------------------------
		// instance
		//-----------------------------------------------		
		public static ALGlobalControl instance
		{
			get
			{
				if(null == g_instance)
				{
					g_instance = new ALGlobalControl();
				}
				return g_instance;
			}
		}	
		
		/// <summary>
		/// ~0 sets every bit, so by default the mask covers all layers.
		/// </summary>
		public int mapItemLayerMask					= ~0;
		
		//=================================================================================================
		// 构造
		//-----------------------------------------------
		// ALGlobalControl / ALGlobalControl
		//-----------------------------------------------
		protected ALGlobalControl()
		{}
	}
}
