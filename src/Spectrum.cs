/*
 * Exposes the spectrum display settings of one recorder to COM clients. Each colour, width, peaks
 * and zoom property does a read-modify-write on a JalteBex.SPECTR_PARAMS_DESC: it fetches the
 * current configuration with GetConfigFeedback, changes one field and writes the whole struct back
 * with SetConfigFeedback. Window creation, sizing, pictures and table reads are passed to the
 * recorder object tagged with FBK_SPECTRUM, while UseLogarithmic and SetNumberOfBands call DJ
 * directly. Init must run before any other member, because each member dereferences m_recorder.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace AudioSoundRecorderApi
{
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("F4055586-9BCC-46C0-958D-4D2454599863")]
    [ProgId("AudioSoundRecorderApi.Spectrum")]
    [ComVisible(true)]
    public class Spectrum : ISpectrum
    {
        /// <summary>
        /// Owning recorder, set only by Init; it supplies the configuration calls, the DJ engine,
        /// the recorder index and the shared m_errorLast.
        /// </summary>
        AudioSoundRecorderApiObj m_recorder = null;

        public Spectrum()
        {
        }
        /// <summary>
        /// Binds this object to its recorder; a second call replaces the binding.
        /// </summary>
        internal void Init(AudioSoundRecorderApiObj sender)
        {
            this.m_recorder = sender;
        }

        public Color ColorBackground
        {
            get
            {
                // The struct starts with default values and is filled by GetConfigFeedback; the
                // stored colour is split into RGB by GetRGB, alpha is fixed at 255 so the result
                // is opaque, and a false return from GetRGB yields Color.Empty rather than black.
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                Color cBack;
                int nRed;
                int nGreen;
                int nBlue;

                if (m_recorder.GetRGB(structParams.colorBackground, out nRed, out nGreen, out nBlue))
                    cBack = System.Drawing.Color.FromArgb(255, nRed, nGreen, nBlue);
                else
                    cBack = Color.Empty;

                return cBack;
            }
            set
            {
                // The current configuration is read first so that every other field keeps its
                // value; writing back the default-initialised struct would reset them.
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                structParams.colorBackground = m_recorder.ColorToInt(value);

                m_recorder.SetConfigFeedback(ref structParams);
            }
        }

        /// <summary>
        /// Same read and read-modify-write pattern as ColorBackground, applied to the colorPeaks
        /// field.
        /// </summary>
        public Color ColorPeaks
        {
            get
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                Color cPeaks;
                int nRed;
                int nGreen;
                int nBlue;

                if (m_recorder.GetRGB(structParams.colorPeaks, out nRed, out nGreen, out nBlue))
                    cPeaks = System.Drawing.Color.FromArgb(255, nRed, nGreen, nBlue);
                else
                    cPeaks = Color.Empty;

                return cPeaks;
            }
            set
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                structParams.colorPeaks = m_recorder.ColorToInt(value);

                m_recorder.SetConfigFeedback(ref structParams);
            }
        }

        /// <summary>
        /// Same pattern as ColorBackground, applied to the colorBands field.
        /// </summary>
        public Color ColorBands
        {
            get
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                Color cBands;
                int nRed;
                int nGreen;
                int nBlue;

                if (m_recorder.GetRGB(structParams.colorBands, out nRed, out nGreen, out nBlue))
                    cBands = System.Drawing.Color.FromArgb(255, nRed, nGreen, nBlue);
                else
                    cBands = Color.Empty;

                return cBands;
            }
            set
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                structParams.colorBands = m_recorder.ColorToInt(value);

                m_recorder.SetConfigFeedback(ref structParams);
            }
        }


        /// <summary>
        /// The Int16 value passes straight through in both directions with no range check at this
        /// level.
        /// </summary>
        public Int16 BandsWidth
        {
            get
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                return structParams.nBandsWidth;
            }
            set
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                structParams.nBandsWidth = value;

                m_recorder.SetConfigFeedback(ref structParams);
            }
        }
        public Boolean HasPeaks
        {
            get
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                // The flag is stored as a short, so any nonzero value reads as true (for example 2
                // gives true), while the setter only ever writes 0 or 1.
                if (structParams.bHasPeaks != 0)
                    return true;
                else
                    return false;
            }
            set
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                structParams.bHasPeaks = value ? (short)1 : (short)0;

                m_recorder.SetConfigFeedback(ref structParams);
            }
        }

        /// <summary>
        /// Like BandsWidth, the percentage is stored and returned unchanged, with no range check
        /// here.
        /// </summary>
        public Int16 ZoomPerc
        {
            get
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                return structParams.nZoomPerc;
            }
            set
            {
                JalteBex.SPECTR_PARAMS_DESC structParams = new JalteBex.SPECTR_PARAMS_DESC();

                m_recorder.GetConfigFeedback(ref structParams);

                structParams.nZoomPerc = value;

                m_recorder.SetConfigFeedback(ref structParams);
            }
        }

        public Boolean UseLogarithmic
        {
            get
            {
                Boolean bUseLogarithmic = false;
                // This setting lives outside the config struct and is read through DJ; the
                // recorder index is offset by 1000, so recorder 2 is addressed as 1002. The call's
                // return value is not captured, so m_errorLast is left unchanged.
                m_recorder.DJ.SpectrumUseLogarithmicGet((Int16)(m_recorder.m_nRecorderIndex + 1000), ref bUseLogarithmic);
                return bUseLogarithmic;
            }
            set
            {
                m_recorder.DJ.SpectrumUseLogarithmicSet((Int16)(m_recorder.m_nRecorderIndex + 1000), value);
            }
        }

        /// <summary>
        /// Attaches the spectrum to an existing window, whereas CreateNew creates a child window of
        /// hWndParent at the given position and size.
        /// </summary>
        public enumErrorCodes Create(nint hWndTarget)
        {
            return m_recorder.CreateFeedback(enumFeedbacks.FBK_SPECTRUM, hWndTarget);
        }

        public enumErrorCodes CreateNew(nint hWndParent, Int32 nLeft, Int32 nTop, Int32 nWidth, Int32 nHeight)
        {
            return m_recorder.CreateFeedbackEx(enumFeedbacks.FBK_SPECTRUM, hWndParent, nLeft, nTop, nWidth, nHeight);
        }

        public enumErrorCodes Resize(int nWidth, int nHeight)
        {
            return m_recorder.ResizeFeedback(enumFeedbacks.FBK_SPECTRUM, nWidth, nHeight);
        }

        public enumErrorCodes Show(bool bShow)
        {
            return m_recorder.ShowFeedback(enumFeedbacks.FBK_SPECTRUM, bShow);
        }

        public enumErrorCodes SetHwnd(nint hWndTarget)
        {
            return m_recorder.SetFeedbackHwnd(enumFeedbacks.FBK_SPECTRUM, hWndTarget);
        }

        public enumErrorCodes SetBackPictureFromFile(string strPathname)
        {
            // The path is normalised with the second argument false, unlike the export and save
            // paths in the recorded sound class, which pass true.
            strPathname = m_recorder.CheckUnicodePathname(strPathname, false);

            return m_recorder.SetFeedbackBackPictureFromFile(enumFeedbacks.FBK_SPECTRUM, strPathname);
        }

        public enumErrorCodes SetBackPictureFromHandle(nint hBitmap)
        {
            return m_recorder.SetFeedbackBackPictureFromHandle(enumFeedbacks.FBK_SPECTRUM, hBitmap);
        }

        /// <summary>
        /// The caller supplies the array; nTableLength is passed on separately and is not compared
        /// with the array's length here.
        /// </summary>
        public enumErrorCodes GetTable(Int16[] tableValues, Int32 nTableLength)
        {
            return m_recorder.GetSpectrumTable(tableValues, nTableLength);
        }
        #region macro commands version using explicit definition

        /// <summary>
        /// Overload for macro clients that hold a raw buffer pointer instead of a managed array; it
        /// is hidden from editor completion lists.
        /// </summary>
        [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Never)]
        public enumErrorCodes GetTable(nint tableValues, Int32 nTableLength)
        {
            return m_recorder.GetSpectrumTable(tableValues, nTableLength);
        }
        #endregion


        public enumErrorCodes SetNumberOfBands(short nBands)
        {
            // Uses the same 1000 offset as UseLogarithmic; unlike the property setters, the result
            // is stored in m_errorLast and also returned.
            m_recorder.m_errorLast = (enumErrorCodes)m_recorder.DJ.SetSpectrumNumberOfBands((short)(m_recorder.m_nRecorderIndex + 1000), nBands);
            return m_recorder.m_errorLast;
        }
    }
}
