/*
 * Exposes the recorder's enhanced spectrum feedback to COM and .NET callers by forwarding its
 * calls to the owning AudioSoundRecorderApiObj, which Init must supply before any other member is
 * used. Window and picture calls pass the FBK_SPECTR_ENH kind to the recorder's generic feedback
 * methods. Settings and Move calls go to the native DJ layer directly, using the recorder index
 * offset by 1000. Public settings methods translate between managed structs that use bool, Color,
 * enums and Font and flat _DLL structs that use short flags, int colors and a raw font
 * description. Hidden overloads pass the _DLL structs through unchanged, and native results are
 * stored in the recorder's m_errorLast as well as returned.
 */
using System;
using System.Runtime.InteropServices;
using JalteBex;
using System.Drawing;
using System.ComponentModel;
namespace AudioSoundRecorderApi
{
	/// <summary>
	/// Summary description for SpectrumEnh.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("E7EB47A4-5301-4FD1-94BF-0D92244D05DA")]
	[ProgId("AudioSoundRecorderApi.SpectrumEnh")]

	public class SpectrumEnh : ISpectrumEnh
	{
		/// <summary>
		/// Win32 IsWindow returns nonzero only when the handle names an existing window; Create
		/// uses it to turn away stale handles before the recorder sees them.
		/// </summary>
		[DllImport("user32.Dll", EntryPoint="IsWindow")]
		internal static extern int   IsWindow( IntPtr hwnd );
		/// <summary>
		/// Owning recorder, null until Init runs; members that reach it throw
		/// NullReferenceException if called before Init.
		/// </summary>
		private AudioSoundRecorderApiObj	m_recorder = null;

		/// <summary>
		/// Called with the recorder this wrapper belongs to; this reference is the wrapper's only
		/// instance state, so all settings live in the recorder and its native layer.
		/// </summary>
		internal void Init( AudioSoundRecorderApiObj sender )
		{
			this.m_recorder = sender;
		}
		/// <summary>
		/// Builds a GDI font from a LOGFONT; in this class it is used only by the hidden
		/// SettingsRulersGet overload to hand back a native font handle.
		/// </summary>
		[DllImport("gdi32.dll", EntryPoint="CreateFontIndirect", CharSet = CharSet.Auto)]
		internal static extern IntPtr CreateFontIndirect(
			[In, MarshalAs(UnmanagedType.LPStruct)]LOGFONT lplf);
		/// <summary>
		/// A zero handle, or one IsWindow does not recognise, gets ERR_INVALID_WINDOW before the
		/// recorder is touched; otherwise the spectrum is attached to that existing window and the
		/// recorder's result is returned.
		/// </summary>
		public enumErrorCodes Create(IntPtr hWndTarget)
		{
			if( hWndTarget.ToInt32()==0 || IsWindow(hWndTarget)==0)
				return enumErrorCodes.ERR_INVALID_WINDOW;
			return this.m_recorder.CreateFeedback(enumFeedbacks.FBK_SPECTR_ENH, hWndTarget);	
		}
		/// <summary>
		/// Asks the recorder to create a new child of hWndParent at the given position and size;
		/// unlike Create, no window check is made here.
		/// </summary>
		public enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
		{
			return this.m_recorder.CreateFeedbackEx(enumFeedbacks.FBK_SPECTR_ENH, hWndParent, nLeft, nTop, nWidth, nHeight);	
		}
		public enumErrorCodes Show(bool bShow)
		{
			return this.m_recorder.ShowFeedback(enumFeedbacks.FBK_SPECTR_ENH, bShow);	
		}
		public enumErrorCodes SetHwnd(IntPtr hWndTarget)
		{
			return this.m_recorder.SetFeedbackHwnd(enumFeedbacks.FBK_SPECTR_ENH, hWndTarget);	
		}
		public enumErrorCodes SetBackPictureFromFile(string strPathname)
		{
			// The pathname goes through the recorder's CheckUnicodePathname with false, and the
			// returned string, not the caller's, is what is passed on.
			strPathname = m_recorder.CheckUnicodePathname(strPathname, false);
			return m_recorder.SetFeedbackBackPictureFromFile(enumFeedbacks.FBK_SPECTR_ENH, strPathname);	
		}
		public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap)
		{
			return m_recorder.SetFeedbackBackPictureFromHandle(enumFeedbacks.FBK_SPECTR_ENH, hBitmap);	
		}
		/// <summary>
		/// Reads the general settings into a temporary _DLL struct, then converts them field by
		/// field into the caller's managed struct: flags to bool, ints to the enum types and int
		/// colors to Color.
		/// </summary>
		public enumErrorCodes SettingsGeneralGet(ref SPECTR_ENH_GENERAL_SETTINGS settings)
		{
			SPECTR_ENH_GENERAL_SETTINGS_DLL SettingsDll = new SPECTR_ENH_GENERAL_SETTINGS_DLL();
			// The native target id is the recorder index plus 1000, cast to short; for example,
			// index 2 gives 1002.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhGetGeneralSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref SettingsDll);
			// Returning here on any error leaves the caller's settings untouched instead of
			// filling them from the zeroed temporary struct.
			if(this.m_recorder.m_errorLast!=enumErrorCodes.ERR_NOERROR) return this.m_recorder.m_errorLast;
			// Only a stored value of exactly 1 maps to true; 0 or any other value, such as 2, maps
			// to false.
			settings.bAppearance3d = (SettingsDll.bAppearance3d==1?true:false);
			settings.nResolution = SettingsDll.nResolution;
			settings.nGraphType = (enumSpectrumEnhTypes)SettingsDll.nGraphType;
			settings.nFFTWindowType = (enumSpectrumEnhWindowTypes)SettingsDll.nFFTWindowType;
			settings.bFreqGridVisible = (SettingsDll.bFreqGridVisible==1?true:false);
			settings.bDbGridVisible = (SettingsDll.bDbGridVisible==1?true:false);
			settings.bSubGridVisible = (SettingsDll.bSubGridVisible==1?true:false);
			settings.bBackBitmapVisible = (SettingsDll.bBackBitmapVisible==1?true:false);
			settings.bBackBitmapStretch = (SettingsDll.bBackBitmapStretch==1?true:false);
			// IntToColor writes straight into the caller's Color fields through the reference.
			this.m_recorder.IntToColor(SettingsDll.colorBackground, ref settings.colorBackground);
			this.m_recorder.IntToColor(SettingsDll.colorFreqGrid, ref settings.colorFreqGrid);
			this.m_recorder.IntToColor(SettingsDll.colorDbGrid, ref settings.colorDbGrid);
			this.m_recorder.IntToColor(SettingsDll.colorSubGrid, ref settings.colorSubGrid);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Hidden from IntelliSense: the caller's _DLL struct goes straight to the native call, so
		/// raw short flags and int colors come back with no conversion and no early return.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsGeneralGet(ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhGetGeneralSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref settings);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Builds a fresh _DLL struct from the managed settings, writing 1 or 0 for each flag and
		/// the enum values as ints; nResolution and the enums are passed on with no range check.
		/// </summary>
		public enumErrorCodes SettingsGeneralSet(SPECTR_ENH_GENERAL_SETTINGS settings)
		{
			SPECTR_ENH_GENERAL_SETTINGS_DLL SettingsDll = new SPECTR_ENH_GENERAL_SETTINGS_DLL();
			SettingsDll.bAppearance3d = settings.bAppearance3d==true?(short)1:(short)0;
			SettingsDll.nResolution = settings.nResolution;
			SettingsDll.nGraphType = (int)settings.nGraphType;
			SettingsDll.nFFTWindowType = (int)settings.nFFTWindowType;
			SettingsDll.bFreqGridVisible = settings.bFreqGridVisible==true?(short)1:(short)0;
			SettingsDll.bDbGridVisible = settings.bDbGridVisible==true?(short)1:(short)0;
			SettingsDll.bSubGridVisible = settings.bSubGridVisible==true?(short)1:(short)0;
			SettingsDll.bBackBitmapVisible = settings.bBackBitmapVisible==true?(short)1:(short)0;
			SettingsDll.bBackBitmapStretch = settings.bBackBitmapStretch==true?(short)1:(short)0;
			// ColorToInt packs each Color into the int form the native layer takes, the reverse of
			// IntToColor in the getter.
			SettingsDll.colorBackground = m_recorder.ColorToInt(settings.colorBackground);
			SettingsDll.colorFreqGrid = m_recorder.ColorToInt(settings.colorFreqGrid);
			SettingsDll.colorDbGrid = m_recorder.ColorToInt(settings.colorDbGrid);
			SettingsDll.colorSubGrid = m_recorder.ColorToInt(settings.colorSubGrid);		
			// The result is stored on the recorder, so any later call that writes m_errorLast
			// replaces it.
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhSetGeneralSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref SettingsDll);
			return this.m_recorder.m_errorLast;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsGeneralSet(ref SPECTR_ENH_GENERAL_SETTINGS_DLL settings)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhSetGeneralSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref settings);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Fetches ruler settings and the text font in one native call, with the face name in a
		/// 256-char buffer and the other font fields in an ADJ_LOGFONT_DLL. On error it returns
		/// before touching settings or fontText. On success, flags and colors are converted as in
		/// SettingsGeneralGet, and the font fields are copied one by one into a LOGFONT.
		/// Font.FromLogFont then turns that LOGFONT into a managed Font assigned to fontText.
		/// </summary>
		public enumErrorCodes SettingsRulersGet(ref SPECTR_ENH_RULERS_SETTINGS settings, ref Font fontText)
		{		
			// Buffer capacity in chars, passed to the native call by reference.
			int nFaceNameLength = 256;
			SPECTR_ENH_RULERS_SETTINGS_DLL SettingsDll = new SPECTR_ENH_RULERS_SETTINGS_DLL();
			char[] chFaceName = new char[nFaceNameLength];
			ADJ_LOGFONT_DLL logfontDll = new ADJ_LOGFONT_DLL();
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhGetRulersSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref SettingsDll, 
																										   ref logfontDll, chFaceName, ref nFaceNameLength);
			if(this.m_recorder.m_errorLast!=enumErrorCodes.ERR_NOERROR) return this.m_recorder.m_errorLast;
			settings.bLinearScale = (SettingsDll.bLinearScale==1?true:false);
			settings.bScaleTopVisible = (SettingsDll.bScaleTopVisible==1?true:false);
			settings.bScaleBottomVisible = (SettingsDll.bScaleBottomVisible==1?true:false);
			settings.bScaleLeftVisible = (SettingsDll.bScaleLeftVisible==1?true:false);
			settings.bScaleRightVisible = (SettingsDll.bScaleRightVisible==1?true:false);
			this.m_recorder.IntToColor(SettingsDll.colorBackground, ref settings.colorBackground);
			this.m_recorder.IntToColor(SettingsDll.colorTicks, ref settings.colorTicks);
			this.m_recorder.IntToColor(SettingsDll.colorText, ref settings.colorText);
			//convert logfontDll to LOGFONT		
			LOGFONT logfont = new LOGFONT();
			logfont.lfHeight = logfontDll.lfHeight;
			logfont.lfWidth = logfontDll.lfWidth;
			logfont.lfEscapement = logfontDll.lfEscapement;
			logfont.lfOrientation = logfontDll.lfOrientation;
			logfont.lfWeight = logfontDll.lfWeight;
			logfont.lfItalic = logfontDll.lfItalic;
			logfont.lfUnderline = logfontDll.lfUnderline;
			logfont.lfStrikeOut = logfontDll.lfStrikeOut;
			logfont.lfCharSet = logfontDll.lfCharSet;
			logfont.lfOutPrecision = logfontDll.lfOutPrecision;
			logfont.lfClipPrecision = logfontDll.lfClipPrecision;
			logfont.lfQuality = logfontDll.lfQuality;
			logfont.lfPitchAndFamily = logfontDll.lfPitchAndFamily;
			// The string is built from the whole array, and Trim then strips leading and trailing
			// whitespace.
			logfont.lfFaceName = new string(chFaceName);
			logfont.lfFaceName =logfont.lfFaceName.Trim();
			// Font.FromLogFont creates a new Font object that replaces whatever fontText referred
			// to.
			fontText = Font.FromLogFont(logfont);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Hidden overload that fills the raw struct with no conversion and returns the font as a
		/// GDI handle from CreateFontIndirect, cast to int, rather than as a Font. Nothing here
		/// deletes that handle, so the caller holds it; on error hFontText is left unchanged.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsRulersGet(ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, ref int hFontText)
		{		
			int nFaceNameLength = 256;
			char[] chFaceName = new char[nFaceNameLength];
			ADJ_LOGFONT_DLL logfontDll = new ADJ_LOGFONT_DLL();
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhGetRulersSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref settings, 
				ref logfontDll, chFaceName, ref nFaceNameLength);
			if(this.m_recorder.m_errorLast!=enumErrorCodes.ERR_NOERROR) return this.m_recorder.m_errorLast;
			//convert logfontDll to LOGFONT		
			LOGFONT logfont = new LOGFONT();
			logfont.lfHeight = logfontDll.lfHeight;
			logfont.lfWidth = logfontDll.lfWidth;
			logfont.lfEscapement = logfontDll.lfEscapement;
			logfont.lfOrientation = logfontDll.lfOrientation;
			logfont.lfWeight = logfontDll.lfWeight;
			logfont.lfItalic = logfontDll.lfItalic;
			logfont.lfUnderline = logfontDll.lfUnderline;
			logfont.lfStrikeOut = logfontDll.lfStrikeOut;
			logfont.lfCharSet = logfontDll.lfCharSet;
			logfont.lfOutPrecision = logfontDll.lfOutPrecision;
			logfont.lfClipPrecision = logfontDll.lfClipPrecision;
			logfont.lfQuality = logfontDll.lfQuality;
			logfont.lfPitchAndFamily = logfontDll.lfPitchAndFamily;
			logfont.lfFaceName = new string(chFaceName);
			logfont.lfFaceName =logfont.lfFaceName.Trim();
			// CreateFontIndirect returns a new GDI font handle, or zero when GDI cannot build the
			// font.
			hFontText = (int)SpectrumEnh.CreateFontIndirect(logfont);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Converts flags to 1 or 0 and colors to ints, then sends the font to the native layer as
		/// a GDI handle rather than a Font object; fontText must not be null, since ToHfont is
		/// called on it.
		/// </summary>
		public enumErrorCodes SettingsRulersSet(SPECTR_ENH_RULERS_SETTINGS settings, Font fontText)
		{		
			SPECTR_ENH_RULERS_SETTINGS_DLL SettingsDll = new SPECTR_ENH_RULERS_SETTINGS_DLL();
			SettingsDll.bLinearScale = settings.bLinearScale==true?(short)1:(short)0;
			SettingsDll.bScaleTopVisible = settings.bScaleTopVisible==true?(short)1:(short)0;
			SettingsDll.bScaleBottomVisible = settings.bScaleBottomVisible==true?(short)1:(short)0;
			SettingsDll.bScaleLeftVisible = settings.bScaleLeftVisible==true?(short)1:(short)0;
			SettingsDll.bScaleRightVisible = settings.bScaleRightVisible==true?(short)1:(short)0;
			SettingsDll.colorBackground = m_recorder.ColorToInt(settings.colorBackground);
			SettingsDll.colorTicks = m_recorder.ColorToInt(settings.colorTicks);
			SettingsDll.colorText = m_recorder.ColorToInt(settings.colorText);
			// ToHfont makes a new GDI font on every call, and the handle is not released in this
			// method.
			int hFontText = (int)fontText.ToHfont();
			this.m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.SpectrumEnhSetRulersSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref SettingsDll, hFontText);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Hidden overload that passes the raw struct and an existing font handle straight through;
		/// hFontText is read but never changed, despite being passed by reference.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsRulersSet(ref SPECTR_ENH_RULERS_SETTINGS_DLL settings, ref int hFontText)
		{		
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhSetRulersSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref settings, hFontText);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Same read, early-return and convert pattern as SettingsGeneralGet, applied to the
		/// waveform view. Transparency is copied as a number, the clear flag is true only for 1,
		/// and nine colors go through IntToColor.
		/// </summary>
		public enumErrorCodes SettingsWaveGet(ref SPECTR_ENH_WAVE_SETTINGS settings)
		{
			SPECTR_ENH_WAVE_SETTINGS_DLL SettingsDll = new SPECTR_ENH_WAVE_SETTINGS_DLL();
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhGetWaveSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref SettingsDll);
			if(this.m_recorder.m_errorLast!=enumErrorCodes.ERR_NOERROR) return this.m_recorder.m_errorLast;
			settings.nAreaTransparency = SettingsDll.nAreaTransparency;
			settings.bClearSpectralViewOnEnd = (SettingsDll.bClearSpectralViewOnEnd==1?true:false);
			this.m_recorder.IntToColor(SettingsDll.colorLineTopLeftChan, ref settings.colorLineTopLeftChan);
			this.m_recorder.IntToColor(SettingsDll.colorLineTopRightChan, ref settings.colorLineTopRightChan);
			this.m_recorder.IntToColor(SettingsDll.colorLineCoveredLeftChan, ref settings.colorLineCoveredLeftChan);
			this.m_recorder.IntToColor(SettingsDll.colorLineCoveredRightChan, ref settings.colorLineCoveredRightChan);
			this.m_recorder.IntToColor(SettingsDll.colorAreaLeftChan, ref settings.colorAreaLeftChan);
			this.m_recorder.IntToColor(SettingsDll.colorAreaRightChan, ref settings.colorAreaRightChan);
			this.m_recorder.IntToColor(SettingsDll.colorAreaCoveredLeftChan, ref settings.colorAreaCoveredLeftChan);
			this.m_recorder.IntToColor(SettingsDll.colorAreaCoveredRightChan, ref settings.colorAreaCoveredRightChan);
			this.m_recorder.IntToColor(SettingsDll.colorVertLineSpectralView, ref settings.colorVertLineSpectralView);
			return this.m_recorder.m_errorLast;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsWaveGet(ref SPECTR_ENH_WAVE_SETTINGS_DLL settings)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhGetWaveSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref settings);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Every waveform field is written from the managed struct; nAreaTransparency is passed on
		/// with no range check.
		/// </summary>
		public enumErrorCodes SettingsWaveSet(SPECTR_ENH_WAVE_SETTINGS settings)
		{
			SPECTR_ENH_WAVE_SETTINGS_DLL SettingsDll = new SPECTR_ENH_WAVE_SETTINGS_DLL();
			SettingsDll.nAreaTransparency = settings.nAreaTransparency;
			SettingsDll.bClearSpectralViewOnEnd = settings.bClearSpectralViewOnEnd==true?(short)1:(short)0;
			SettingsDll.colorLineTopLeftChan = m_recorder.ColorToInt(settings.colorLineTopLeftChan);
			SettingsDll.colorLineTopRightChan = m_recorder.ColorToInt(settings.colorLineTopRightChan);
			SettingsDll.colorLineCoveredLeftChan = m_recorder.ColorToInt(settings.colorLineCoveredLeftChan);
			SettingsDll.colorLineCoveredRightChan = m_recorder.ColorToInt(settings.colorLineCoveredRightChan);
			SettingsDll.colorAreaLeftChan = m_recorder.ColorToInt(settings.colorAreaLeftChan);
			SettingsDll.colorAreaRightChan = m_recorder.ColorToInt(settings.colorAreaRightChan);
			SettingsDll.colorAreaCoveredLeftChan = m_recorder.ColorToInt(settings.colorAreaCoveredLeftChan);
			SettingsDll.colorAreaCoveredRightChan = m_recorder.ColorToInt(settings.colorAreaCoveredRightChan);
			SettingsDll.colorVertLineSpectralView = m_recorder.ColorToInt(settings.colorVertLineSpectralView);
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhSetWaveSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref SettingsDll);
			return this.m_recorder.m_errorLast;
		}
		[EditorBrowsable(EditorBrowsableState.Never)]
		public enumErrorCodes SettingsWaveSet(ref SPECTR_ENH_WAVE_SETTINGS_DLL settings)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhSetWaveSettings((short)(this.m_recorder.m_nRecorderIndex+1000), ref settings);
			return this.m_recorder.m_errorLast;
		}
		/// <summary>
		/// Repositions and resizes the spectrum through the native layer directly, not through the
		/// recorder's feedback methods, and records the result in m_errorLast.
		/// </summary>
		public enumErrorCodes Move(int nLeft, int nTop, int nWidth, int nHeight)
		{
			this.m_recorder.m_errorLast = (enumErrorCodes)this.m_recorder.DJ.SpectrumEnhMove((short)(this.m_recorder.m_nRecorderIndex+1000), nLeft, nTop, nWidth, nHeight);
			return this.m_recorder.m_errorLast;
		}
	}
}
