/*
 * Builds an EtherNetIP electronic data sheet (EDS) text file from driver settings and the
 * connection types the user ticks. The form collects connection records from the driver API into
 * m_alConnectInfo, from either every port connection slot or the current node alone.
 * GetConnectionInfo turns each record into an 11-line entry for each enabled connection type.
 * btExport_Click then writes fixed section blocks, the entered product name and those entries to
 * the chosen file. The three check boxes share one handler, which disables Export whenever none of
 * them is ticked.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace BradeVel.Drivers.ODVA_TAR
{
	/// <summary>
	/// Summary description for ExportEDSFile.
	/// </summary>
	public class ExportEDSFile : System.Windows.Forms.Form
	{
		/// <summary>
		/// The values index the Connections table in GetConnectionInfo, and CONNECTION_TYPES_COUNT
		/// sizes that table and bounds its loop, so a new type must be added before
		/// CONNECTION_TYPES_COUNT.
		/// </summary>
		public enum ODVA_TAR_CONNECTION_TYPES : int
		{
			EXCLUSIVE_OWNER = 0,
			INPUT_ONLY,
			LISTEN_ONLY,
			CONNECTION_TYPES_COUNT
		}

		/// <summary>
		/// One row of the per-type table: the offset is added to the connection number to give the
		/// EDS entry number, and the two format strings are filled per record.
		/// </summary>
		public struct ConnectionType 
		{ 
			public bool  bEnabled;
			/// <summary>
			/// With offsets 0, 100 and 200, connection 5 becomes Connection5, Connection105 and
			/// Connection205, so the three types never share an entry number for numbers 1 to 64.
			/// </summary>
			public ushort iConnectionNoOffset;
			public string strTriggerTransport;
			public string strConnectionParameters;
			public string strConnectionNameFormat;
			/// <summary>
			/// Placeholders are {0} config path, {1} input path and {2} output path, matching the
			/// argument order in GetConnectionInfo.
			/// </summary>
			public string strPathFormat;

			// Constructor
			public ConnectionType(bool Enabled, ushort Offset, string Trigger, string Parameters, string Path, string Name)
			{
				bEnabled                   = Enabled;
				iConnectionNoOffset	       = Offset;
				strTriggerTransport        = Trigger;
				strConnectionParameters    = Parameters;
				strPathFormat              = Path;
				strConnectionNameFormat    = Name;
			}
		}

		/// <summary>
		/// IO connection info
		/// </summary>
		public struct ConnectInfo 
		{
			/// <summary>
			/// Sizes hold the driver setting doubled; instance IDs are derived from ConnectionNum
			/// rather than read from settings.
			/// </summary>
			public ushort ConnectionNum;
			public ushort InputSize;
			public ushort InputInstanceID;
			public ushort OutputSize;
			public ushort OutputInstanceID;
			public ushort ConfigSize;
			public ushort ConfigInstanceID;
		}  

		/// <summary>
		/// Holds the already formatted pieces of one EDS connection entry;
		/// WriteConnectionInfoToString places each piece on its own line.
		/// </summary>
		public struct ConnectInfoString 
		{
			public string strTriggerTransport;
			public string strConnectionParameters;
			public string strOutputParameters;
			public string strInputParameters;
			public string strConfigParameters;
			public string strConnectionNameString;
			public string strPath;
		}

		private System.Windows.Forms.GroupBox gbConnectionTypes;
		private System.Windows.Forms.CheckBox chExclusiveOwner;
		private System.Windows.Forms.CheckBox chInputOnly;
		private System.Windows.Forms.CheckBox chListenOnly;
		private System.Windows.Forms.Button btExport;
		private System.Windows.Forms.SaveFileDialog FileExport;
		private System.Windows.Forms.Button btClose;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Queried with "[node],..." and "[lan],..." keys; each lookup is cast to string and
		/// parsed.
		/// </summary>
		private BaseClasses.EditDriver.IDriverAPIs m_api;
		/// <summary>
		/// True reads all 64 port connection slots; false reads only the current node's settings.
		/// </summary>
		private bool m_bExportAll;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="api"></param>
		public ExportEDSFile(ref BaseClasses.EditDriver.IDriverAPIs api)
		{
			// m_alConnectInfo is created after this call and before any export can run, so the
			// collectors can clear it without a null check.
			InitializeComponent();

			m_api            = api;
			// This constructor always exports every port connection.
			m_bExportAll     = true;
			m_alConnectInfo  = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="api"></param>
		/// <param name="ExportAll"></param>
		public ExportEDSFile(BaseClasses.EditDriver.IDriverAPIs api, bool ExportAll)
		{
			InitializeComponent();

			m_api            = api;
			// Chooses between GetConnectInfoFromPort (true) and GetConnectInfoFromNode (false) at
			// export time.
			m_bExportAll     = ExportAll;
			m_alConnectInfo  = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the controls are released by
			// base.Dispose.
			if( disposing )
			{
				if(components != null) components.Dispose();	
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// All three type check boxes start ticked and all point at
		/// chExclusiveOwner_CheckedChanged; the remaining layout values come from the form's
		/// resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ExportEDSFile));
			this.gbConnectionTypes = new System.Windows.Forms.GroupBox();
			this.chListenOnly = new System.Windows.Forms.CheckBox();
			this.chInputOnly = new System.Windows.Forms.CheckBox();
			this.chExclusiveOwner = new System.Windows.Forms.CheckBox();
			this.btExport = new System.Windows.Forms.Button();
			this.FileExport = new System.Windows.Forms.SaveFileDialog();
			this.btClose = new System.Windows.Forms.Button();
			this.lbProductName = new System.Windows.Forms.Label();
			this.tbProductName = new System.Windows.Forms.TextBox();
			this.gbConnectionTypes.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbConnectionTypes
			// 
			this.gbConnectionTypes.AccessibleDescription = resources.GetString("gbConnectionTypes.AccessibleDescription");
			this.gbConnectionTypes.AccessibleName = resources.GetString("gbConnectionTypes.AccessibleName");
			this.gbConnectionTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gbConnectionTypes.Anchor")));
			this.gbConnectionTypes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gbConnectionTypes.BackgroundImage")));
			this.gbConnectionTypes.Controls.Add(this.chListenOnly);
			this.gbConnectionTypes.Controls.Add(this.chInputOnly);
			this.gbConnectionTypes.Controls.Add(this.chExclusiveOwner);
			this.gbConnectionTypes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("gbConnectionTypes.Dock")));
			this.gbConnectionTypes.Enabled = ((bool)(resources.GetObject("gbConnectionTypes.Enabled")));
			this.gbConnectionTypes.Font = ((System.Drawing.Font)(resources.GetObject("gbConnectionTypes.Font")));
			this.gbConnectionTypes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gbConnectionTypes.ImeMode")));
			this.gbConnectionTypes.Location = ((System.Drawing.Point)(resources.GetObject("gbConnectionTypes.Location")));
			this.gbConnectionTypes.Name = "gbConnectionTypes";
			this.gbConnectionTypes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("gbConnectionTypes.RightToLeft")));
			this.gbConnectionTypes.Size = ((System.Drawing.Size)(resources.GetObject("gbConnectionTypes.Size")));
			this.gbConnectionTypes.TabIndex = ((int)(resources.GetObject("gbConnectionTypes.TabIndex")));
			this.gbConnectionTypes.TabStop = false;
			this.gbConnectionTypes.Text = resources.GetString("gbConnectionTypes.Text");
			this.gbConnectionTypes.Visible = ((bool)(resources.GetObject("gbConnectionTypes.Visible")));
			// 
			// chListenOnly
			// 
			this.chListenOnly.AccessibleDescription = resources.GetString("chListenOnly.AccessibleDescription");
			this.chListenOnly.AccessibleName = resources.GetString("chListenOnly.AccessibleName");
			this.chListenOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chListenOnly.Anchor")));
			this.chListenOnly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chListenOnly.Appearance")));
			this.chListenOnly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chListenOnly.BackgroundImage")));
			this.chListenOnly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chListenOnly.CheckAlign")));
			this.chListenOnly.Checked = true;
			this.chListenOnly.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chListenOnly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chListenOnly.Dock")));
			this.chListenOnly.Enabled = ((bool)(resources.GetObject("chListenOnly.Enabled")));
			this.chListenOnly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chListenOnly.FlatStyle")));
			this.chListenOnly.Font = ((System.Drawing.Font)(resources.GetObject("chListenOnly.Font")));
			this.chListenOnly.Image = ((System.Drawing.Image)(resources.GetObject("chListenOnly.Image")));
			this.chListenOnly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chListenOnly.ImageAlign")));
			this.chListenOnly.ImageIndex = ((int)(resources.GetObject("chListenOnly.ImageIndex")));
			this.chListenOnly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chListenOnly.ImeMode")));
			this.chListenOnly.Location = ((System.Drawing.Point)(resources.GetObject("chListenOnly.Location")));
			this.chListenOnly.Name = "chListenOnly";
			this.chListenOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chListenOnly.RightToLeft")));
			this.chListenOnly.Size = ((System.Drawing.Size)(resources.GetObject("chListenOnly.Size")));
			this.chListenOnly.TabIndex = ((int)(resources.GetObject("chListenOnly.TabIndex")));
			this.chListenOnly.Text = resources.GetString("chListenOnly.Text");
			this.chListenOnly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chListenOnly.TextAlign")));
			this.chListenOnly.Visible = ((bool)(resources.GetObject("chListenOnly.Visible")));
			this.chListenOnly.CheckedChanged += new System.EventHandler(this.chExclusiveOwner_CheckedChanged);
			// 
			// chInputOnly
			// 
			this.chInputOnly.AccessibleDescription = resources.GetString("chInputOnly.AccessibleDescription");
			this.chInputOnly.AccessibleName = resources.GetString("chInputOnly.AccessibleName");
			this.chInputOnly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chInputOnly.Anchor")));
			this.chInputOnly.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chInputOnly.Appearance")));
			this.chInputOnly.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chInputOnly.BackgroundImage")));
			this.chInputOnly.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chInputOnly.CheckAlign")));
			this.chInputOnly.Checked = true;
			this.chInputOnly.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chInputOnly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chInputOnly.Dock")));
			this.chInputOnly.Enabled = ((bool)(resources.GetObject("chInputOnly.Enabled")));
			this.chInputOnly.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chInputOnly.FlatStyle")));
			this.chInputOnly.Font = ((System.Drawing.Font)(resources.GetObject("chInputOnly.Font")));
			this.chInputOnly.Image = ((System.Drawing.Image)(resources.GetObject("chInputOnly.Image")));
			this.chInputOnly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chInputOnly.ImageAlign")));
			this.chInputOnly.ImageIndex = ((int)(resources.GetObject("chInputOnly.ImageIndex")));
			this.chInputOnly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chInputOnly.ImeMode")));
			this.chInputOnly.Location = ((System.Drawing.Point)(resources.GetObject("chInputOnly.Location")));
			this.chInputOnly.Name = "chInputOnly";
			this.chInputOnly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chInputOnly.RightToLeft")));
			this.chInputOnly.Size = ((System.Drawing.Size)(resources.GetObject("chInputOnly.Size")));
			this.chInputOnly.TabIndex = ((int)(resources.GetObject("chInputOnly.TabIndex")));
			this.chInputOnly.Text = resources.GetString("chInputOnly.Text");
			this.chInputOnly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chInputOnly.TextAlign")));
			this.chInputOnly.Visible = ((bool)(resources.GetObject("chInputOnly.Visible")));
			this.chInputOnly.CheckedChanged += new System.EventHandler(this.chExclusiveOwner_CheckedChanged);
			// 
			// chExclusiveOwner
			// 
			this.chExclusiveOwner.AccessibleDescription = resources.GetString("chExclusiveOwner.AccessibleDescription");
			this.chExclusiveOwner.AccessibleName = resources.GetString("chExclusiveOwner.AccessibleName");
			this.chExclusiveOwner.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chExclusiveOwner.Anchor")));
			this.chExclusiveOwner.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chExclusiveOwner.Appearance")));
			this.chExclusiveOwner.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chExclusiveOwner.BackgroundImage")));
			this.chExclusiveOwner.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chExclusiveOwner.CheckAlign")));
			this.chExclusiveOwner.Checked = true;
			this.chExclusiveOwner.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chExclusiveOwner.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chExclusiveOwner.Dock")));
			this.chExclusiveOwner.Enabled = ((bool)(resources.GetObject("chExclusiveOwner.Enabled")));
			this.chExclusiveOwner.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chExclusiveOwner.FlatStyle")));
			this.chExclusiveOwner.Font = ((System.Drawing.Font)(resources.GetObject("chExclusiveOwner.Font")));
			this.chExclusiveOwner.Image = ((System.Drawing.Image)(resources.GetObject("chExclusiveOwner.Image")));
			this.chExclusiveOwner.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chExclusiveOwner.ImageAlign")));
			this.chExclusiveOwner.ImageIndex = ((int)(resources.GetObject("chExclusiveOwner.ImageIndex")));
			this.chExclusiveOwner.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chExclusiveOwner.ImeMode")));
			this.chExclusiveOwner.Location = ((System.Drawing.Point)(resources.GetObject("chExclusiveOwner.Location")));
			this.chExclusiveOwner.Name = "chExclusiveOwner";
			this.chExclusiveOwner.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chExclusiveOwner.RightToLeft")));
			this.chExclusiveOwner.Size = ((System.Drawing.Size)(resources.GetObject("chExclusiveOwner.Size")));
			this.chExclusiveOwner.TabIndex = ((int)(resources.GetObject("chExclusiveOwner.TabIndex")));
			this.chExclusiveOwner.Text = resources.GetString("chExclusiveOwner.Text");
			this.chExclusiveOwner.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chExclusiveOwner.TextAlign")));
			this.chExclusiveOwner.Visible = ((bool)(resources.GetObject("chExclusiveOwner.Visible")));
			this.chExclusiveOwner.CheckedChanged += new System.EventHandler(this.chExclusiveOwner_CheckedChanged);
			// 
			// btExport
			// 
			this.btExport.AccessibleDescription = resources.GetString("btExport.AccessibleDescription");
			this.btExport.AccessibleName = resources.GetString("btExport.AccessibleName");
			this.btExport.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btExport.Anchor")));
			this.btExport.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btExport.BackgroundImage")));
			this.btExport.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btExport.Dock")));
			this.btExport.Enabled = ((bool)(resources.GetObject("btExport.Enabled")));
			this.btExport.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btExport.FlatStyle")));
			this.btExport.Font = ((System.Drawing.Font)(resources.GetObject("btExport.Font")));
			this.btExport.Image = ((System.Drawing.Image)(resources.GetObject("btExport.Image")));
			this.btExport.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btExport.ImageAlign")));
			this.btExport.ImageIndex = ((int)(resources.GetObject("btExport.ImageIndex")));
			this.btExport.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btExport.ImeMode")));
			this.btExport.Location = ((System.Drawing.Point)(resources.GetObject("btExport.Location")));
			this.btExport.Name = "btExport";
			this.btExport.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btExport.RightToLeft")));
			this.btExport.Size = ((System.Drawing.Size)(resources.GetObject("btExport.Size")));
			this.btExport.TabIndex = ((int)(resources.GetObject("btExport.TabIndex")));
			this.btExport.Text = resources.GetString("btExport.Text");
			this.btExport.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btExport.TextAlign")));
			this.btExport.Visible = ((bool)(resources.GetObject("btExport.Visible")));
			this.btExport.Click += new System.EventHandler(this.btExport_Click);
			// 
			// FileExport
			// 
			this.FileExport.Filter = resources.GetString("FileExport.Filter");
			this.FileExport.Title = resources.GetString("FileExport.Title");
			// 
			// btClose
			// 
			this.btClose.AccessibleDescription = resources.GetString("btClose.AccessibleDescription");
			this.btClose.AccessibleName = resources.GetString("btClose.AccessibleName");
			this.btClose.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btClose.Anchor")));
			this.btClose.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btClose.BackgroundImage")));
			this.btClose.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btClose.Dock")));
			this.btClose.Enabled = ((bool)(resources.GetObject("btClose.Enabled")));
			this.btClose.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btClose.FlatStyle")));
			this.btClose.Font = ((System.Drawing.Font)(resources.GetObject("btClose.Font")));
			this.btClose.Image = ((System.Drawing.Image)(resources.GetObject("btClose.Image")));
			this.btClose.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btClose.ImageAlign")));
			this.btClose.ImageIndex = ((int)(resources.GetObject("btClose.ImageIndex")));
			this.btClose.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btClose.ImeMode")));
			this.btClose.Location = ((System.Drawing.Point)(resources.GetObject("btClose.Location")));
			this.btClose.Name = "btClose";
			this.btClose.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btClose.RightToLeft")));
			this.btClose.Size = ((System.Drawing.Size)(resources.GetObject("btClose.Size")));
			this.btClose.TabIndex = ((int)(resources.GetObject("btClose.TabIndex")));
			this.btClose.Text = resources.GetString("btClose.Text");
			this.btClose.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btClose.TextAlign")));
			this.btClose.Visible = ((bool)(resources.GetObject("btClose.Visible")));
			this.btClose.Click += new System.EventHandler(this.btClose_Click);
			// 
			// lbProductName
			// 
			this.lbProductName.AccessibleDescription = resources.GetString("lbProductName.AccessibleDescription");
			this.lbProductName.AccessibleName = resources.GetString("lbProductName.AccessibleName");
			this.lbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbProductName.Anchor")));
			this.lbProductName.AutoSize = ((bool)(resources.GetObject("lbProductName.AutoSize")));
			this.lbProductName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbProductName.Dock")));
			this.lbProductName.Enabled = ((bool)(resources.GetObject("lbProductName.Enabled")));
			this.lbProductName.Font = ((System.Drawing.Font)(resources.GetObject("lbProductName.Font")));
			this.lbProductName.Image = ((System.Drawing.Image)(resources.GetObject("lbProductName.Image")));
			this.lbProductName.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProductName.ImageAlign")));
			this.lbProductName.ImageIndex = ((int)(resources.GetObject("lbProductName.ImageIndex")));
			this.lbProductName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbProductName.ImeMode")));
			this.lbProductName.Location = ((System.Drawing.Point)(resources.GetObject("lbProductName.Location")));
			this.lbProductName.Name = "lbProductName";
			this.lbProductName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbProductName.RightToLeft")));
			this.lbProductName.Size = ((System.Drawing.Size)(resources.GetObject("lbProductName.Size")));
			this.lbProductName.TabIndex = ((int)(resources.GetObject("lbProductName.TabIndex")));
			this.lbProductName.Text = resources.GetString("lbProductName.Text");
			this.lbProductName.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbProductName.TextAlign")));
			this.lbProductName.Visible = ((bool)(resources.GetObject("lbProductName.Visible")));
			// 
			// tbProductName
			// 
			this.tbProductName.AccessibleDescription = resources.GetString("tbProductName.AccessibleDescription");
			this.tbProductName.AccessibleName = resources.GetString("tbProductName.AccessibleName");
			this.tbProductName.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("tbProductName.Anchor")));
			this.tbProductName.AutoSize = ((bool)(resources.GetObject("tbProductName.AutoSize")));
			this.tbProductName.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("tbProductName.BackgroundImage")));
			this.tbProductName.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("tbProductName.Dock")));
			this.tbProductName.Enabled = ((bool)(resources.GetObject("tbProductName.Enabled")));
			this.tbProductName.Font = ((System.Drawing.Font)(resources.GetObject("tbProductName.Font")));
			this.tbProductName.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("tbProductName.ImeMode")));
			this.tbProductName.Location = ((System.Drawing.Point)(resources.GetObject("tbProductName.Location")));
			this.tbProductName.MaxLength = ((int)(resources.GetObject("tbProductName.MaxLength")));
			this.tbProductName.Multiline = ((bool)(resources.GetObject("tbProductName.Multiline")));
			this.tbProductName.Name = "tbProductName";
			this.tbProductName.PasswordChar = ((char)(resources.GetObject("tbProductName.PasswordChar")));
			this.tbProductName.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("tbProductName.RightToLeft")));
			this.tbProductName.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("tbProductName.ScrollBars")));
			this.tbProductName.Size = ((System.Drawing.Size)(resources.GetObject("tbProductName.Size")));
			this.tbProductName.TabIndex = ((int)(resources.GetObject("tbProductName.TabIndex")));
			this.tbProductName.Text = resources.GetString("tbProductName.Text");
			this.tbProductName.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("tbProductName.TextAlign")));
			this.tbProductName.Visible = ((bool)(resources.GetObject("tbProductName.Visible")));
			this.tbProductName.WordWrap = ((bool)(resources.GetObject("tbProductName.WordWrap")));
			// 
			// ExportEDSFile
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.ControlBox = false;
			this.Controls.Add(this.tbProductName);
			this.Controls.Add(this.lbProductName);
			this.Controls.Add(this.btClose);
			this.Controls.Add(this.btExport);
			this.Controls.Add(this.gbConnectionTypes);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "ExportEDSFile";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.gbConnectionTypes.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	
		#endregion

		private System.Collections.ArrayList m_alConnectInfo;		
		private Label lbProductName;
		private TextBox tbProductName;

		#region Form Event Handlers

		/// <summary>
		/// Close Window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btClose_Click(object sender, System.EventArgs e)
		{
			// Returns OK to the caller whether or not a file was exported.
			DialogResult = DialogResult.OK;
			Close();
		}

		/// <summary>
		/// Export to EDS File
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btExport_Click(object sender, System.EventArgs e)
		{
			int iConnectInfoCount;
			string[] strConnectionInfo;

			// A count of 0 means either no valid connection records or no ticked type;
			// strConnectionInfo is null in that case.
			iConnectInfoCount = GetConnectionInfo(out strConnectionInfo);

			if (iConnectInfoCount == 0)
			{
				MessageBox.Show( this, "EDS File not created. No valid connections were found.", "Create EDS File", MessageBoxButtons.OK, MessageBoxIcon.Warning );
			}
			else if (iConnectInfoCount > 0)
			{
				// Nothing is written if the save dialog is cancelled.
				if (FileExport.ShowDialog() == DialogResult.OK)
				{
					// write data to file
					try
					{						
						// The second argument false replaces an existing file, and text is encoded
						// with code page 932.
						using (StreamWriter Sw = new StreamWriter(FileExport.FileName, false, System.Text.Encoding.GetEncoding(932)))
						{
							for (int i=0; i<EDSFileHeader.Length; i++)
							{
								Sw.WriteLine(EDSFileHeader[i]);
							}
							for (int i=0; i<EDSFileDevice.Length; i++)
							{
								// The device block is left open here so that the ProdName line
								// taken from the text box lands inside the [Device] section before
								// EDSFileDevice2 continues it.
								Sw.WriteLine(EDSFileDevice[i]);
							}

							// Add Product Name
							Sw.WriteLine("\tProdName = \"{0}\";", this.tbProductName.Text);
						
							for (int i=0; i<EDSFileDevice2.Length; i++)
							{
								Sw.WriteLine(EDSFileDevice2[i]);
							}
							for (int i=0; i<EDSFileParams.Length; i++)
							{
								Sw.WriteLine(EDSFileParams[i]);
							}
							for (int i=0; i<EDSFileAssembly.Length; i++)
							{
								Sw.WriteLine(EDSFileAssembly[i]);
							}
							for (int i=0; i<EDSFileConnectionManager.Length; i++)
							{
								Sw.WriteLine(EDSFileConnectionManager[i]);
							}
							// The generated entries follow the Connection Manager block, so they
							// become part of that section.
							for (int i=0; i<strConnectionInfo.Length; i++)
							{
								Sw.WriteLine(strConnectionInfo[i]);
							}
						}

						MessageBox.Show( this, "EDS File created successfully.", "Create EDS File", MessageBoxButtons.OK, MessageBoxIcon.None );
					}
					catch 
					{
						// Any exception from opening or writing the file ends up here, and the
						// file may be left partly written.
						MessageBox.Show( this, "EDS File not created. Error during writing of file.", "Create EDS File", MessageBoxButtons.OK, MessageBoxIcon.Warning );
					}
				}
			}
		}
		#endregion

		#region Constant Strings
		/// <summary>
		/// EDS File Constant Strings
		/// </summary>
		string[] EDSFileHeader = 
		  {"$ Pro-EX Generated Electronic Data Sheet",
	       "",
           "[File]",
           "\tDescText = \"Example Industrial HMI Device EDS File\";",
		   "\tCreateDate = 08-02-2021;",
		   "\tCreateTime = 13:50:18;",
		   "\tModDate = 08-03-2021;",
		   "\tModTime = 15:05:03;",
		   "\tRevision = 1.0;",
		   "\tHomeURL = \"https://www.peltetro.com\";",
		   ""};

		/// <summary>
		/// First part of the [Device] section; it stops before the product name.
		/// </summary>
		string[] EDSFileDevice = 
			{"[Device]",
		     "\tVendCode = 96;",
		     "\tVendName = \"Example Industrial\";",
		     "\tProdType = 24;",
		     "\tProdTypeStr = \"Human-Machine Interface\";",
		     "\tProdCode = 1;",
		     "\tMajRev = 2;",
		     "\tMinRev = 1;"};

		/// <summary>
		/// Rest of the [Device] section, including embedded icon data written as-is, followed by
		/// the [Device Classification] section.
		/// </summary>
		string[] EDSFileDevice2 = 
			{"\tCatalog = \"0\";",
		     "\tIcon = \"AGP.ico\";",
		     "\tIconContents =",
			 "\t\"AAABAAEAICAQAAAAAADoAgAAFgAAACgAAAAgAAAAQAAAAAEABAAAAAAAAAIA\"",
			 "\t\"AAAAAAAAAAAAEAAAABAAAAAAAAAAAACAAACAAAAAgIAAgAAAAIAAgACAgAAA\"",
			 "\t\"gICAAMDAwAAAAP8AAP8AAAD//wD/AAAA/wD/AP//AAD///8AAAAAAAAAAAAA\"",
			 "\t\"AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA\"",
			 "\t\"AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA\"",
			 "\t\"AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAIiIiIiIiIiIiIiIiIiIiA\"",
			 "\t\"CIiIiIiIiIiIiIiIiIiIgAiIAAAAAAAAAAAAAAAAiIAIiAAAAAAAAAAAAAAA\"",
			 "\t\"AIiACIgAzMzMzMiIiIiIiACIgAiIAMzMzMzMzMyIiIgAiIAIiADMzMzMzMzM\"",
			 "\t\"zIiIAIiACIgAzMzMzMzMzMzIiACIgAiIAMzMzMzMzMzMzIgAiIAIiADMzMzM\"",
			 "\t\"zMzMzMzIAIiACIgAzMzMzMzMzMzMzACKgAiIAMzMzMzMzMzMzMwAioAIiAD8\"",
			 "\t\"zMzMzMzMzMzMAIqACIgA/MzMzMzMzMzMzACIgAiIAP/MzMzMzMzMzMwAiIAI\"",
			 "\t\"iAD//MzMzMzMzMzMAIiACIgA///8zMzMzMzMzACIgAiIAP////zMzMzMzMwA\"",
			 "\t\"iIAIiAD//////MzMzMzMAIiACIgAAAAAAAAAAAAAAACIgAiIAAAAAAAAAAAA\"",
			 "\t\"AAAAiIAIiIiIiIiIiIiIiIiIiIiAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA\"",
			 "\t\"AAAAAAAAAAD/////////////////////////////////////AAAAAAAAAAAA\"",
			 "\t\"AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA\"",
			 "\t\"AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA////\"",
			 "\t\"/w==\";",
			 "",
			 "[Device Classification]",
			 "\tClass1 = EtherNetIP;",
			 ""};

		/// <summary>
		/// Param400 is the value referenced first in every connection's output and input parameter
		/// lines.
		/// </summary>
		string[] EDSFileParams = 
			{"[Params]",
			 "\tParam300 =",
			 "\t0,                      $ reserved, shall equal 0",
			 "\t,,                      $ Link Path Size, Link Path",
		     "\t0x0000,                 $ Descriptor",
		     "\t0xC7,                   $ Data Type",
			 "\t2,                      $ Data Size in bytes",
			 "\t\"Consumed assembly instance selection (O->T)\",    $ name",
			 "\t\"\",                     $ units",
			 "\t\"\",                     $ help string",
			 "\t101,164,101,            $ min, max, default data values",
			 "\t,,,,                    $ mult, div, base, offset scaling",
			 "\t,,,,                    $ mult, div, base, offset links",
			 "\t0;                      $ decimal places",
			 "",
			 "\tParam301 =",
			 "\t0,                      $ reserved, shall equal 0",
			 "\t,,                      $ Link Path Size, Link Path",
			 "\t0x0000,                 $ Descriptor",
			 "\t0xC7,                   $ Data Type",
			 "\t2,                      $ Data Size in bytes",
			 "\t\"Produced assembly instance selection (T->O)\",    $ name",
			 "\t\"\",                     $ units",
			 "\t\"\",                     $ help string",
			 "\t1,64,1,            $ min, max, default data values",
			 "\t,,,,                    $ mult, div, base, offset scaling",
			 "\t,,,,                    $ mult, div, base, offset links",
			 "\t0;                      $ decimal places",
			 "",
			 "\tParam400 =",
			 "\t0,                      $ reserved, shall equal 0",
			 "\t,,                      $ Link Path Size, Link Path",
			 "\t0x0000,                 $ Descriptor",
			 "\t0xC8,                   $ Data Type",
			 "\t4,                      $ Data Size in bytes",
			 "\t\"RPI Value\",            $ name",
			 "\t\"\",                     $ units",
			 "\t\"\",                     $ help string",
			 "\t10000,1000000,100000,      $ min, max, default data values",
			 "\t,,,,                    $ mult, div, base, offset scaling",
			 "\t,,,,                    $ mult, div, base, offset links",
			 "\t0;                      $ decimal places",
			 ""};

		/// <summary>
		/// Assem3 and Assem4 are referenced by name in the input and output parameter lines of each
		/// connection.
		/// </summary>
		string[] EDSFileAssembly = 
			{"[Assembly]",
			 "\tRevision = 2;",
			 "\tObject_Name = \"Assembly Object\";",
			 "\tObject_Class_Code = 0x04;",
			 "\tAssem3 =",
			 "\t\t\"Producing Assembly (Input Data)\",",
			 "\t\t,",
			 "\t\t500,",
			 "\t\t0x0001,",
			 "\t\t,;",
			 "\tAssem4 =",
			 "\t\t\"Consuming Assembly (Output Data)\",",
			 "\t\t,",
			 "\t\t500,",
			 "\t\t0x0001,",
			 "\t\t,;",
			 ""};

		/// <summary>
		/// Must be the last fixed block, because the connection entries are appended directly after
		/// it.
		/// </summary>
		string[] EDSFileConnectionManager = 
			{"[Connection Manager]",
			 "\tObject_Name = \"Connection Manager Object\";",
			 "\tObject_Class_Code = 0x06;",
			 ""};
		#endregion

		/// <summary>
		/// Get IO connection info as strings for the EDS File
		/// </summary>
		/// <param name="strConnectionInfo"></param>
		/// <returns></returns>
		private int GetConnectionInfo( out string[] strConnectionInfo )
		{
			int          iCount;
			int          iConnectInfoCount;
			int          iEnabledTypeCount;
			ConnectInfo  ConnectInfoData;
			byte[]       InputByte;
			byte[]       OutputByte;
			byte[]       ConfigByte;
			string       strInputPath;
			string       strOutputPath;
			string       strConfigPath;

			ConnectInfoString ConnectInfoString;
            string[] strTempData;

			iCount = 0;
			strConnectionInfo = null;

			// Both collectors clear and refill m_alConnectInfo and return how many records they
			// added.
			if (this.m_bExportAll)
			{
				iConnectInfoCount = GetConnectInfoFromPort();				
			}
			else
			{
				iConnectInfoCount = GetConnectInfoFromNode();				
			}

			if (iConnectInfoCount == 0)
			{
				return 0;
			}

			// Set valid connections flag
			ConnectionType[] Connections = new ConnectionType[(int)ODVA_TAR_CONNECTION_TYPES.CONNECTION_TYPES_COUNT]	
				{ new ConnectionType( false, 0, 
			                          "0x04010002", 
				                      "0x44640405", 
				                      "20 04 {0} {2} {1}", 
				                      "Connection No.{0} - exclusive owner" ),
				  new ConnectionType( false, 100, 
			                          "0x02010002", 
				                      "0x44640305", 
				                      "20 04 {0} 2C C6 {1}", 
				                      "Connection No.{0} - input only" ),
				  new ConnectionType( false, 200, 
			                          "0x01010002", 
				                      "0x44240305", 
				                      "20 04 {0} 2C C7 {1}", 
				                      "Connection No.{0} - listen only" ) };

			// Every table row starts disabled, and each ticked box enables its row and adds one to
			// iEnabledTypeCount.
			iEnabledTypeCount = 0;
			if (this.chExclusiveOwner.Checked)
			{
				Connections[(int)ODVA_TAR_CONNECTION_TYPES.EXCLUSIVE_OWNER].bEnabled = true;
				++iEnabledTypeCount;
			}
			if (this.chInputOnly.Checked)
			{
				Connections[(int)ODVA_TAR_CONNECTION_TYPES.INPUT_ONLY].bEnabled = true;
				++iEnabledTypeCount;
			}
			if (this.chListenOnly.Checked)
			{
				Connections[(int)ODVA_TAR_CONNECTION_TYPES.LISTEN_ONLY].bEnabled = true;
				++iEnabledTypeCount;
			}

			// Reached only if all boxes are unticked, which the disabled Export button normally
			// prevents.
			if (iEnabledTypeCount == 0)
			{
				return 0;
			}

			// Sized as types times records times 11 because each WriteConnectionInfoToString call
			// returns exactly 11 lines; m_alConnectInfo.Count equals iConnectInfoCount in both
			// collectors, so the array is filled exactly.
			strConnectionInfo = new string[iEnabledTypeCount * iConnectInfoCount * 11];

			for (int i=0; i<this.m_alConnectInfo.Count; i++)
			{
				ConnectInfoData = (ConnectInfo)this.m_alConnectInfo[i];

				// Splits each ID into bytes; on a little-endian host element 0 is the low byte,
				// which the path formats below rely on.
				InputByte  = BitConverter.GetBytes(ConnectInfoData.InputInstanceID);
				OutputByte = BitConverter.GetBytes(ConnectInfoData.OutputInstanceID);
				ConfigByte = BitConverter.GetBytes(ConnectInfoData.ConfigInstanceID);

				// create connection parameter
				ConnectInfoString.strOutputParameters = string.Format("Param400,{0},Assem4", ConnectInfoData.OutputSize.ToString());
				// Output and input lines name Param400, the byte size and the assembly, e.g.
				// "Param400,32,Assem3".
				ConnectInfoString.strInputParameters  = string.Format("Param400,{0},Assem3", ConnectInfoData.InputSize.ToString());
				ConnectInfoString.strConfigParameters = string.Format("{0},", ConnectInfoData.ConfigSize.ToString());

				// IDs up to 255 use the one-byte form "2C xx"; larger IDs use "2D 00" with low
				// byte then high byte.
				if (ConnectInfoData.InputInstanceID <= 255)
				{
					strInputPath  = string.Format("2C {0}", InputByte[0].ToString("X2"));				
				}
				else
				{
					// Input IDs equal ConnectionNum (1 to 64), so this branch is not reached with
					// validated records.
					strInputPath  = string.Format("2D 00 {0} {1}", InputByte[0].ToString("X2"), InputByte[1].ToString("X2"));									
				}

				if (ConnectInfoData.OutputInstanceID <= 255)
				{
					strOutputPath = string.Format("2C {0}", OutputByte[0].ToString("X2"));				
				}
				else
				{
					strOutputPath = string.Format("2D 00 {0} {1}", OutputByte[0].ToString("X2"), OutputByte[1].ToString("X2"));									
				}

				// Config IDs are 200 + ConnectionNum, so numbers 56 and up take the two-byte form:
				// 260 = 0x0104 gives "25 00 04 01".
				if (ConnectInfoData.ConfigInstanceID <= 255)
				{
					strConfigPath = string.Format("24 {0}", ConfigByte[0].ToString("X2"));				
				}
				else
				{
					strConfigPath = string.Format("25 00 {0} {1}", ConfigByte[0].ToString("X2"), ConfigByte[1].ToString("X2"));									
				}

				// For each connection type
				for (int j=0; j<(int)ODVA_TAR_CONNECTION_TYPES.CONNECTION_TYPES_COUNT; j++)
				{
					// For ConnectionNum 5 the paths are config "24 CD", output "2C 69" and input
					// "2C 05"; exclusive owner yields "20 04 24 CD 2C 69 2C 05", input only "20 04
					// 24 CD 2C C6 2C 05".
					if (Connections[j].bEnabled)
					{
						// Create connection path and name strings
						ConnectInfoString.strTriggerTransport = Connections[j].strTriggerTransport;
						ConnectInfoString.strConnectionParameters = Connections[j].strConnectionParameters;
	
						// The output path is passed third, so {2} comes before {1} in the
						// exclusive owner format.
						ConnectInfoString.strPath = string.Format(Connections[j].strPathFormat, strConfigPath, strInputPath, strOutputPath);

						// The name shows the raw connection number without the type offset, so
						// "Connection No.5 - input only" appears under Connection105.
						ConnectInfoString.strConnectionNameString = string.Format(Connections[j].strConnectionNameFormat, ConnectInfoData.ConnectionNum.ToString());

						// create data file output strings
						strTempData = WriteConnectionInfoToString((ushort)(ConnectInfoData.ConnectionNum + Connections[j].iConnectionNoOffset), ConnectInfoString);

						// iCount advances by 11 per enabled type per record and ends exactly at
						// the array length.
						foreach(string s in strTempData)
						{
							strConnectionInfo[iCount++] = s;
						}
					}
				}
			}

			// Returns the record count, not the number of lines written.
			return iConnectInfoCount;
		}

		/// <summary>
		/// Builds at most one record from "[node],..." settings; the count starts at 1 and any
		/// failed check drops it to 0 while the later reads still run.
		/// </summary>
		private int GetConnectInfoFromNode()
		{
			int iConnectInfoCount;

			iConnectInfoCount = 1;

			// connection info clear
			this.m_alConnectInfo.Clear();

			ConnectInfo ConnectInfoData = new ConnectInfo();

			try
			{
				// Connection Number
				string strConnectSetting = (string)this.m_api[string.Format("[node],{0}", "model")];
				// A null here leaves the count at 0, and the Parse call below then throws, so the
				// catch returns 0.
				if (null == strConnectSetting)
				{
					iConnectInfoCount = 0;
				}
				ConnectInfoData.ConnectionNum = ushort.Parse(strConnectSetting);
				// Valid connection numbers are 1 to 64, the same range GetConnectInfoFromPort
				// accepts.
				if ((ConnectInfoData.ConnectionNum < 1) || (ConnectInfoData.ConnectionNum > 64))
				{
					iConnectInfoCount = 0;
				}

				// Input size
				strConnectSetting = (string)this.m_api[string.Format("[node],{0}", "inputsize")];
				if (null == strConnectSetting)
				{
					iConnectInfoCount = 0;
				}
				// The setting is doubled before the check, so a setting of 250 gives 500, the
				// largest accepted input size.
				ConnectInfoData.InputSize = (ushort)(ushort.Parse(strConnectSetting) * 2);
				if (ConnectInfoData.InputSize > 500)
				{
					iConnectInfoCount = 0;
				}

				// Input Instance ID
				ConnectInfoData.InputInstanceID = ConnectInfoData.ConnectionNum;
				
				// Output size
				strConnectSetting = (string)this.m_api[string.Format("[node],{0}", "outputsize")];
				if (null == strConnectSetting)
				{
					iConnectInfoCount = 0;
				}
				ConnectInfoData.OutputSize = (ushort)(ushort.Parse(strConnectSetting) * 2);
				if (ConnectInfoData.OutputSize > 500)
				{
					iConnectInfoCount = 0;
				}

				// Output Instance ID
				ConnectInfoData.OutputInstanceID = (ushort)(100 + ConnectInfoData.ConnectionNum);

				// Config size
				strConnectSetting = (string)this.m_api[string.Format("[node],{0}", "configsize")];
				if (null == strConnectSetting)
				{
					iConnectInfoCount = 0;
				}
				ConnectInfoData.ConfigSize = (ushort)(ushort.Parse(strConnectSetting) * 2);
				if (ConnectInfoData.ConfigSize > 400)
				{
					iConnectInfoCount = 0;
				}

				// Config Instance ID
				ConnectInfoData.ConfigInstanceID = (ushort)(200 + ConnectInfoData.ConnectionNum);
			}
			catch
			{
				// A missing or non-numeric setting reports no records, whatever checks passed
				// before.
				return 0;
			}

			// The record is stored only if every check passed, keeping m_alConnectInfo.Count equal
			// to the returned count.
			if (iConnectInfoCount > 0)
			{
				this.m_alConnectInfo.Add(ConnectInfoData);
			}

			return iConnectInfoCount;
		}

		/// <summary>
		/// Reads settings "[lan],connection01" to "connection64"; each value packs the connection
		/// number in bits 0 to 7 and the input, output and config sizes in the next three bytes.
		/// </summary>
		private int GetConnectInfoFromPort()
		{
			int iConnectInfoCount;

			iConnectInfoCount = 0;

			// connection info clear
			this.m_alConnectInfo.Clear();

			ConnectInfo ConnectInfoData = new ConnectInfo();

			try
			{
				// One reusable struct is filled per slot; Add stores a boxed copy, so later slots
				// do not change records already added.
				for(int i=1; i<65; i++)
				{
					// D2 pads the slot number, giving keys such as "connection07".
					string strConnectSetting = (string)this.m_api[string.Format("[lan],{0}", string.Format("connection{0}", i.ToString("D2")))];
					if (null == strConnectSetting)
					{
						continue;
					}
					// Example: 0x0A201005 gives connection 5, input 0x10*2 = 32, output 0x20*2 =
					// 64 and config 0x0A*2 = 20.
					ulong ulSetting = ulong.Parse(strConnectSetting);
					if (0 == ulSetting)
					{
						continue;
					}
					// Connection Number
					ConnectInfoData.ConnectionNum = (ushort)(ulSetting & 0xFF);
					// Input size
					ConnectInfoData.InputSize = (ushort)(((ulSetting >> 8) &0xFF) * 2);
					// Input Instance ID
					ConnectInfoData.InputInstanceID = ConnectInfoData.ConnectionNum; 
					// Output size
					ConnectInfoData.OutputSize = (ushort)(((ulSetting >> 16) &0xFF) * 2);
					// Output Instance ID
					ConnectInfoData.OutputInstanceID = (ushort)(100 + ConnectInfoData.ConnectionNum);
					// Config size
					ConnectInfoData.ConfigSize = (ushort)(((ulSetting >> 24) &0xFF) * 2);
					// Config Instance ID
					ConnectInfoData.ConfigInstanceID = (ushort)(200 + ConnectInfoData.ConnectionNum);
					// Validation
					if (ConnectInfoData.ConnectionNum < 1 || 
						ConnectInfoData.ConnectionNum > 64)
					{
						// Invalid slots are skipped rather than ending the scan.
						continue;
					}
					// Same limits as the node path: input and output up to 500 and config up to
					// 400, after doubling.
					if (ConnectInfoData.InputSize > 500 || 
						ConnectInfoData.OutputSize > 500 || 
						ConnectInfoData.ConfigSize > 400)
					{
						continue;
					}

					// The count rises only alongside Add, so it always equals
					// m_alConnectInfo.Count on a normal return.
					this.m_alConnectInfo.Add(ConnectInfoData);
					iConnectInfoCount++;
				}
			}
			catch
			{
				// A single unparsable slot makes the whole scan report 0 records.
				return 0;
			}

			return iConnectInfoCount;
		}

		/// <summary>
		/// Create connection info strings to be written to EDS File
		/// </summary>
		/// <param name="ConnectionNum"></param>
		/// <param name="stConnectInfoString"></param>
		/// <returns></returns>
		private string[] WriteConnectionInfoToString(ushort ConnectionNum, ConnectInfoString stConnectInfoString)
		{
			// Always exactly 11 lines; GetConnectionInfo's array size depends on this count.
			string[] strConnect = new string[11];
			int iPos = 0;

			// ConnectionNum here already includes the type offset.
			strConnect[iPos++] = string.Format("\tConnection{0} =", ConnectionNum.ToString());
			strConnect[iPos++] = string.Format("\t\t{0},", stConnectInfoString.strTriggerTransport);
			strConnect[iPos++] = string.Format("\t\t{0},", stConnectInfoString.strConnectionParameters);
			strConnect[iPos++] = string.Format("\t\t{0},", stConnectInfoString.strOutputParameters);
			strConnect[iPos++] = string.Format("\t\t{0},", stConnectInfoString.strInputParameters);
			// A fixed line of two empty fields sits between the input parameters and the config
			// size.
			strConnect[iPos++] = "\t\t,,";
			strConnect[iPos++] = string.Format("\t\t{0},", stConnectInfoString.strConfigParameters);
			strConnect[iPos++] = string.Format("\t\t\"{0}\",", stConnectInfoString.strConnectionNameString);
			strConnect[iPos++] = "\t\t\"\",";
			strConnect[iPos++] = string.Format("\t\t\"{0}\";", stConnectInfoString.strPath);
			// The blank last line separates this entry from the next.
			strConnect[iPos++] = "";

			return strConnect;
		}

		/// <summary>
		/// Shared by all three type check boxes, so it recomputes from all three states instead of
		/// using sender.
		/// </summary>
		private void chExclusiveOwner_CheckedChanged(object sender, System.EventArgs e)
		{
			// Export is enabled when at least one type is ticked and disabled when none are.
			if (this.chExclusiveOwner.Checked == false &&
				this.chInputOnly.Checked == false &&
				this.chListenOnly.Checked == false)
			{
				// if not checked at least 1
				this.btExport.Enabled = false;
			}
			else
			{
				// if 1 or more checked
				this.btExport.Enabled = true;
			}
		}
	}
}
