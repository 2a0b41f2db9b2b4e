/*
 * Holds replay result codes and replay flag bits as static UInt32 values that callers compare
 * against or combine.
 */
namespace ZensaRo
{
	using System;
	
	// this class encapsulates the constants relating to replay results
	public class TestResult
	{
		public static System.UInt32 REPLAYED              = 0;
		public static System.UInt32 REPLAY_DELAYED        = 1;
		public static System.UInt32 REPLAY_FAILED         = 2;
		public static System.UInt32 WINDOW_NOT_FOUND      = 3;
		public static System.UInt32 CONTAINER_NOT_FOUND   = 4;
		
		/// <summary>
		/// Each flag is a distinct single bit, so flags can be ORed together: FLAG_CLEAR |
		/// FLAG_NEWWIN gives 0x300000.
		/// </summary>
		public static System.UInt32 FLAG_CLEAR    = 0x100000;
		public static System.UInt32 FLAG_NEWWIN   = 0x200000;
		public static System.UInt32 FLAG_DONTFILL = 0x400000;
	}
}
