/*
 * Declares the enumerations of a COM type library, so managed code can pass and read its integer
 * option codes by name. Each enum carries a fixed GUID through GuidAttribute, which gives it the
 * identity COM sees. Every member has an explicit value, so the numbers have to stay as written to
 * match the other side.
 */
using System;
using System.Runtime.InteropServices;

namespace SNAGITLib
{
	[Guid("AB218CCD-D2A1-4944-A6E8-84FAB45746B4")]
	public enum componentInitializeType
	{
		citLoad = 0x0,
	}

	[Guid("BA04236B-5E43-4491-9F0D-487E1143BA91")]
	public enum componentTerminateType
	{
		cttUnload = 0x0,
	}

	[Guid("C10E2BC0-91D7-43E6-BA1E-1254BBA662D2")]
	public enum snagAutoScrollMethod
	{
		sasmVertical = 0x0,
		sasmHorizontal = 0x1,
	}

	[Guid("8761BA03-D223-469B-8695-40032969156E")]
	public enum snagAutoScrollStartingPosition
	{
		sasspCurrentPosition = 0x0,
		sasspTopLeft = 0x1,
	}

	[Guid("4471E07F-D314-4F9D-A977-6973051DBA35")]
	public enum snagCaptureState
	{
		scsIdle = 0x0,
		scsBusy = 0x1,
		scsSucceeded = 0x2,
		scsFailed = 0x3,
	}

	[Guid("585B28FF-E2E7-4444-98E4-251AD616E3F9")]
	public enum snagCompassDirection
	{
	}

	[Guid("608A7F61-E24D-457D-9763-C1329309A912")]
	public enum snagError
	{
		seNone = 0x0,
		seInvalidDirectory = 0x1,
	}

	[Guid("CB4B8F4A-47D1-4DFE-97C9-1FAD777B5F90")]
	public enum snagImageColorDepth
	{
		/// <summary>
		/// Apart from sicdAuto at 0, each value equals its bit depth: sicd16Bit is 0x10 = 16,
		/// sicd24Bit is 0x18 = 24 and sicd32Bit is 0x20 = 32. A depth can therefore be cast
		/// straight to or from its int bit count.
		/// </summary>
		sicdAuto = 0x0,
		sicd1Bit = 0x1,
		sicd2Bit = 0x2,
		sicd3Bit = 0x3,
		sicd4Bit = 0x4,
		sicd5Bit = 0x5,
		sicd6Bit = 0x6,
		sicd7Bit = 0x7,
		sicd8Bit = 0x8,
		sicd16Bit = 0x10,
		sicd24Bit = 0x18,
		sicd32Bit = 0x20,
	}

	[Guid("FA654A6E-B855-4EEA-A1F8-137E4A2099E9")]
	public enum snagImageFileSubType
	{
		/// <summary>
		/// In two's complement, -1 has every bit set, so a bit test such as (value &amp;
		/// sifstTIF_LZW) != 0 is also true for sifstUnknown; compare against it first. The other
		/// members are single bits, from 0x1 up to 0x10000000.
		/// </summary>
		sifstUnknown = -1,
		sifstBMP_Uncompressed = 0x1,
		sifstBMP_RLE = 0x2,
		sifstGIF_NonInterlaced = 0x4,
		sifstGIF_Interlaced = 0x8,
		sifstJFIF_444 = 0x10,
		sifstJFIF_422 = 0x20,
		sifstJFIF_411 = 0x40,
		sifstJFIF_444_Progressive = 0x80,
		sifstJFIF_422_Progressive = 0x100,
		sifstJFIF_411_Progressive = 0x200,
		sifstJFIF_Gray = 0x400,
		sifstJFIF_Gray_Progressive = 0x800,
		sifstCCITT = 0x1000,
		sifstCCITT_Group3_1Dimension = 0x2000,
		sifstCCITT_Group3_2Dimension = 0x4000,
		sifstCCITT_Group4 = 0x8000,
		sifstTIF_Uncompressed = 0x10000,
		sifstTIF_PackBits = 0x20000,
		sifstTIF_LZW = 0x40000,
		sifstJTIF_Gray = 0x80000,
		sifstTIF_CMYK = 0x100000,
		sifstTIF_YCC = 0x200000,
		sifstTIF_PACK_CMYK = 0x400000,
		sifstTIF_PACK_YCC = 0x800000,
		sifstTIF_LZW_CMYK = 0x1000000,
		sifstTIF_LZW_YCC = 0x2000000,
		sifstJTIF_444 = 0x4000000,
		sifstJTIF_422 = 0x8000000,
		sifstJTIF_411 = 0x10000000,
	}

	[Guid("B98CEF66-B0A7-4A4E-B670-A3EBBFEC62B1")]
	public enum snagImageFileType
	{
		/// <summary>
		/// The values skip numbers (there is no 0x1, 0x8 or 0xA), so a range check between siftBMP
		/// and siftMHT also accepts unnamed codes; Enum.IsDefined tells them apart.
		/// </summary>
		siftUnknown = -1,
		siftBMP = 0x0,
		siftTIFF = 0x2,
		siftJPEG = 0x3,
		siftGIF = 0x4,
		siftPNG = 0x5,
		siftTGA = 0x6,
		siftRAS = 0x7,
		siftWMF = 0x9,
		siftEPS = 0xB,
		siftOS2 = 0x11,
		siftWFX = 0x12,
		siftEMF = 0x13,
		siftWPG = 0x14,
		siftPSD = 0x15,
		siftICO = 0x16,
		siftCUR = 0x17,
		siftPDF = 0x18,
		siftSNAG = 0x19,
		siftMHT = 0x1B,
	}

	[Guid("94CE4D14-2523-4106-8079-AC8F1818C229")]
	public enum snagImageInput
	{
		siiDesktop = 0x0,
		siiWindow = 0x1,
		siiRegion = 0x4,
		siiGraphicFile = 0x6,
		siiClipboard = 0x7,
		siiMenu = 0x9,
		siiObject = 0xA,
		siiFreehand = 0xC,
		siiCustomScroll = 0x12,
		siiTWAIN = 0x13,
		siiExtendedWindow = 0x17,
		siiCapture = 0x19,
	}

	[Guid("63BF5E95-CD90-4A2A-B2DA-353485C7C2C9")]
	public enum snagImageOutput
	{
		/// <summary>
		/// Each nonzero member is a single bit and 0x10 is unused, so OR-ing members gives a
		/// distinct result. For example, sioFile | sioClipboard = 0x6, which is no named member,
		/// and sioNone = 0 means no bit is set.
		/// </summary>
		sioNone = 0x0,
		sioPrinter = 0x1,
		sioFile = 0x2,
		sioClipboard = 0x4,
		sioMail = 0x8,
		sioFTP = 0x20,
	}

	[Guid("F73552E9-31D6-4F58-B263-94A61F7D8847")]
	public enum snagImageScaleBy
	{
		sisbFactor = 0x0,
		sisbWidthAndHeight = 0x1,
		sisbWidth = 0x2,
		sisbHeight = 0x3,
	}

	[Guid("A4088CCB-3721-4470-8B23-ACAF0CAEF1A6")]
	public enum snagImageScaleMethod
	{
		sismCustom = 0x0,
		sismPercentage = 0x1,
		sismNone = 0x2,
	}

	[Guid("5828A414-7D5A-4F0F-814B-CCD0C739192F")]
	public enum snagNotificationType
	{
		sntNone = 0x0,
		sntInformation = 0x1,
		sntErrors = 0x2,
		/// <summary>
		/// sntAll (0x3) equals sntInformation | sntErrors, so it holds both bits.
		/// </summary>
		sntAll = 0x3,
	}

	[Guid("4DC84E4A-2CB0-48EC-8458-1167AFC7C751")]
	public enum snagOuputFileNamingMethod
	{
		sofnmPrompt = 0x0,
		sofnmFixed = 0x1,
		sofnmAuto = 0x2,
	}

	[Guid("51CDEF9F-BED9-411F-BE40-1664C05AE53D")]
	public enum snagPlacement
	{
		spUnknown = -1,
		spLeftTop = 0x0,
		spRightTop = 0x1,
		spLeftBottom = 0x2,
		spRightBottom = 0x3,
		spCenterMiddle = 0x4,
		spCenterTop = 0x5,
		spLeftMiddle = 0x6,
		spRightMiddle = 0x7,
		spCenterBottom = 0x8,
		spOutsideTop = 0x9,
		spOutsideLeft = 0xA,
		spOutsideBottom = 0xB,
		spOutsideRight = 0xC,
	}

	[Guid("3D2FA207-E627-41F0-A1E7-436D592C0A1C")]
	public enum snagPrintScale
	{
		spsSinglePage = 0x0,
		spsPercentScale = 0x1,
		spsProportionalToScreen = 0x2,
		spsFixedSize = 0x3,
		spsSinglePageMaximize = 0x4,
		spsAutoScale = 0x5,
	}

	[Guid("269584C8-4648-4F64-A637-0AAD92FEF203")]
	public enum snagRecorderError
	{
		srErrNone = 0x0,
		srErrInitRecorderFailed = 0x1,
		srErrInitEncoderFailed = 0x2,
		srErrRecorderThrownCode = 0x3,
		srErrEncoderThrownCode = 0x4,
		srErrStarting = 0x5,
		srErrPausing = 0x6,
		srErrResuming = 0x7,
		srErrStopping = 0x8,
		srErrDiskSpaceLow = 0x9,
		srErrInvalidRecordingRect = 0xA,
		srErrSystemAudioNotAvailable = 0xB,
		/// <summary>
		/// srErrUnknown is 0x63 = 99, set apart from the consecutive codes 0 to 0xB.
		/// </summary>
		srErrUnknown = 0x63,
	}

	[Guid("FE6A2F63-AF82-44D1-84B5-00C7AF574213")]
	public enum snagRecorderState
	{
		/// <summary>
		/// srStateInitialized is -1, one below srStateCounting at 0, so the states from counting
		/// onward run 0 to 4.
		/// </summary>
		srStateInitialized = -1,
		srStateCounting = 0x0,
		srStateRecording = 0x1,
		srStatePausing = 0x2,
		srStateStopping = 0x3,
		srReselecting = 0x4,
	}

	[Guid("EC16DD9F-5096-4F77-8C3C-2F9992DB4AFA")]
	public enum snagRegionSelectionMethod
	{
		srsmInteractive = 0x0,
		srsmFixed = 0x1,
	}

	[Guid("E1B9A0E9-D2C6-4A75-A01A-C5F0F9660732")]
	public enum snagTextLayout
	{
		stlSpaceFormatted = 0x0,
		stlColumnDelmited = 0x1,
	}

	[Guid("EFA1AF98-DE2D-4E8C-B157-940EB7373566")]
	public enum snagTextOutput
	{
		/// <summary>
		/// These are the same bit values as the matching snagImageOutput members, but there is no
		/// zero member, so default(snagTextOutput) is 0, which is not a named value.
		/// </summary>
		stoPrinter = 0x1,
		stoFile = 0x2,
		stoClipboard = 0x4,
		stoMail = 0x8,
		stoFTP = 0x20,
	}

	[Guid("BC0EC7E8-5804-433D-A1C7-CD825E992376")]
	public enum snagTimeDateOrder
	{
		stdoTimeThenDate = 0x0,
		stdoTimeOnly = 0x1,
		stdoDateThenTime = 0x2,
		stdoDateOnly = 0x3,
	}

	[Guid("97A4F3C2-9FF2-4655-AA99-DDAA4463A015")]
	public enum snagTrimMethod
	{
		stmNone = 0x0,
		stmManual = 0x1,
		stmAuto = 0x2,
	}

	[Guid("AE9BDC3A-1FFD-4B42-8FAF-B408FCC269B9")]
	public enum snagVideoFileType
	{
		svftUnknown = -1,
		svftMP4 = 0x0,
	}

	[Guid("DF4A2FFC-5A10-4B13-8C1F-114034DC5E35")]
	public enum snagVideoInput
	{
		/// <summary>
		/// These values match siiWindow, siiRegion and siiCapture in snagImageInput (0x1, 0x4,
		/// 0x19), so a code cast between the two enums keeps its meaning.
		/// </summary>
		sviWindow = 0x1,
		sviRegion = 0x4,
		sviCapture = 0x19,
	}

	[Guid("080695C8-B5DF-4AFF-A8A2-C6EE21E1E9EB")]
	public enum snagVideoOutput
	{
		/// <summary>
		/// These values match sioNone, sioFile and sioFTP in snagImageOutput, so the same bits mean
		/// the same targets for image and video output.
		/// </summary>
		svoNone = 0x0,
		svoFile = 0x2,
		svoFTP = 0x20,
	}

	[Guid("5F34474F-1DBB-4784-8228-3C365ECBC505")]
	public enum snagWindowSelectionMethod
	{
		swsmInteractive = 0x0,
		swsmActive = 0x1,
		swsmHandle = 0x2,
		swsmPoint = 0x3,
	}
}
