/*
 * Declares sbyte codes ALLY 0 to SELFALLY 3; a default value means ALLY.
 */
namespace SLGGame.RefData
{
	public enum EnumETRelationType : sbyte
	{
		ALLY ,// = 0
		ENEMY ,// = 1
		SELF ,// = 2
		SELFALLY ,// = 3
	}
}
