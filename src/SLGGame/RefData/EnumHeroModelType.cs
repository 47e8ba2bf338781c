/*
 * Declares MODEL_3D 0 and MODEL_2D 1; a default value means MODEL_3D.
 */
namespace SLGGame.RefData
{
	public enum EnumHeroModelType : sbyte
	{
		MODEL_3D ,// = 0
		MODEL_2D ,// = 1
	}
}
