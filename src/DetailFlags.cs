namespace ZensaRo
{
	using System;
	
	// this class encapsulates all the constants relating to text detection
	public  class DetailFlags
	{
		/// <summary>
		/// Each flag is a single distinct bit; FLAG_ALL sets every bit, covering any combination.
		/// </summary>
		public static System.UInt32 FLAG_RADIO  = 0x20;
		public static System.UInt32 FLAG_CHECK  = 0x10;
		public static System.UInt32 FLAG_SELECT = 0x8;
		public static System.UInt32 FLAG_TEXT   = 0x4;
		public static System.UInt32 FLAG_IMAGE  = 0x2;
		public static System.UInt32 FLAG_BUTTON = 0x1;
		public static System.UInt32 FLAG_ALL    = 0xFFFFFFFF;
	}
}
