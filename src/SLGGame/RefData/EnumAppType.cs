/*
 * Four kinds plus None, stored as sbyte and numbered from 0.
 */
namespace SLGGame.RefData
{
	public enum EnumAppType : sbyte
	{
		None ,// = 0
		MagicGun ,// = 1
		LandShip ,// = 2
		RocketCar ,// = 3
		MagicWheel ,// = 4
	}
}
