using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;
using JalteBex;

namespace AudioSoundRecorderApi
{
    [ComVisible(true), Guid("FBC15DF7-205A-46E5-8F3D-6CCA4263F798"), ProgId("AudioSoundRecorderApi.GraphicBarsMan")]
    [ClassInterface(ClassInterfaceType.None)]
    public class GraphicBarsMan : IGraphicBarsMan
    {
        private AudioSoundRecorderApiObj m_recorder;

        public GraphicBarsMan()
        {
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public IntPtr Create(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight, Color colorParentBackColor)
        {
            int nColorVB = m_recorder.ColorToInt(colorParentBackColor);

            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;

            IntPtr nHwnd = (IntPtr)m_recorder.DJ.GraphicBarCreateDotNet((int)hWndParent, 0, nLeft, nTop, nWidth, nHeight, nColorVB);
            if (nHwnd == IntPtr.Zero)
            {
                m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GetLastError();
                return nHwnd;
            }

            m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            return nHwnd;
        }

        public enumErrorCodes Move(IntPtr hWndGraphicBar, int nLeft, int nTop, int nWidth, int nHeight)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarMove((int)hWndGraphicBar, nLeft, nTop, nWidth, nHeight);
            return nResult;
        }

        public enumErrorCodes Show(IntPtr hWndGraphicBar, bool bShow)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarShow((int)hWndGraphicBar, bShow);
            return nResult;
        }

        public enumErrorCodes Destroy(IntPtr hWndGraphicBar)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarDestroy((int)hWndGraphicBar);
            return nResult;
        }

        public enumErrorCodes Refresh(IntPtr hWndGraphicBar)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarRefresh((int)hWndGraphicBar);
            return nResult;
        }

        public enumErrorCodes GetRange(IntPtr hWndGraphicBar, ref int nMinValue, ref int nMaxValue)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarGetRange((int)hWndGraphicBar, ref nMinValue, ref nMaxValue);
            return nResult;
        }

        public enumErrorCodes SetRange(IntPtr hWndGraphicBar, int nMinValue, int nMaxValue)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarSetRange((int)hWndGraphicBar, nMinValue, nMaxValue);
            return nResult;
        }

        public enumErrorCodes GetValue(IntPtr hWndGraphicBar, ref int nValue)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarGetValue((int)hWndGraphicBar, ref nValue);
            return nResult;
        }

        public enumErrorCodes SetValue(IntPtr hWndGraphicBar, int nValue)
        {
            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarSetValue((int)hWndGraphicBar, nValue);
            return nResult;
        }

        public enumErrorCodes GetGraphicalSettings(IntPtr hWndGraphicBar, ref GRAPHIC_BAR_SETTINGS settings)
        {
            //hide 'GRAPHIC_BAR_SETTINGS_DLL':
            int nColor, nR, nG, nB;
            GRAPHIC_BAR_SETTINGS_DLL modif;
            modif = new GRAPHIC_BAR_SETTINGS_DLL();

            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarGetSettings((int)hWndGraphicBar, ref modif);

            settings.nOrientation = (enumGraphicBarOrientations)modif.nOrientation;

            if (modif.bAppearance3d == 1)
                settings.bAppearance3d = true;
            else
                settings.bAppearance3d = false;

            if (modif.bSmoothing == 1)
                settings.bSmoothing = true;
            else
                settings.bSmoothing = false;

            if (modif.bAutomaticDrop == 1)
                settings.bAutomaticDrop = true;
            else
                settings.bAutomaticDrop = false;

            nColor = modif.colorStart;
            m_recorder.GetRGB(nColor, out nR, out nG, out nB);
            settings.colorStart = Color.FromArgb(255, nR, nG, nB);

            nColor = modif.colorEnd;
            m_recorder.GetRGB(nColor, out nR, out nG, out nB);
            settings.colorEnd = Color.FromArgb(255, nR, nG, nB);

            nColor = modif.colorBackground;
            m_recorder.GetRGB(nColor, out nR, out nG, out nB);
            settings.colorBackground = Color.FromArgb(255, nR, nG, nB);

            settings.nShape = (enumGraphicBarShapes)modif.nShape;

            return m_recorder.m_errorLast;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GetGraphicalSettings(IntPtr hWndGraphicBar, ref JalteBex.GRAPHIC_BAR_SETTINGS_DLL settings)
        {
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarGetSettings((int)hWndGraphicBar, ref settings);

            return m_recorder.m_errorLast;
        }

        public enumErrorCodes SetGraphicalSettings(IntPtr hWndGraphicBar, GRAPHIC_BAR_SETTINGS settings)
        {
            GRAPHIC_BAR_SETTINGS_DLL modif;
            modif = new GRAPHIC_BAR_SETTINGS_DLL();

            modif.nOrientation = (int)settings.nOrientation;

            if (settings.bAppearance3d)
                modif.bAppearance3d = 1;
            else
                modif.bAppearance3d = 0;

            if (settings.bSmoothing)
                modif.bSmoothing = 1;
            else
                modif.bSmoothing = 0;

            if (settings.bAutomaticDrop)
                modif.bAutomaticDrop = 1;
            else
                modif.bAutomaticDrop = 0;

            modif.colorStart = m_recorder.ColorToInt(settings.colorStart);
            modif.colorEnd = m_recorder.ColorToInt(settings.colorEnd);
            modif.colorBackground = m_recorder.ColorToInt(settings.colorBackground);

            modif.nShape = (int)settings.nShape;

            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.GraphicBarSetSettings((int)hWndGraphicBar, ref modif);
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

            enumErrorCodes nResult = (enumErrorCodes)m_recorder.DJ.GraphicBarSetFlatBorder((int)hWndGraphicBar, (short)nWidth, nColor);
            return nResult;
        }
    }   // class GraphicBarsMan
}
