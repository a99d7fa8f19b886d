namespace LordaVel
{
	/// <summary>
	/// State names of the LightHydroMotor_HydroDam_Motor entities.
	/// </summary>
	public static class LightHydroMotor_HydroDam_Motor
	{
		public static class State
		{
			public const string on = "on";
		}
	}
}
