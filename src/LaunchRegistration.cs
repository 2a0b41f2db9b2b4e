namespace ZensaRo
{
	using System;

	// this class encapsulates the constants relating to launching a registration
	public class LaunchRegistration
	{
		public static System.UInt32 SUCCESS = 0;
		public static System.UInt32 FAILURE = 1;

		/// <summary>
		/// This bit lies above the TestResult flag bits, so the two never overlap.
		/// </summary>
		public static System.UInt32 FLAG_USEDEFBROWSER = 0x800000;
	}
}
