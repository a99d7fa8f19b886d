namespace LordaVel
{
	public static class MathUtil
	{
		/// <summary>
		/// Modulo with a result in [0, n) also for negative a, e.g. Mod(-1, 4) is 3.
		/// </summary>
		public static int Mod(int a, int n)
		{
			return ((a % n) + n) % n;
		}
	}
}
