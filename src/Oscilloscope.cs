/*
 * Wraps the recorder's oscilloscope display for COM and .NET callers, over one
 * AudioSoundRecorderApiObj handed in through Init. Each property reads and writes the whole
 * OSCILL_PARAMS_DESC block. The getter fetches it with GetConfigFeedback and returns one field.
 * The setter fetches it, changes one field and passes the whole block to SetConfigFeedback, so the
 * other fields go back as they were read. Each public method forwards to a shared recorder
 * feedback call, with FBK_OSCILLOSCOPE as the selector, and returns that call's error code
 * unchanged.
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
    /// Exposed to COM with a fixed class id and ProgId and no generated class interface, so COM
    /// clients reach the members only through IOscilloscope.
    /// </summary>
    [ComVisible(true), Guid("50750953-CCCB-48DA-BAAF-5E0C61D05024"), ProgId("AudioSoundRecorderApi.Oscilloscope")]
    [ClassInterface(ClassInterfaceType.None)]
    public class Oscilloscope : IOscilloscope
    {
        /// <summary>
        /// Null until Init assigns it, and every property and public method dereferences it, so
        /// Init must run before any of them is used.
        /// </summary>
        private AudioSoundRecorderApiObj m_recorder;

        /// <summary>
        /// A public parameterless constructor lets COM create the object, but the object cannot be
        /// used until Init runs.
        /// </summary>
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
                // When GetRGB reports failure the getter returns Color.Empty, which callers can
                // tell from real black through IsEmpty. On success, alpha is forced to 255:
                // components 0, 128 and 255 come back as FromArgb(255, 0, 128, 255).
                if (m_recorder.GetRGB(desc.colorBackground, out nR, out nG, out nB))
                    return Color.FromArgb(255, nR, nG, nB);
                return Color.Empty;
            }
            set
            {
                OSCILL_PARAMS_DESC desc = new OSCILL_PARAMS_DESC();
                m_recorder.GetConfigFeedback(ref desc);
                // The getter never returns the alpha set here, since it rebuilds the color with
                // alpha 255 or returns Color.Empty.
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
                // The stored short is cast to the enum without a range check, so a stored number
                // is returned as is even if no named member matches it.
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

        /// <summary>
        /// Written through exactly as given; no range is enforced on this side.
        /// </summary>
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
            // Attaches the display to an existing window. CreateNew instead asks the recorder to
            // build one inside hWndParent at the given position and size.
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
            // The path handed on is the one CheckUnicodePathname returns. Reassigning the
            // parameter does not change the caller's string.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);
            return m_recorder.SetFeedbackBackPictureFromFile(enumFeedbacks.FBK_OSCILLOSCOPE, strPathname);
        }

        public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap)
        {
            return m_recorder.SetFeedbackBackPictureFromHandle(enumFeedbacks.FBK_OSCILLOSCOPE, hBitmap);
        }
    }     // class Oscilloscope
}
