/*
 * Manages graphic bar windows for COM clients by forwarding each call through the recorder object
 * handed to Init, with every bar identified by the window handle the native side returns from
 * Create. Init must run before any other member, because every method reads m_recorder. Create and
 * both pairs of settings methods store their outcome in the recorder's m_errorLast. Move, Show,
 * Destroy, Refresh, SetFlatBorder and the range and value accessors only return the native code
 * cast to enumErrorCodes. The public settings overloads translate between GRAPHIC_BAR_SETTINGS,
 * which holds bool and Color fields, and GRAPHIC_BAR_SETTINGS_DLL, which holds integer flags and
 * integer colors, while the hidden overloads pass the DLL struct straight through.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;
using JalteBex;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// The fixed Guid and ProgId let COM clients create the class by name, and
    /// ClassInterfaceType.None keeps COM from generating a class interface, so COM callers reach
    /// only the members declared on IGraphicBarsMan.
    /// </summary>
    [ComVisible(true), Guid("FBC15DF7-205A-46E5-8F3D-6CCA4263F798"), ProgId("AudioSoundRecorderApi.GraphicBarsMan")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GraphicBarsMan : IGraphicBarsMan
    {
        /// <summary>
        /// Holds the recorder that supplies the native calls and the shared m_errorLast slot. It
        /// stays null until Init runs, so any call made earlier throws NullReferenceException.
        /// </summary>
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// COM activation needs a public parameterless constructor. It leaves the manager unusable
        /// until Init is called.
        /// </summary>
        public GraphicBarsMan()
        {
        }

        /// <summary>
        /// Internal, so only code in this assembly can bind the manager to its recorder. A second
        /// call replaces the first recorder.
        /// </summary>
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorParentBackColor)
        {
            int nColorParentBack = m_recorder.ColorToInt(colorParentBackColor);

            // Cleared before the native call, so a failure left over from an earlier call cannot
            // be read as this call's result.
            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;

            // (int)hWndParent narrows the parent handle to 32 bits because the native create call
            // takes an Int32. The second argument is fixed at 0.
            IntPtr hWndGraphicBar = m_recorder.DJ.GraphicBarCreateDotNet((int)hWndParent, 0, nLeft, nTop, nWidth, nHeight, nColorParentBack);
            // A zero handle is the only failure signal. The native error code is read right after
            // the failed call, and the zero handle is still returned, so callers must test either
            // the handle or m_errorLast.
            if (hWndGraphicBar == IntPtr.Zero)
            {
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();
                return hWndGraphicBar;
            }

            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            return hWndGraphicBar;
        }

        /// <summary>
        /// Neither this method nor the other pass-through methods below touch m_errorLast, so
        /// reading m_errorLast after them shows the result of an earlier Create or settings call.
        /// </summary>
        public enumErrorCodes Move(IntPtr hWndGraphicBar, int nLeft, int nTop, int nWidth, int nHeight)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarMove((int)hWndGraphicBar, nLeft, nTop, nWidth, nHeight);
        }

        public enumErrorCodes Show(IntPtr hWndGraphicBar, bool bShow)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarShow((int)hWndGraphicBar, bShow);
        }

        public enumErrorCodes Destroy(IntPtr hWndGraphicBar)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarDestroy((int)hWndGraphicBar);
        }

        public enumErrorCodes Refresh(IntPtr hWndGraphicBar)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarRefresh((int)hWndGraphicBar);
        }

        /// <summary>
        /// The ref parameters go through to the native call, which writes the minimum and maximum
        /// straight into the caller's variables.
        /// </summary>
        public enumErrorCodes GetRange(IntPtr hWndGraphicBar, ref int nMinValue, ref int nMaxValue)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarGetRange((int)hWndGraphicBar, ref nMinValue, ref nMaxValue);
        }

        public enumErrorCodes SetRange(IntPtr hWndGraphicBar, int nMinValue, int nMaxValue)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarSetRange((int)hWndGraphicBar, nMinValue, nMaxValue);
        }

        public enumErrorCodes GetValue(IntPtr hWndGraphicBar, ref int nValue)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarGetValue((int)hWndGraphicBar, ref nValue);
        }

        public enumErrorCodes SetValue(IntPtr hWndGraphicBar, int nValue)
        {
            return (enumErrorCodes)m_recorder.DJ.GraphicBarSetValue((int)hWndGraphicBar, nValue);
        }

        public enumErrorCodes GetGraphicalSettings(IntPtr hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS settings)
        {
            //hide 'GRAPHIC_BAR_SETTINGS_DLL':
            int nColor, nR, nG, nB;
            GRAPHIC_BAR_SETTINGS_DLL settingsDll;
            settingsDll = new GRAPHIC_BAR_SETTINGS_DLL();

            // The result is recorded, but the conversion below runs whatever code came back. On
            // failure, settings therefore receives values taken from the freshly constructed
            // settingsDll rather than from the bar.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarGetSettings((int)hWndGraphicBar, ref settingsDll);

            settings.nOrientation = (enumGraphicBarOrientations)settingsDll.nOrientation;

            // Only exactly 1 reads as true. Any other integer, such as 2 or -1, reads as false.
            if (settingsDll.bAppearance3d == 1)
                settings.bAppearance3d = true;
            else
                settings.bAppearance3d = false;

            if (settingsDll.bSmoothing == 1)
                settings.bSmoothing = true;
            else
                settings.bSmoothing = false;

            if (settingsDll.bAutomaticDrop == 1)
                settings.bAutomaticDrop = true;
            else
                settings.bAutomaticDrop = false;

            // GetRGB splits the integer color into three channel values, and FromArgb rebuilds it
            // with alpha fixed at 255, so every color returned here is opaque.
            nColor = settingsDll.colorStart;
            m_recorder.GetRGB(nColor, out nR, out nG, out nB);
            settings.colorStart = Color.FromArgb(255, nR, nG, nB);

            nColor = settingsDll.colorEnd;
            m_recorder.GetRGB(nColor, out nR, out nG, out nB);
            settings.colorEnd = Color.FromArgb(255, nR, nG, nB);

            nColor = settingsDll.colorBackground;
            m_recorder.GetRGB(nColor, out nR, out nG, out nB);
            settings.colorBackground = Color.FromArgb(255, nR, nG, nB);

            // Enum casts are unchecked, so an integer with no named member still produces an
            // enumGraphicBarShapes value instead of throwing.
            settings.nShape = (enumGraphicBarShapes)settingsDll.nShape;

            return m_recorder.m_errorLast;
        }

        /// <summary>
        /// Hidden from IntelliSense by EditorBrowsable(Never). It hands the caller's DLL struct to
        /// the native side by ref, so the native side fills it directly.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GetGraphicalSettings(IntPtr hWndGraphicBar, ref JalteBex.GRAPHIC_BAR_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarGetSettings((int)hWndGraphicBar, ref settings);

            return m_recorder.m_errorLast;
        }

        public enumErrorCodes SetGraphicalSettings(IntPtr hWndGraphicBar, GRAPHIC_BAR_SETTINGS settings)
        {
            GRAPHIC_BAR_SETTINGS_DLL settingsDll;
            settingsDll = new GRAPHIC_BAR_SETTINGS_DLL();

            settingsDll.nOrientation = (int)settings.nOrientation;

            // Writes 1 for true and 0 for false. A setting read back by GetGraphicalSettings
            // therefore round-trips: true becomes 1 here and returns as true.
            if (settings.bAppearance3d)
                settingsDll.bAppearance3d = 1;
            else
                settingsDll.bAppearance3d = 0;

            if (settings.bSmoothing)
                settingsDll.bSmoothing = 1;
            else
                settingsDll.bSmoothing = 0;

            if (settings.bAutomaticDrop)
                settingsDll.bAutomaticDrop = 1;
            else
                settingsDll.bAutomaticDrop = 0;

            settingsDll.colorStart = m_recorder.ColorToInt(settings.colorStart);
            settingsDll.colorEnd = m_recorder.ColorToInt(settings.colorEnd);
            settingsDll.colorBackground = m_recorder.ColorToInt(settings.colorBackground);

            settingsDll.nShape = (int)settings.nShape;

            // Passed by ref so the native side receives the struct's address. The result is both
            // stored and returned.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarSetSettings((int)hWndGraphicBar, ref settingsDll);
            return m_recorder.m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes SetGraphicalSettings(IntPtr hWndGraphicBar, ref JalteBex.GRAPHIC_BAR_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarSetSettings((int)hWndGraphicBar, ref settings);

            return m_recorder.m_errorLast;
        }

        public enumErrorCodes SetFlatBorder(IntPtr hWndGraphicBar, int nWidth, Color color)
        {
            int nColor = m_recorder.ColorToInt(color);

            // The width is cast to short, which in an unchecked context keeps the low 16 bits:
            // 70000 arrives as 4464.
            return (enumErrorCodes)m_recorder.DJ.GraphicBarSetFlatBorder((int)hWndGraphicBar, (short)nWidth, nColor);
        }
    }   // class GraphicBarsMan
}
