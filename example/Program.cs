/*
 * Runs the handle and registration types as a console demo. A core is allocated in unmanaged
 * memory, wrapped in a handle and cloned, and the output shows whether the clone points at the
 * same core and its reference count. Then a folder holding one flagged registration is built and
 * listed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using ZensaRo;

// plays the native engine's part: allocates a core with its one reference and hands it to a handle
unsafe
{
	ValmeTo.Core* core = (ValmeTo.Core*)Marshal.AllocHGlobal(sizeof(ValmeTo.Core));
	// The count must start at 1 because AllocHGlobal leaves the memory uninitialised and a release
	// frees the core when the count reaches 0.
	core->mFace.mRefs = 1;
	CoreHandle handle = new CoreHandle(core);
	CoreHandle clone = (CoreHandle)handle.Clone();
	Console.WriteLine("Clone holds the core: {0}; handles holding it: {1}", clone.op_MemberSelection() == core, clone.op_MemberSelection()->mFace.mRefs);
	clone.Dispose();
	handle.Dispose();
}

Registration registration = new Registration { mName = "Mail", mFlags = RegFlags.IS_OTP | RegFlags.SHOW_FLDNAMES, mFields = new ArrayList() };
registration.mFields.Add(new RegistrationField { mFieldName = "user" });
RegistrationFolder folder = new RegistrationFolder { mName = "Web", mRegistrations = new ArrayList() };
folder.mRegistrations.Add(registration);
// Each flag is a separate bit: OR sets both bits, and AND with IS_OTP tests for that one bit.
foreach (Registration each in folder.mRegistrations)
	Console.WriteLine("{0}/{1}: {2} field(s); one-time password: {3}", folder.mName, each.mName, each.mFields.Count, (each.mFlags & RegFlags.IS_OTP) != 0);
