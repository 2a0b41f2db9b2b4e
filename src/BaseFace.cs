using System;
using System.Runtime.InteropServices;
using System.Threading;

// the part every native face starts with
public struct BaseFace
{
	// how many handles hold the face
	public Int32 mRefs;
}

namespace ValmeTo
{
	// the native engine's core face
	public struct Core
	{
		/// <summary>
		/// This must stay the first field, so that a pointer to the face can be cast to BaseFace*.
		/// </summary>
		public BaseFace mFace;
	}

	// the native engine's registration wizard face
	public struct RegWizard
	{
		/// <summary>
		/// This must stay the first field, so that a pointer to the face can be cast to BaseFace*.
		/// </summary>
		public BaseFace mFace;
	}
}

// this class counts the references on native faces
public static unsafe class FaceReferences
{
	// drops one reference and frees the face when the last one goes
	public static void Release(BaseFace* face)
	{
		// Interlocked lets two threads release at once with only the one that reaches zero freeing
		// the face.
		if (Interlocked.Decrement(ref face->mRefs) == 0)
			Marshal.FreeHGlobal((IntPtr)face);
	}

	// adds one reference
	public static void AddRef(BaseFace* face)
	{
		Interlocked.Increment(ref face->mRefs);
	}
}
