/*
 * Exposes the recorder's waveform feedback display to COM clients through IWaveform. Each property
 * does a read-modify-write of the whole JalteBex.WAVEFORM_DISPLAY_DESC: it fetches the current
 * settings from m_recorder, changes one field and writes the structure back, so the other fields
 * keep their values. The methods forward to the recorder's feedback routines with
 * enumFeedbacks.FBK_WAVEFORM as the target. Init must be called before any member, since every
 * member dereferences m_recorder.
 */
using System;
using Drawing = System.Drawing;
using System.Runtime.InteropServices;

namespace AudioSoundRecorderApi
{
    /// <summary>
    /// COM-visible with no generated class interface, so clients use IWaveform under the fixed GUID
    /// and ProgId.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("9E51D135-C768-4CCD-9440-A6B87E38A6D7")]
    [ProgId("AudioSoundRecorderApi.Waveform")]
    public class Waveform : IWaveform
    {
        /// <summary>
        /// Owning recorder, set by Init; it holds the display settings and the feedback window
        /// routines.
        /// </summary>
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// The public parameterless constructor allows COM creation; the object is unusable until
        /// Init runs.
        /// </summary>
        public Waveform()
        {

        }

        internal void Init(AudioSoundRecorderApiObj sender)
        {
            m_recorder = sender;
        }

        public Drawing.Color ColorBackground
        {
            get
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                // If the stored value cannot be split into RGB, Color.Empty is returned, which
                // differs from every opaque color the getter otherwise builds. Alpha is always
                // 255.
                if (!m_recorder.GetRGB(desc.colorBackground, out int nR, out int nG, out int nB))
                    return Drawing.Color.Empty;
                return Drawing.Color.FromArgb(255, nR, nG, nB);
            }
            set
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                // Loading the current settings first matters: writing back a freshly constructed
                // structure would replace every other field with its default value.
                m_recorder.GetConfigFeedback(ref desc);
                desc.colorBackground = m_recorder.ColorToInt(value);
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public Drawing.Color ColorLine
        {
            get
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                if (!m_recorder.GetRGB(desc.colorLine, out int nR, out int nG, out int nB))
                    return Drawing.Color.Empty;
                return Drawing.Color.FromArgb(255, nR, nG, nB);
            }
            set
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.colorLine = m_recorder.ColorToInt(value);
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public enumWaveformRes Resolution
        {
            get
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                // The stored short is cast to the enum without validation, so it may not match a
                // named member.
                return (enumWaveformRes)desc.nResolution;
            }
            set
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.nResolution = (short)value;
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public short ZoomPerc
        {
            get
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                // Returned as the raw short that is stored in the settings.
                return desc.nZoomPerc;
            }
            set
            {
                JalteBex.WAVEFORM_DISPLAY_DESC desc = new JalteBex.WAVEFORM_DISPLAY_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                desc.nZoomPerc = value;
                m_recorder.SetConfigFeedback(ref desc);
            }
        }

        public enumErrorCodes SetBackPictureFromFile(string strPathname)
        {
            // The path goes through CheckUnicodePathname, with false as its flag, before it is
            // handed to the recorder.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);
            return m_recorder.SetFeedbackBackPictureFromFile(enumFeedbacks.FBK_WAVEFORM, strPathname);
        }
        public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap)
        {
            return m_recorder.SetFeedbackBackPictureFromHandle(enumFeedbacks.FBK_WAVEFORM, hBitmap);
        }
        /// <summary>
        /// Create attaches the display to an existing window. CreateNew instead passes a parent
        /// handle plus position and size to CreateFeedbackEx.
        /// </summary>
        public enumErrorCodes Create(IntPtr hWndTarget)
        {
            return m_recorder.CreateFeedback(enumFeedbacks.FBK_WAVEFORM, hWndTarget);
        }
        public enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
        {
            return m_recorder.CreateFeedbackEx(enumFeedbacks.FBK_WAVEFORM, hWndParent, nLeft, nTop, nWidth, nHeight);
        }
        /// <summary>
        /// Resize, Show and SetHwnd act on the display made by Create or CreateNew, and each
        /// returns the recorder's error code.
        /// </summary>
        public enumErrorCodes Resize(int nWidth, int nHeight)
        {
            return m_recorder.ResizeFeedback(enumFeedbacks.FBK_WAVEFORM, nWidth, nHeight);
        }
        public enumErrorCodes Show(bool bShow)
        {
            return m_recorder.ShowFeedback(enumFeedbacks.FBK_WAVEFORM, bShow);
        }
        public enumErrorCodes SetHwnd(IntPtr hWndTarget)
        {
            return m_recorder.SetFeedbackHwnd(enumFeedbacks.FBK_WAVEFORM, hWndTarget);
        }
    }
}
