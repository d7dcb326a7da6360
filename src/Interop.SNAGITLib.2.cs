/*
 * Declares COM interfaces for .NET interop. Each is marked ComImport with a Guid, so the runtime
 * supplies no bodies and routes every call to the COM object behind a runtime callable wrapper.
 * IImageCapture2 is the hub: its getter-only properties hand back option objects typed by the
 * other interfaces here, such as ImageFile, which callers then use directly or cast. The dual
 * interfaces can be reached through the vtable in declaration order or through IDispatch by
 * DispId, while IOutput and IOutput2 are IUnknown-only and rely on vtable order alone. Member
 * order is therefore part of the binary contract, and inserting or reordering members shifts every
 * later slot.
 */
namespace SNAGITLib
{
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Dispatchable and dual, so each member can be reached through the vtable or through
	/// IDispatch by its DispId.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("8ECB929E-9D1D-4E24-9F2A-029C54CE10B0")]
	public interface IImageCapture2 : IImageCapture
	{
		/// <summary>
		/// .NET lays out a ComImport vtable from this declaration alone, after IDispatch's seven
		/// methods, so Capture is slot 7. Without PreserveSig, a failing HRESULT from the call
		/// surfaces as an exception rather than a return value.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
		void Capture();

		/// <summary>
		/// Each accessor takes its own slot, getter before setter, so Input's get is slot 8 and its
		/// set is slot 9. Both share DispId 2, and IDispatch tells them apart by the property-get
		/// or property-put invoke flag.
		/// </summary>
		[DispId(2)]
		snagImageInput Input
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(3)]
		snagImageOutput Output
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// A bool in a COM interface signature marshals by default as VARIANT_BOOL, so true crosses
		/// as -1 and false as 0. The same holds for every bool property, parameter and return in
		/// this file.
		/// </summary>
		[DispId(4)]
		bool IncludeCursor
		{
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(5)]
		bool CaptureMultipleAreas
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// The value crosses as a plain 32-bit int. The wrapper applies no conversion or range
		/// check, so any value reaches the COM object as given.
		/// </summary>
		[DispId(6)]
		int BackgroundColor
		{
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(7)]
		snagNotificationType NotificationType
		{
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(8)]
		bool EnablePreviewWindow
		{
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(9)]
		bool ForegroundPreview
		{
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(10)]
		bool UseMagnifierWindow
		{
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Getter-only, so it takes a single slot. MarshalAs(Interface) makes the returned
		/// interface pointer come back wrapped in a runtime callable wrapper typed as
		/// ClipboardOptions.
		/// </summary>
		[DispId(11)]
		ClipboardOptions ClipboardOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(12)]
		AutoScrollOptions AutoScrollOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(13)]
		TWAINOptions InputTWAINOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(14)]
		MenuOptions InputMenuOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(15)]
		ExtendedWindowOptions InputExtendedWindowOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(15), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(16)]
		RegionOptions InputRegionOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(16), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(17)]
		PrinterOptions OutputPrinterOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(17), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(18)]
		PrinterPageLayoutOptions OutputPrinterPageLayoutOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(18), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(19)]
		FTPOptions OutputFTPOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(19), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(20)]
		MailOptions OutputMailOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(20), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// ImageFile extends IImageFile2, so every file setting below can be called directly on the
		/// returned object without a further cast.
		/// </summary>
		[DispId(21)]
		ImageFile OutputImageFile
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(21), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(22)]
		ImageFilters Filters
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(22), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(23)]
		DelayOptions DelayOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(23), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The getter-only status members from here down each occupy one slot. Enum results such as
		/// this one cross as their underlying integer.
		/// </summary>
		[DispId(24)]
		snagError LastError
		{
			[DispId(24), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(25)]
		bool IsCaptureDone
		{
			[DispId(25), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// The getter returns a BSTR that the marshaler copies into a managed string and then
		/// frees, so the caller holds no native memory.
		/// </summary>
		[DispId(26)]
		string LastFileWritten
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(26), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(27)]
		snagCaptureState CaptureState
		{
			[DispId(27), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		[DispId(28)]
		bool LastCaptureSucceeded
		{
			[DispId(28), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}

		/// <summary>
		/// Declared last with the highest DispId, so its slot follows every other member. Appending
		/// new members after it leaves all earlier slots unchanged.
		/// </summary>
		[DispId(29)]
		WindowOptions InputWindowOptions
		{
			[return: MarshalAs(UnmanagedType.Interface)]
			[DispId(29), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	/// <summary>
	/// This and the other member-less interfaces below carry only a Guid. Casting an object to one
	/// makes the wrapper call QueryInterface with that Guid, which throws InvalidCastException if
	/// the object refuses. Nothing can be called through them early-bound.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("7C317E46-2CC8-476A-8DEF-A98A85175315")]
	public interface ClipboardOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("D3F0B136-B938-40AB-9FF4-DD18470189C4")]
	public interface DelayOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("DEF98735-EE59-404E-9DAB-0EC243F18905")]
	public interface ExtendedWindowOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("52D56ED0-7562-41D4-90D4-8BCF59982355")]
	public interface FTPOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("08BFDEB7-C346-4C71-8C64-8A6E3E342C83")]
	public interface ImageFilters
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("C1CCBA1D-057E-4308-A022-0A748731A5DA")]
	public interface MailOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("179463A5-F1C3-42C0-A433-9A8C55B0ED60")]
	public interface MenuOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("3701A57F-90B5-4DD5-B68D-6F63A1DA5267")]
	public interface PrinterOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("6E06C97F-5569-4A73-ADAE-3CEF408909B6")]
	public interface PrinterPageLayoutOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("AC9CAC29-AF2C-4166-8E08-E6904D93CF91")]
	public interface RegionOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("3B5D3DB9-D8F4-4F94-AD58-6A7981A87D3D")]
	public interface TWAINOptions
	{
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("B520B88E-0DBA-4304-B394-BDE8D678C71E")]
	public interface WindowOptions
	{
	}

	/// <summary>
	/// The DispIds here start at 2, so a late-bound caller must use 2, 3 and 4. Vtable callers
	/// depend only on declaration order: AddColorSub is slot 7, ClearColorSub slot 8 and
	/// ShowColorSubDialog slot 9.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("2FBFC694-62EB-4E91-B98B-876CF6E77F09")]
	public interface IImageColorSubstitution
	{
		/// <summary>
		/// All four arguments are [In] and passed by value. No range is checked on the managed
		/// side, so Accuracy and the two color ints reach the object unchanged.
		/// </summary>
		[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
		void AddColorSub([In] int OrigColor, [In] int NewColor, [In] int Accuracy, [In] bool SwapColors);

		[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
		void ClearColorSub();

		/// <summary>
		/// The bool is the method's [out, retval] value. The marshaler consumes the HRESULT itself
		/// and turns a failure into an exception.
		/// </summary>
		[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowColorSubDialog([In] int lParentHandle);
	}

	/// <summary>
	/// Only DispIds 9 and 12 are declared here, giving LoadImageDefaults slot 7 and
	/// ShowFileSettingDialog slot 8 in this interface's own vtable.
	/// </summary>
	[ComImport, Guid("94CF4410-205D-47CB-B757-C1ACBA7287F2"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IImageFile
	{
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		void LoadImageDefaults([In] snagImageFileType newFileType);
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowFileSettingDialog([In] int lParentHandle, [In] snagImageFileType newFileType);
	}

	/// <summary>
	/// The base's LoadImageDefaults and ShowFileSettingDialog are redeclared where their DispIds 9
	/// and 12 fall, so the dispatch numbers run 1 to 12 in declaration order. The vtable slots
	/// traced from declaration order are: FileType 7 and 8, ColorDepth 9 and 10, through
	/// FileSubType 21 and 22, LoadImageDefaults 23, Quality 24 and 25, ProgressiveOption 26 and 27,
	/// and ShowFileSettingDialog 28.
	/// </summary>
	[ComImport, Guid("6174EB97-BC8D-45FA-9C31-859D262F8505"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IImageFile2 : IImageFile
	{
		[DispId(1)]
		snagImageFileType FileType
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(2)]
		snagImageColorDepth ColorDepth
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(3)]
		snagOuputFileNamingMethod FileNamingMethod
		{
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(4)]
		string Filename
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			// MarshalAs(BStr) makes the marshaler allocate a BSTR copy for the call and free it
			// afterwards, so the caller side owns that copy.
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(5)]
		string Directory
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[param: MarshalAs(UnmanagedType.BStr)]
			[param: In]
			set;
		}

		[DispId(6)]
		string AutoFilePrefix
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			// The attributes are listed in a different order from Filename's setter. Attribute
			// order has no effect, and the marshaling is the same.
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}

		[DispId(7)]
		int AutoNumPrefixDigits
		{
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		[DispId(8)]
		snagImageFileSubType FileSubType
		{
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Its place between DispIds 8 and 10 fixes its vtable slot at 23. Moving it would shift
		/// the slot of every member between its old and new positions.
		/// </summary>
		[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
		void LoadImageDefaults([In] snagImageFileType newFileType);
		[DispId(10)]
		int Quality
		{
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(11)]
		int ProgressiveOption
		{
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}

		/// <summary>
		/// Declared last, so it is slot 28. The dialog result comes back as a VARIANT_BOOL
		/// converted to bool.
		/// </summary>
		[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
		bool ShowFileSettingDialog([In] int lParentHandle, [In] snagImageFileType newFileType);
	}

	/// <summary>
	/// The image-file object that IImageCapture2.OutputImageFile hands out. It has IImageFile2's
	/// Guid, so casting to it asks the object for IImageFile2.
	/// </summary>
	[ComImport, Guid("6174EB97-BC8D-45FA-9C31-859D262F8505"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface ImageFile : IImageFile2
	{
	}

	/// <summary>
	/// The base declares no members. IImageWatermark2 therefore declares everything it exposes, and
	/// its slots start right after IDispatch.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("39E29D70-91AA-4823-95E8-751C23449726")]
	public interface IImageWatermark
	{
	}

	/// <summary>
	/// The fourteen properties each have a getter and a setter, so they fill vtable slots 7 through
	/// 34 in pairs, with DispIds 1 to 14 in the same order. For example, Scale is the fourth
	/// property, so its get is slot 13 and its set is slot 14.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("2FA21857-9949-4F17-AF50-A7E61208F46F")]
	public interface IImageWatermark2 : IImageWatermark
	{
		[DispId(1)]
		bool IncludeWatermark
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(2)]
		bool UseOverlay
		{
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(3)]
		string ImageFilename
		{
			[return: MarshalAs(UnmanagedType.BStr)]
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[param: In, MarshalAs(UnmanagedType.BStr)]
			[DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
			set;
		}
		[DispId(4)]
		int Scale
		{
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(5)]
		int OffsetHorizontal
		{
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(6)]
		int OffsetVertical
		{
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(7)]
		int TransparentColor
		{
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(7), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(8)]
		bool UseTransparentColor
		{
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(8), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(9)]
		snagPlacement Position
		{
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(9), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(10)]
		bool UseEmboss
		{
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(11)]
		snagCompassDirection EmbossDirection
		{
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(12)]
		int EmbossDepth
		{
			[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(13)]
		bool KeepAspectRatio
		{
			[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
		[DispId(14)]
		bool UseSmoothScaling
		{
			[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
			get;
			[DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
			[param: In]
			set;
		}
	}

	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("5992959B-4B56-44FD-A8A2-5189A28DE818")]
	public interface IVideoFormat
	{
	}

	/// <summary>
	/// VideoFileType is getter-only and the base is empty, so it occupies slot 7 as the only entry
	/// after IDispatch.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("0AAA8990-DD79-418F-9601-1F4C115BF73F")]
	public interface IMP4Format : IVideoFormat
	{
		[DispId(1)]
		snagVideoFileType VideoFileType
		{
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
			get;
		}
	}

	/// <summary>
	/// InterfaceIsIUnknown means the interface derives from IUnknown only, with no IDispatch. Calls
	/// depend wholly on vtable order, and DispIds play no part. FOleAutomation marks it as OLE
	/// Automation compatible.
	/// </summary>
	[ComImport, Guid("56DF0C46-1EF6-4762-B917-08A7DC534968"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface IOutput
	{
		/// <summary>
		/// With no IDispatch in the layout, Output follows IUnknown's three methods and sits at
		/// slot 3.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		void Output();
	}

	/// <summary>
	/// Slots here again start after IUnknown, so the inherited Output must be redeclared first for
	/// the order to match. Without that redeclaration, CancelOutput would land in slot 3 and calls
	/// would reach the wrong method.
	/// </summary>
	[ComImport, Guid("5892DFB0-8BA5-4BF8-995C-18FD33B826EA"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOutput2 : IOutput
	{
		/// <summary>
		/// The new modifier hides IOutput.Output on the C# side. This declaration puts Output at
		/// slot 3, so CancelOutput becomes slot 4 and ToasterClicked slot 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.InternalCall)]
		new void Output();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void CancelOutput();
		[MethodImpl(MethodImplOptions.InternalCall)]
		void ToasterClicked();
	}
}
