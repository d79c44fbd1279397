/*
 * Exposes the recorder's VU meter feedback to COM and .NET callers, forwarding window, resize,
 * show and background-picture calls to the owning recorder with the FBK_VUMETER kind. The
 * appearance properties share one pattern: a get fetches the whole VU_PARAMS_DESC from the
 * recorder and returns one field. A set fetches the struct, changes one field and writes the whole
 * struct back, so the other fields keep their current values. Init must run first, since every
 * member reaches the recorder.
 */
using System;
using System.Runtime.InteropServices;
using JalteBex;
using System.Drawing;


namespace AudioSoundRecorderApi
{
	/// <summary>
	/// Summary description for VUMeter.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	[GuidAttribute("1F67B17E-0073-456B-8001-BF8F49FF81BD")]
	[ProgId("AudioSoundRecorderApi.VUMeter")]
	public class VUMeter : IVUMeter
	{
		/// <summary>
		/// Owning recorder, set by Init; all VU settings live there, not in this object.
		/// </summary>
		private AudioSoundRecorderApiObj m_recorder = null;

		internal void Init( AudioSoundRecorderApiObj sender )
		{
			this.m_recorder = sender;
		}
		public System.Drawing.Color ColorBackground
		{	
			get
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				Color CurrentColor;
				int nRed,nGreen,nBlue;
				// If GetRGB cannot split the stored value, Color.Empty is returned; otherwise
				// alpha is always 255 on read.
				if(this.m_recorder.GetRGB(ParamsDesc.colorBackground, out nRed,out nGreen,out nBlue)==false)
					CurrentColor = Color.Empty;
				else
					CurrentColor = Color.FromArgb(255,nRed,nGreen,nBlue);			
				return CurrentColor;
			}
			set	
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				// Loading the current struct first is what keeps the other settings when only the
				// background color changes.
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				ParamsDesc.colorBackground = this.m_recorder.ColorToInt(value);
				this.m_recorder.SetConfigFeedback(ref ParamsDesc);
			}
		}

		public System.Drawing.Color ColorPeaks
		{	
			get
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				Color CurrentColor;
				int nRed,nGreen,nBlue;
				if(this.m_recorder.GetRGB(ParamsDesc.colorPeaks, out nRed,out nGreen,out nBlue)==false)
					CurrentColor = Color.Empty;
				else
					CurrentColor = Color.FromArgb(255,nRed,nGreen,nBlue);			
				return CurrentColor;
			}
			set	
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				ParamsDesc.colorPeaks = this.m_recorder.ColorToInt(value);
				this.m_recorder.SetConfigFeedback(ref ParamsDesc);
			}
		}	

		public System.Drawing.Color ColorBands
		{	
			get
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				Color CurrentColor;
				int nRed,nGreen,nBlue;
				if(this.m_recorder.GetRGB(ParamsDesc.colorBands, out nRed,out nGreen,out nBlue)==false)
					CurrentColor = Color.Empty;
				else
					CurrentColor = Color.FromArgb(255,nRed,nGreen,nBlue);			
				return CurrentColor;
			}
			set	
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				ParamsDesc.colorBands = this.m_recorder.ColorToInt(value);
				this.m_recorder.SetConfigFeedback(ref ParamsDesc);
			}
		}				
		/// <summary>
		/// Stored as a short: the setter narrows the enum with a cast, and the getter casts back
		/// without checking for a defined member.
		/// </summary>
		public enumVuBandsMode BandType
		{	
			get
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				return (enumVuBandsMode)ParamsDesc.nBandType;
			}
			set	
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				ParamsDesc.nBandType = (short)value;
				this.m_recorder.SetConfigFeedback(ref ParamsDesc);
			}
		}
		public bool HasPeaks
		{	
			get
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				// Any nonzero flag reads as true here, while the setter writes only 1 or 0.
				if(ParamsDesc.bHasPeaks==0) return false;
				else return true;
			}
			set	
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				ParamsDesc.bHasPeaks = value==true?(short)1:(short)0;
				this.m_recorder.SetConfigFeedback(ref ParamsDesc);
			}
		}
		/// <summary>
		/// Passed through unchanged in both directions, with no range check.
		/// </summary>
		public short ZoomPerc
		{	
			get
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				return ParamsDesc.nZoomPerc;
			}
			set	
			{
				JalteBex.VU_PARAMS_DESC	ParamsDesc= new VU_PARAMS_DESC();
				this.m_recorder.GetConfigFeedback(ref ParamsDesc);
				ParamsDesc.nZoomPerc = value;
				this.m_recorder.SetConfigFeedback(ref ParamsDesc);
			}
		}
		/// <summary>
		/// Unlike the spectrum wrapper's Create, no zero or IsWindow check is made; the handle goes
		/// straight to the recorder.
		/// </summary>
		public enumErrorCodes Create(IntPtr hWndTarget)
		{
			return this.m_recorder.CreateFeedback(enumFeedbacks.FBK_VUMETER, hWndTarget);			
		}
		public enumErrorCodes CreateNew(IntPtr hWndParent, int nLeft, int nTop, int nWidth, int nHeight)
		{
			return this.m_recorder.CreateFeedbackEx(enumFeedbacks.FBK_VUMETER, hWndParent, nLeft, nTop, nWidth, nHeight);			
		}
		public enumErrorCodes Resize(int nWidth, int nHeight)
		{
			return this.m_recorder.ResizeFeedback(enumFeedbacks.FBK_VUMETER, nWidth, nHeight);			
		}
		public enumErrorCodes Show(bool bShow)
		{
			return this.m_recorder.ShowFeedback(enumFeedbacks.FBK_VUMETER, bShow);			
		}
		public enumErrorCodes SetHwnd(IntPtr hWndTarget)
		{
			return this.m_recorder.SetFeedbackHwnd(enumFeedbacks.FBK_VUMETER, hWndTarget);			
		}
		public enumErrorCodes SetBackPictureFromFile(string strPathname)
		{
			// The pathname goes through CheckUnicodePathname with false, and the returned string
			// is what reaches the recorder.
			strPathname = m_recorder.CheckUnicodePathname(strPathname, false);
			return this.m_recorder.SetFeedbackBackPictureFromFile(enumFeedbacks.FBK_VUMETER, strPathname);			
		}
		public enumErrorCodes SetBackPictureFromHandle(IntPtr hBitmap)
		{
			return this.m_recorder.SetFeedbackBackPictureFromHandle(enumFeedbacks.FBK_VUMETER, hBitmap);			
		}
	}
}
