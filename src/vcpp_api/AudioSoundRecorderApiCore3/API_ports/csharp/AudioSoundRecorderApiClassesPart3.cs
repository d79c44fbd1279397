using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime;
using System.Runtime.InteropServices;
using System.ComponentModel;
using JalteBex;

namespace AudioSoundRecorderApi
{
    [ComVisible(true), Guid("3ED79859-0FD2-4DEC-961F-8C55021B3B2A"), ProgId("AudioSoundRecorderApi.EncodeWMA")]
    [ClassInterface(ClassInterfaceType.None)]
    public class EncodeWMA : IEncodeWMA
    {
        private AudioSoundRecorderApiObj m_recorder;

        // ported class data members
        internal enumWmaEncodeModes m_nEncodeMode;
        internal int m_nCBR;
        internal int m_nQuality;
        internal int m_nProfile;

        public EncodeWMA()
        {
            m_nEncodeMode = enumWmaEncodeModes.WMA_ENCODE_VBR_QUALITY;
            m_nCBR = -1;
            m_nQuality = 100;
            m_nProfile = 0;
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public enumWmaEncodeModes EncodeMode
        {
            get
            {
                return m_nEncodeMode;
            }
            set
            {
                m_nEncodeMode = value;
            }
        }

        public int CBR
        {
            get
            {
                return m_nCBR;
            }
            set
            {
                m_nCBR = value;
            }
        }

        public int Quality
        {
            get
            {
                return m_nQuality;
            }
            set
            {
                m_nQuality = value;
            }
        }

        public int Profile
        {
            get
            {
                return m_nProfile;
            }
            set
            {
                m_nProfile = value;
            }
        }

        //**************************************************************************************//
        //**************************************************************************************//
        //**************************************************************************************//

        public short GetEncodeModesCount()
        {
            short nResult = m_recorder.DJ.GetEncodeModesCount(3);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public String GetEncodeModeDesc(short nEncodeModeIndex)
        {
            char[] chars = new char[1024];
            int nResult = m_recorder.DJ.GetEncodeModeDescDotNet(3, nEncodeModeIndex, chars, 1024);
            if (nResult == 0)
            {
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                String outstr = new string(chars);
                outstr = outstr.TrimEnd('\0').Trim();
                return outstr;
            }
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return "";
        }

        public short GetEncodingBitratesCount(short nInputDevice, short nFormatIndex)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaBitratesCount(nInputDevice, nFormatIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingBitrate(short nInputDevice, short nFormatIndex, short nBitrateIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaBitrate(nInputDevice, nFormatIndex, nBitrateIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }
        public short GetEncodingVBRQualitiesCount(short nInputDevice, short nFormatIndex)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaVBRQualitiesCount(nInputDevice, nFormatIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingVBRQuality(short nInputDevice, short nFormatIndex, short nQualityIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaVBRQuality(nInputDevice, nFormatIndex, nQualityIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public short GetEncodingBitratesCountEx(int nFrequency, short nChannels)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaBitratesCountEx(nFrequency, nChannels);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public int GetEncodingBitrateEx(int nFrequency, short nChannels, short nBitrateIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaBitrateEx(nFrequency, nChannels, nBitrateIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }
        public short GetEncodingVBRQualitiesCountEx(int nFrequency, short nChannels)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaVBRQualitiesCountEx(nFrequency, nChannels);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingVBRQualityEx(int nFrequency, short nChannels, short nQualityIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaVBRQualityEx(nFrequency, nChannels, nQualityIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public short GetEncodingProfileCount()
        {
            return m_recorder.DJ.GetEncodingWmaProfileCount();
        }

        public String GetEncodingProfileInfo(short nIndexProfile, ref int nFrequency, ref short nChannels, ref int nInfo, ref enumWmaEncodeModes nEncodeMode)
        {
            char[] chars = new char[1024];
            int nMode = 0;
            int nResult = m_recorder.DJ.GetEncodingWmaProfileInfo(nIndexProfile, ref nFrequency, ref nChannels, ref nInfo, ref nMode, chars, 1024);
            if (nResult == 0)
            {
                nEncodeMode = (enumWmaEncodeModes)nMode;
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                String outstr = new string(chars);
                outstr = outstr.TrimEnd('\0').Trim();
                return outstr;
            }
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return "";
        }

        public short GetEncodingProfileProCount()
        {
            return m_recorder.DJ.GetEncodingWmaProfileProCount();
        }

        public String GetEncodingProfileProInfo(short nIndexProfile, ref int nFrequency, ref short nChannels, ref short nBitsPerSample, ref int nInfo, ref enumWmaEncodeModes nEncodeMode)
        {
            char[] chars = new char[1024];
            int nMode = 0;
            int nResult = m_recorder.DJ.GetEncodingWmaProfileProInfo(nIndexProfile, ref nFrequency, ref nChannels, ref nBitsPerSample, ref nInfo, ref nMode, chars, 1024);
            if (nResult == 0)
            {
                nEncodeMode = (enumWmaEncodeModes)nMode;
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
                String outstr = new string(chars);
                outstr = outstr.TrimEnd('\0').Trim();
                return outstr;
            }
            m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return "";
        }

        public short GetEncodingCBRCount(int nFrequency, short nChannels, enumWmaEncodeModes nEncodeMode)
        {
            short nResult = m_recorder.DJ.GetEncodingWmaCBRCount(nFrequency, nChannels, (short)nEncodeMode);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }

        public int GetEncodingCBR(int nFrequency, short nChannels, enumWmaEncodeModes nEncodeMode, short nBitrateIndex)
        {
            int nResult = m_recorder.DJ.GetEncodingWmaCBR(nFrequency, nChannels, (short)nEncodeMode, nBitrateIndex);
            if (nResult > 0)
                m_recorder.m_errorLast = enumErrorCodes.ERR_NOERROR;
            else
                m_recorder.m_errorLast = (enumErrorCodes)nResult;
            return nResult;
        }
    };  // class EncodeWMA

    //*********************************************************************//
    //*********************************************************************//
    //*********************************************************************//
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

    //*********************************************************************//
    //*********************************************************************//
    //*********************************************************************//
    [ComVisible(true), Guid("50750953-CCCB-48DA-BAAF-5E0C61D05024"), ProgId("AudioSoundRecorderApi.Oscilloscope")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Oscilloscope : IOscilloscope
    {
        private AudioSoundRecorderApiObj m_recorder;

        public Oscilloscope()
        {
        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public Color ColorBackground
        {
            get
            {
                int nR, nG, nB;
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                if (m_recorder.GetRGB(desc.colorBackground, out nR, out nG, out nB))
                    return Color.FromArgb(255, nR, nG, nB);
                return Color.Empty;
            }
            set
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.colorBackground = m_recorder.ColorToInt(value);
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public Color ColorLine
        {
            get
            {
                int nR, nG, nB;
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                if (m_recorder.GetRGB(desc.colorLine, out nR, out nG, out nB))
                    return Color.FromArgb(255, nR, nG, nB);
                return Color.Empty;
            }
            set
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.colorLine = m_recorder.ColorToInt(value);
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public short LineWidth
        {
            get
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                return desc.nLineWidth;
            }
            set
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.nLineWidth = value;
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public enumOscillType Type
        {
            get
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                return (enumOscillType)desc.nType;
            }
            set
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.nType = (short)value;
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public short ZoomPerc
        {
            get
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                return desc.nZoomPerc;
            }
            set
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.nZoomPerc = value;
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        // ***************************** PUBLIC METHODS *******************
        public enumErrorCodes Create(IntPtr hWndTarget)
        {
            return m_recorder.CreateFeedback(enumFeedbacks.FBK_OSCILLOSCOPE, hWndTarget);
        }

        public enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
        {
            return m_recorder.CreateFeedbackEx(enumFeedbacks.FBK_OSCILLOSCOPE, hWndParent, nLeft, nTop, nWidth, nHeight);
        }

        public enumErrorCodes Resize(int nWidth, int nHeight)
        {
            return m_recorder.ResizeFeedback(enumFeedbacks.FBK_OSCILLOSCOPE, nWidth, nHeight);
        }

        public enumErrorCodes Show(bool bShow)
        {
            return m_recorder.ShowFeedback(enumFeedbacks.FBK_OSCILLOSCOPE, bShow);
        }

        public enumErrorCodes SetHwnd(IntPtr hWndTarget)
        {
            return m_recorder.SetFeedbackHwnd(enumFeedbacks.FBK_OSCILLOSCOPE, hWndTarget);
        }

        public enumErrorCodes SetBackPictureFromFile(string strPathname)
        {
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);
            return m_recorder.SetFeedbackBackPictureFromFile(enumFeedbacks.FBK_OSCILLOSCOPE, strPathname);
        }

        public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap)
        {
            return m_recorder.SetFeedbackBackPictureFromHandle(enumFeedbacks.FBK_OSCILLOSCOPE, hBitmap);
        }
    }     // class Oscilloscope
}
