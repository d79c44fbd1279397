/*
 * Shows an About dialog whose title and labels are filled at load time from the executing
 * assembly's version resource and from DJ's version string and internal build number. The
 * constructor builds the controls and then creates DJx64 or DJx86, so DJ is set before the Load
 * handler reads it. OK simply closes the form.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
namespace AudioSoundRecorderApi
{
	public class AboutBoxForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Label labelEngineVersion;
		private System.Windows.Forms.Label labelComponentVersion;
		private System.Windows.Forms.Label labelProductName;
		private System.Windows.Forms.Label labelType;
		private System.Windows.Forms.Label labelCopyright;
		private System.ComponentModel.Container components = null;
		internal JalteBex.djWrapper DJ = null;
		internal AboutBoxForm()
		{
			InitializeComponent();
			// IntPtr.Size is 8 only in a 64-bit process, which selects DJx64, and a 32-bit process
			// gets DJx86.
			if (System.IntPtr.Size == 8)
				DJ = new JalteBex.DJx64();
			else
				DJ = new JalteBex.DJx86();
		}
		/// <summary>
		/// Pulisci le risorse in uso.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBoxForm));
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.labelEngineVersion = new System.Windows.Forms.Label();
			this.labelComponentVersion = new System.Windows.Forms.Label();
			this.labelProductName = new System.Windows.Forms.Label();
			this.labelType = new System.Windows.Forms.Label();
			this.labelCopyright = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 16);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(50, 50);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(336, 24);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(72, 32);
			this.buttonOK.TabIndex = 1;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// labelEngineVersion
			// 
			this.labelEngineVersion.Location = new System.Drawing.Point(88, 64);
			this.labelEngineVersion.Name = "labelEngineVersion";
			this.labelEngineVersion.Size = new System.Drawing.Size(248, 16);
			this.labelEngineVersion.TabIndex = 2;
			this.labelEngineVersion.Text = "Engine version";
			// 
			// labelComponentVersion
			// 
			this.labelComponentVersion.Location = new System.Drawing.Point(88, 40);
			this.labelComponentVersion.Name = "labelComponentVersion";
			this.labelComponentVersion.Size = new System.Drawing.Size(248, 16);
			this.labelComponentVersion.TabIndex = 3;
			this.labelComponentVersion.Text = "Component version";
			// 
			// labelProductName
			// 
			this.labelProductName.Location = new System.Drawing.Point(88, 16);
			this.labelProductName.Name = "labelProductName";
			this.labelProductName.Size = new System.Drawing.Size(248, 16);
			this.labelProductName.TabIndex = 4;
			this.labelProductName.Text = "Product name";
			// 
			// labelType
			// 
			this.labelType.Location = new System.Drawing.Point(88, 96);
			this.labelType.Name = "labelType";
			this.labelType.Size = new System.Drawing.Size(240, 32);
			this.labelType.TabIndex = 5;
			this.labelType.Text = "Type";
			// 
			// labelCopyright
			// 
			this.labelCopyright.Location = new System.Drawing.Point(88, 160);
			this.labelCopyright.Name = "labelCopyright";
			this.labelCopyright.Size = new System.Drawing.Size(248, 24);
			this.labelCopyright.TabIndex = 6;
			this.labelCopyright.Text = "Copyright";
			this.labelCopyright.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// AboutBoxForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(424, 198);
			this.Controls.Add(this.labelCopyright);
			this.Controls.Add(this.labelType);
			this.Controls.Add(this.labelProductName);
			this.Controls.Add(this.labelComponentVersion);
			this.Controls.Add(this.labelEngineVersion);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.pictureBox1);
			this.Name = "AboutBoxForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "About";
			this.Load += new System.EventHandler(this.AboutBoxForm_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);

		}
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void AboutBoxForm_Load(object sender, System.EventArgs e)
		{
			Assembly oAssembly = Assembly.GetExecutingAssembly();
			System.Diagnostics.FileVersionInfo fileInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(oAssembly.Location);
			this.Text = "About " + fileInfo.ProductName;
			this.labelProductName.Text = fileInfo.FileDescription;
			string strEngineVersion = DJ.GetVersion();
			// Together the two replacements turn a comma-separated string such as "1, 1, 0, 62"
			// first into "1,1,0,62" and then into dotted form.
			strEngineVersion = strEngineVersion.Replace(" ", "");  //example: 1.1.0.62
			strEngineVersion = strEngineVersion.Replace(",", ".");
			int nInternalBuild = DJ.GetInternalBuild();
			if (nInternalBuild != 0)
				strEngineVersion += " - IntBuild " + nInternalBuild;
			this.labelComponentVersion.Text = "Component version: " + fileInfo.FileVersion;
			this.labelEngineVersion.Text = "Audio Engine version: " + strEngineVersion;
			this.labelCopyright.Text = fileInfo.LegalCopyright;
			this.labelType.Text = "Trial version with limited features: cannot be used in redistributable products";
		}
	}
}
