// Stands in for CodeStage Anti-Cheat's ObscuredInt (CodeStage.AntiCheat.ObscuredTypes): here a plain
// int value. It converts to and from int both ways, so int arithmetic and comparisons apply.
namespace CodeStage.AntiCheat.ObscuredTypes
{
	public struct ObscuredInt
	{
		int value;

		public ObscuredInt(int value)
		{
			this.value = value;
		}

		public static implicit operator ObscuredInt(int value)
		{
			return new ObscuredInt(value);
		}

		public static implicit operator int(ObscuredInt obscured)
		{
			return obscured.value;
		}

		public override string ToString()
		{
			return value.ToString();
		}
	}
}
