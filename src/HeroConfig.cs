/// <summary>
/// An enemy hero of a match: its prefab id, level, skin, attribute bonuses and items (item ids, or null).
/// </summary>
public class HeroConfig
{
	public struct HERO_ATTRIBUTES
	{
		public float hp;
		public float damage;
		public float armor;
		public float attackSpeed;
		public float moveSpeed;
		public float regen;

		public HERO_ATTRIBUTES(float hp, float damage, float armor, float attackSpeed, float moveSpeed, float regen)
		{
			this.hp = hp;
			this.damage = damage;
			this.armor = armor;
			this.attackSpeed = attackSpeed;
			this.moveSpeed = moveSpeed;
			this.regen = regen;
		}
	}

	public string id;
	public int level;
	public int skin;
	public HERO_ATTRIBUTES attributes;
	public int[] items;

	public HeroConfig(string id, int level, int skin, HERO_ATTRIBUTES attributes, int[] items)
	{
		this.id = id;
		this.level = level;
		this.skin = skin;
		this.attributes = attributes;
		this.items = items;
	}
}
