using System;

public partial class CoreHandle : ICloneable, IDisposable
{
	private IntPtr mnpFace;

	// takes over the reference that the caller hands in
	public unsafe CoreHandle(ValmeTo.Core* face)
	{
		// There is no AddRef here, because the handle owns the caller's reference; a null face
		// gives an empty handle.
		mnpFace = new IntPtr(face);
	}

	// holds the same face as handle, with a reference of its own
	public unsafe CoreHandle(CoreHandle handle)
	{
		mnpFace = handle.mnpFace;
		// An empty source gives an empty copy with no reference to add.
		if (mnpFace != IntPtr.Zero)
			FaceReferences.AddRef((BaseFace*)mnpFace.ToPointer());
	}

	public virtual object Clone()
	{
		return new CoreHandle(this);
	}

	/// <summary>
	/// This is false for a null handle and for one already disposed.
	/// </summary>
	public static implicit operator bool(CoreHandle handle)
	{
		return handle != null && handle.mnpFace != IntPtr.Zero;
	}

	/// <summary>
	/// The pointer carries no reference of its own, is valid only while some handle holds the face,
	/// and is null after Dispose.
	/// </summary>
	public unsafe ValmeTo.Core* op_MemberSelection()
	{
		return (ValmeTo.Core*)mnpFace.ToPointer();
	}

	private unsafe void Release()
	{
		if (mnpFace != IntPtr.Zero)
		{
			void* face = mnpFace.ToPointer();
			// The field is cleared before releasing, so a second Dispose or the later finalizer
			// finds it zero and drops no second reference.
			mnpFace = IntPtr.Zero;
			FaceReferences.Release((BaseFace*)face);
		}
	}

	/// <summary>
	/// The release runs the same whether called from Dispose or from the finalizer.
	/// </summary>
	protected virtual void Dispose(bool disposing)
	{
		Release();
	}

	public void Dispose()
	{
		Dispose(true);
		// The reference is already given back, so the finalizer would have nothing to do.
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// This gives back the reference of a handle dropped without Dispose.
	/// </summary>
	~CoreHandle()
	{
		Dispose(false);
	}
}

public partial class FaceHandle : ICloneable, IDisposable
{
	private IntPtr mnpFace;

	// takes over the reference that the caller hands in
	public unsafe FaceHandle(BaseFace* face)
	{
		mnpFace = new IntPtr(face);
	}

	// holds the same face as handle, with a reference of its own
	public unsafe FaceHandle(FaceHandle handle)
	{
		mnpFace = handle.mnpFace;
		if (mnpFace != IntPtr.Zero)
			FaceReferences.AddRef((BaseFace*)mnpFace.ToPointer());
	}

	public virtual object Clone()
	{
		return new FaceHandle(this);
	}

	public static implicit operator bool(FaceHandle handle)
	{
		return handle != null && handle.mnpFace != IntPtr.Zero;
	}

	private unsafe void Release()
	{
		if (mnpFace != IntPtr.Zero)
		{
			void* face = mnpFace.ToPointer();
			// The field is cleared first so that a repeated Dispose releases nothing.
			mnpFace = IntPtr.Zero;
			FaceReferences.Release((BaseFace*)face);
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		Release();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	~FaceHandle()
	{
		Dispose(false);
	}
}

public partial class RegWizardHandle : ICloneable, IDisposable
{
	private IntPtr mnpFace;

	// takes over the reference that the caller hands in
	public unsafe RegWizardHandle(ValmeTo.RegWizard* face)
	{
		mnpFace = new IntPtr(face);
	}

	// holds the same face as handle, with a reference of its own
	public unsafe RegWizardHandle(RegWizardHandle handle)
	{
		mnpFace = handle.mnpFace;
		if (mnpFace != IntPtr.Zero)
			FaceReferences.AddRef((BaseFace*)mnpFace.ToPointer());
	}

	public virtual object Clone()
	{
		return new RegWizardHandle(this);
	}

	public static implicit operator bool(RegWizardHandle handle)
	{
		return handle != null && handle.mnpFace != IntPtr.Zero;
	}

	public unsafe ValmeTo.RegWizard* op_MemberSelection()
	{
		return (ValmeTo.RegWizard*)mnpFace.ToPointer();
	}

	private unsafe void Release()
	{
		if (mnpFace != IntPtr.Zero)
		{
			void* face = mnpFace.ToPointer();
			// The field is cleared first so that a repeated Dispose releases nothing.
			mnpFace = IntPtr.Zero;
			FaceReferences.Release((BaseFace*)face);
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		Release();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}

	~RegWizardHandle()
	{
		Dispose(false);
	}
}
