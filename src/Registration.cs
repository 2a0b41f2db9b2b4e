namespace ZensaRo
{
	using System;

	using System.Collections;
	


	// this class encapsulates the constants relating to registration flags
	public class RegFlags
	{
		/// <summary>
		/// These are separate bits, so they combine with | and are tested with &amp;; IS_OTP |
		/// SHOW_FLDNAMES is 5.
		/// </summary>
		public static System.UInt32 IS_OTP       = 1;
		public static System.UInt32 NO_PWDVALUE  = 2;
		public static System.UInt32 SHOW_FLDNAMES  = 4;
	}

	// how a registration submits its form
	public enum AutoSubmitType {}

	// the kind of a registration
	public enum RegType {}

	/// <summary>
	/// The fields start null, so mFields must be assigned an ArrayList before fields are added.
	/// </summary>
	public class Registration
	{
		// Name
		public System.String mName; 
	
		// Registration GUID
		public System.String mGuid;

		// Registration class
		public System.String mClass;

		// Registration flags
		public System.UInt32 mFlags;

		// Auto submit behaviour
		public AutoSubmitType mAutoSubmit;

		// Specifies whether registration is launchable from the browser
		public System.Boolean mIsLaunchable;

		// Specifies whether registration is visible in PB UI
		public System.Boolean mIsVisible;

		// Registration type
		public RegType mType;

		// Stores registered fields
		public System.Collections.ArrayList mFields;

        // Element id for the element to submit
        public System.String mSubmitElementId;

        // X used to compute the submit coordinate
        public UInt32 mSubmitX;

        // Y used to compute the submit coordinate
        public UInt32 mSubmitY;
	};
	
	/// <summary>
	/// Both lists start null; items of mRegistrations are read back as Registration, so any other
	/// type fails the cast in a foreach.
	/// </summary>
	public class RegistrationFolder
	{
		// Name
		public System.String mName; 
		
		// Identify the folder
		public System.String mGuid;

		// Subfolders
		public System.Collections.ArrayList mSubfolders;
		
		// Registrations
		public System.Collections.ArrayList mRegistrations;
	};
	
	
	// the state of a field's check box
	public enum CheckBoxState {}

	// the kind of a registered field
	public enum FieldType {}

	// which custom field a field stands for
	public enum CustomFieldType {}

	// how a field is filled
	public enum FillType {}

	// RegistrationDetails
	public class RegistrationField
	{
		public System.String mFieldName;
		public System.String mFieldText;
		/// <summary>
		/// These enums have no named members, so each field starts at 0.
		/// </summary>
		public CheckBoxState  mChecked;
		public FieldType      mFieldType;
		public CustomFieldType mCustomFieldId;
		public FillType       mFillType;
	}
	
	// WebOptionElement
	public class WebOptionElement
	{
		public System.String mName;
		public System.String mText;
		public System.Boolean mSelected;
	}
	
	public class WinDetails 
	{
		/// <summary>
		/// This holds any boxed struct, and reading it back needs a cast to its exact type.
		/// </summary>
		public ValueType mRect;
		public System.String mId;
	};
}
