/*
 * Attribute kinds numbered 0 to 44 in an sbyte by declaration order, with None at 0; inserting a
 * member shifts every later number and leaves the trailing comments wrong.
 */
namespace SLGGame.RefData
{
	public enum EnumAttribute : sbyte
	{
		None ,// = 0
		strength ,// = 1
		intellect ,// = 2
		physique ,// = 3
		politics ,// = 4
		charm ,// = 5
		troops ,// = 6
		/// <summary>
		/// Hero stats take 7 to 10, and the soldier counterparts take 35 to 38.
		/// </summary>
		heroPhyAtk ,// = 7
		heroMagAtk ,// = 8
		heroPhyDef ,// = 9
		heroMagDef ,// = 10
		hp ,// = 11
		anger ,// = 12
		moveSpeed ,// = 13
		atkSpeed ,// = 14
		atkRange ,// = 15
		lockRange ,// = 16
		modelScale ,// = 17
		dodgeValue ,// = 18
		critValue ,// = 19
		percisionValue ,// = 20
		critResistValue ,// = 21
		critDamagePer ,// = 22
		physDmgBounus ,// = 23
		physDmgReduction ,// = 24
		magicDmgBounus ,// = 25
		magicDmgReduction ,// = 26
		normalAtkDmgBounus ,// = 27
		normalAtkDmgReduction ,// = 28
		skillDmgBounus ,// = 29
		skillDmgReduction ,// = 30
		finalDmgBounus ,// = 31
		finalDmgReduction ,// = 32
		leechPer ,// = 33
		soldierHp ,// = 34
		soldierPhyAtk ,// = 35
		soldierMagAtk ,// = 36
		soldierPhyDef ,// = 37
		soldierMagDef ,// = 38
		soldierWeight ,// = 39
		soldierCost ,// = 40
		skillLevel ,// = 41
		quality ,// = 42
		determined ,// = 43
		/// <summary>
		/// The last value is 44, which leaves room up to sbyte's maximum of 127.
		/// </summary>
		magicRestraintBounus ,// = 44
	}
}
