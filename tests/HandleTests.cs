/*
 * Tests for CoreHandle, FaceHandle and RegWizardHandle. Each test allocates a face with NewFace,
 * wraps it and clones the handle. DisposeCloneTwice then checks that the clone shares the face,
 * that cloning raises the count to 2, and that disposing the clone twice releases it only once.
 * Two more tests cover a clone given back by its finalizer and handles on null faces.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Xunit;

// the handles on faces that each test allocates with one reference, as the native engine would
public unsafe class HandleTests
{
	/// <summary>
	/// Casting to BaseFace* works for every face type because each face struct starts with its
	/// BaseFace, so mRefs sits at the start of the block.
	/// </summary>
	static BaseFace* NewFace(int size)
	{
		BaseFace* face = (BaseFace*)Marshal.AllocHGlobal(size);
		face->mRefs = 1;
		return face;
	}

	// disposing the clone twice drops the count to 1 once; the clone goes false, the original stays true
	static void DisposeCloneTwice(IDisposable clone, BaseFace* face, Func<bool> cloneHolds, Func<bool> originalHolds)
	{
		Assert.Equal(2, face->mRefs);
		clone.Dispose();
		clone.Dispose();
		Assert.Equal(1, face->mRefs);
		Assert.False(cloneHolds());
		Assert.True(originalHolds());
	}

	[Fact]
	public void CoreHandleCloneSharesTheCore()
	{
		ValmeTo.Core* core = (ValmeTo.Core*)NewFace(sizeof(ValmeTo.Core));
		using CoreHandle handle = new CoreHandle(core);
		CoreHandle clone = (CoreHandle)handle.Clone();
		Assert.True(clone.op_MemberSelection() == core);
		DisposeCloneTwice(clone, &core->mFace, () => clone, () => handle);
	}

	[Fact]
	public void FaceHandleCloneSharesTheFace()
	{
		BaseFace* face = NewFace(sizeof(BaseFace));
		using FaceHandle handle = new FaceHandle(face);
		FaceHandle clone = (FaceHandle)handle.Clone();
		Assert.True(clone);
		DisposeCloneTwice(clone, face, () => clone, () => handle);
	}

	[Fact]
	public void RegWizardHandleCloneSharesTheWizard()
	{
		ValmeTo.RegWizard* wizard = (ValmeTo.RegWizard*)NewFace(sizeof(ValmeTo.RegWizard));
		using RegWizardHandle handle = new RegWizardHandle(wizard);
		RegWizardHandle clone = (RegWizardHandle)handle.Clone();
		Assert.True(clone.op_MemberSelection() == wizard);
		DisposeCloneTwice(clone, &wizard->mFace, () => clone, () => handle);
	}

	/// <summary>
	/// Without inlining, the dropped clone is unreachable once this frame returns, so GC.Collect
	/// can finalize it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static void CloneAndDrop(FaceHandle handle)
	{
		handle.Clone();
	}

	[Fact]
	public void FinalizedCloneGivesItsReferenceBack()
	{
		BaseFace* face = NewFace(sizeof(BaseFace));
		using FaceHandle handle = new FaceHandle(face);
		CloneAndDrop(handle);
		Assert.Equal(2, face->mRefs);
		GC.Collect();
		GC.WaitForPendingFinalizers();
		Assert.Equal(1, face->mRefs);
	}

	[Fact]
	public void HandleOnNullFaceIsEmpty()
	{
		CoreHandle handle = new CoreHandle((ValmeTo.Core*)null);
		CoreHandle clone = (CoreHandle)handle.Clone();
		Assert.False(handle);
		Assert.False(clone);
		// A null handle must convert to false rather than throw.
		Assert.False((CoreHandle)null);
		handle.Dispose();
		clone.Dispose();
	}
}
