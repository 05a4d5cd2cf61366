/*
 * Builds the LAN port settings page. It hides inherited settings this driver does not show and
 * adds an implicit port number plus a button that opens an EDS export dialog. DoDataExchange binds
 * the port number to the "[lan],implicitport" entry and, when loading in view mode, disables the
 * export button. The dialog is created on the first click and reused after that.
 */
namespace BradeVel.Drivers.ODVA_TAR
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BradeVel.BaseClasses.EditDriver;

    public class PortLANControl : BradeVel.BaseClasses.EditDriver.PortLANControl
    {
        #region [変数定義]
        private Button btMakeEDS;
        private System.ComponentModel.IContainer components ;
        private Label lbImplicitPort;
        /// <summary>
        /// Limited to 1024 to 65535, with 2222 as the initial value set in InitializeComponent.
        /// </summary>
        private NumericUpDown udImplicitPort;

		#endregion [変数定義]

        /// <summary>
        /// Stays null until the first click on the export button.
        /// </summary>
        private ExportEDSFile clExportEDSFile ;
		#region [構築]
		public PortLANControl()
		{
			// この呼び出しは、Windows.Forms フォーム デザイナで必要です。
			InitializeComponent();
            //非表示プロパティ
            this.ControlShow("label2", false);
            // Hides inherited controls by name; they remain part of the base page but are not
            // shown.
            this.ControlShow("udMyPort", false);
            this.ControlShow("label10", false);
            this.ControlShow("udRetry", false);
            this.ControlShow("label9", false);
            this.ControlShow("udTimeout", false);
            this.ControlShow("label3", false);
            this.ControlShow("chAutoAlloc", false);
            this.ControlShow("udTxWait", false);
            this.ControlShow("label4", false);
            this.ControlShow("label7", false);
		}
		#endregion [構築]
		
		#region [破棄]
		// アクティブリソースをすべてクリーンアップします。
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
				{
					components.Dispose();
				}
			// The export dialog is created on the first click and kept, so it goes with the page.
			if( disposing && clExportEDSFile != null )
				clExportEDSFile.Dispose();
			base.Dispose( disposing );
		}
		#endregion [破棄]

        #region [デザイナ サポート用のコード]
        // デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        // コード エディタで変更しないでください。
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BradeVel.Drivers.ODVA_TAR.PortLANControl));
            this.btMakeEDS = new System.Windows.Forms.Button();
            this.lbImplicitPort = new System.Windows.Forms.Label();
            this.udImplicitPort = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.udImplicitPort)).BeginInit();
            this.SuspendLayout();
            // 
            // btMakeEDS
            // 
            this.btMakeEDS.AccessibleDescription = ((string)(resources.GetObject("btMakeEDS.AccessibleDescription")));
            this.btMakeEDS.AccessibleName = ((string)(resources.GetObject("btMakeEDS.AccessibleName")));
            this.btMakeEDS.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btMakeEDS.Anchor")));
            this.btMakeEDS.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btMakeEDS.BackgroundImage")));
            this.btMakeEDS.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btMakeEDS.Dock")));
            this.btMakeEDS.Enabled = ((bool)(resources.GetObject("btMakeEDS.Enabled")));
            this.btMakeEDS.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btMakeEDS.FlatStyle")));
            this.btMakeEDS.Font = ((System.Drawing.Font)(resources.GetObject("btMakeEDS.Font")));
            this.btMakeEDS.Image = ((System.Drawing.Image)(resources.GetObject("btMakeEDS.Image")));
            this.btMakeEDS.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btMakeEDS.ImageAlign")));
            this.btMakeEDS.ImageIndex = ((int)(resources.GetObject("btMakeEDS.ImageIndex")));
            this.btMakeEDS.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btMakeEDS.ImeMode")));
            this.btMakeEDS.Location = ((System.Drawing.Point)(resources.GetObject("btMakeEDS.Location")));
            this.btMakeEDS.Name = "btMakeEDS";
            this.btMakeEDS.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btMakeEDS.RightToLeft")));
            this.btMakeEDS.Size = ((System.Drawing.Size)(resources.GetObject("btMakeEDS.Size")));
            this.btMakeEDS.TabIndex = ((int)(resources.GetObject("btMakeEDS.TabIndex")));
            this.btMakeEDS.Text = resources.GetString("btMakeEDS.Text");
            this.btMakeEDS.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btMakeEDS.TextAlign")));
            this.btMakeEDS.Visible = ((bool)(resources.GetObject("btMakeEDS.Visible")));
            this.btMakeEDS.Click += new System.EventHandler(this.btMakeEDS_Click);
            // 
            // lbImplicitPort
            // 
            this.lbImplicitPort.AccessibleDescription = ((string)(resources.GetObject("lbImplicitPort.AccessibleDescription")));
            this.lbImplicitPort.AccessibleName = ((string)(resources.GetObject("lbImplicitPort.AccessibleName")));
            this.lbImplicitPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbImplicitPort.Anchor")));
            this.lbImplicitPort.AutoSize = ((bool)(resources.GetObject("lbImplicitPort.AutoSize")));
            this.lbImplicitPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbImplicitPort.Dock")));
            this.lbImplicitPort.Enabled = ((bool)(resources.GetObject("lbImplicitPort.Enabled")));
            this.lbImplicitPort.Font = ((System.Drawing.Font)(resources.GetObject("lbImplicitPort.Font")));
            this.lbImplicitPort.Image = ((System.Drawing.Image)(resources.GetObject("lbImplicitPort.Image")));
            this.lbImplicitPort.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbImplicitPort.ImageAlign")));
            this.lbImplicitPort.ImageIndex = ((int)(resources.GetObject("lbImplicitPort.ImageIndex")));
            this.lbImplicitPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbImplicitPort.ImeMode")));
            this.lbImplicitPort.Location = ((System.Drawing.Point)(resources.GetObject("lbImplicitPort.Location")));
            this.lbImplicitPort.Name = "lbImplicitPort";
            this.lbImplicitPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbImplicitPort.RightToLeft")));
            this.lbImplicitPort.Size = ((System.Drawing.Size)(resources.GetObject("lbImplicitPort.Size")));
            this.lbImplicitPort.TabIndex = ((int)(resources.GetObject("lbImplicitPort.TabIndex")));
            this.lbImplicitPort.Text = resources.GetString("lbImplicitPort.Text");
            this.lbImplicitPort.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbImplicitPort.TextAlign")));
            this.lbImplicitPort.Visible = ((bool)(resources.GetObject("lbImplicitPort.Visible")));
            // 
            // udImplicitPort
            // 
            this.udImplicitPort.AccessibleDescription = ((string)(resources.GetObject("udImplicitPort.AccessibleDescription")));
            this.udImplicitPort.AccessibleName = ((string)(resources.GetObject("udImplicitPort.AccessibleName")));
            this.udImplicitPort.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udImplicitPort.Anchor")));
            this.udImplicitPort.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udImplicitPort.Dock")));
            this.udImplicitPort.Enabled = ((bool)(resources.GetObject("udImplicitPort.Enabled")));
            this.udImplicitPort.Font = ((System.Drawing.Font)(resources.GetObject("udImplicitPort.Font")));
            this.udImplicitPort.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udImplicitPort.ImeMode")));
            this.udImplicitPort.Location = ((System.Drawing.Point)(resources.GetObject("udImplicitPort.Location")));
            this.udImplicitPort.Maximum = new decimal(new int[] {
                                                                    65535,
                                                                    0,
                                                                    0,
                                                                    0});
            this.udImplicitPort.Minimum = new decimal(new int[] {
                                                                    1024,
                                                                    0,
                                                                    0,
                                                                    0});
            this.udImplicitPort.Name = "udImplicitPort";
            this.udImplicitPort.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udImplicitPort.RightToLeft")));
            this.udImplicitPort.Size = ((System.Drawing.Size)(resources.GetObject("udImplicitPort.Size")));
            this.udImplicitPort.TabIndex = ((int)(resources.GetObject("udImplicitPort.TabIndex")));
            this.udImplicitPort.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udImplicitPort.TextAlign")));
            this.udImplicitPort.ThousandsSeparator = ((bool)(resources.GetObject("udImplicitPort.ThousandsSeparator")));
            this.udImplicitPort.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udImplicitPort.UpDownAlign")));
            this.udImplicitPort.Value = new decimal(new int[] {
                                                                  2222,
                                                                  0,
                                                                  0,
                                                                  0});
            this.udImplicitPort.Visible = ((bool)(resources.GetObject("udImplicitPort.Visible")));
            // 
            // PortLANControl
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Controls.Add(this.udImplicitPort);
            this.Controls.Add(this.lbImplicitPort);
            this.Controls.Add(this.btMakeEDS);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "PortLANControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
            this.Controls.SetChildIndex(this.btMakeEDS, 0);
            this.Controls.SetChildIndex(this.lbImplicitPort, 0);
            this.Controls.SetChildIndex(this.udImplicitPort, 0);
            ((System.ComponentModel.ISupportInitialize)(this.udImplicitPort)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion [デザイナ サポート用のコード]

        #region [各ポートコントロール個別共通処理に関する関数定義]
        #region [各コントロール 初期値セット (srcはInteger型のみ可)]
        public override uint DoDataExchange(bool bSave)
        {
            // The same call serves both load and save, with bSave passed through.
            this.DDX_Text(bSave, (Control)this.udImplicitPort, String.Format("[lan],{0}", "implicitport"));
            // ビューモードならMakeEDSボタン押下不許可
            if( !bSave && DriverProperty.IsViewMode(m_api) ) {
                btMakeEDS.Enabled = false;
            }
            // Always reports success, whatever the binding above did.
            return 0;
        }
		#endregion [各コントロール 初期値セット (srcはInteger型のみ可)]
		#endregion [各ポートコントロール個別共通処理に関する関数定義]

        #region [イベント処理]
		private void btMakeEDS_Click(object sender, System.EventArgs e) {
            if( clExportEDSFile == null ) {
                clExportEDSFile = new ExportEDSFile(m_api, true);
            }
            // Shown modally, with this page as owner.
            clExportEDSFile.ShowDialog(this);
        }
		#endregion [イベント処理]
	}
}
