/*
 * Edits one LAN connection entry: a connection number from 1 to 64, the input, output and
 * configuration sizes, and the three assembly instance numbers. Values move between the controls
 * and the property store `m_api` through `DoDataExchange`. On save, the four numbers are packed
 * into one ten-digit value under the `[lan],connectionNN` key for the chosen slot. The slot number
 * held at load time is kept so that a later save can release the old slot when the number changes.
 * The size and connection fields refresh the address-range labels and the assembly numbers as they
 * are edited.
 */
namespace BradeVel.Drivers.ODVA_TAR
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Data;
  using System.Windows.Forms;
  using BradeVel.BaseClasses.EditDriver;

  public class MachineLANControl : DriverControl
  {
    private System.Windows.Forms.Button bnDefault;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label lbOutput;
    private System.Windows.Forms.Label lbConfig;
    private System.Windows.Forms.Label lbInput;
    private System.Windows.Forms.Label lbAddress;
    private System.Windows.Forms.Label lbSize;
    public System.Windows.Forms.NumericUpDown udConfigSize;
    public System.Windows.Forms.NumericUpDown udOutputSize;
    public System.Windows.Forms.NumericUpDown udInputSize;
    public System.Windows.Forms.NumericUpDown udConfig;
    public System.Windows.Forms.NumericUpDown udOutput;
    public System.Windows.Forms.NumericUpDown udInput;
    private System.Windows.Forms.Label lbInputRange;
    private System.Windows.Forms.Label lbOutputRange;
    private System.Windows.Forms.Label lbConfigRange;
    private System.Windows.Forms.Label lbAssembly;
    private System.Windows.Forms.Label lbSize2;
    private System.Windows.Forms.Label lbInstance;
    public System.Windows.Forms.NumericUpDown udConnectionNo;
    private System.Windows.Forms.Label lbConnectionNo;
    private System.Windows.Forms.Label lbConnectionWarning;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Button btMakeEDS;
    /// <summary>
    /// Connection slot the page held when data was last loaded or saved; 0 means it held none.
    /// </summary>
    int m_InitialConnectionNumber;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.Label label3;
    /// <summary>
    /// Export dialog, created on first use, reused afterwards and released in Dispose.
    /// </summary>
    ExportEDSFile clExportEDSFile;

    public MachineLANControl()
    {
      // Must run before the title table is filled, because the titles are built from label texts
      // that InitializeComponent loads from resources.
      InitializeComponent();

      Group = "guimachinelan";

      // 设置标题
      m_TitleTbl[String.Format("[node],{0}", "model")] = lbConnectionNo.Text;
      // Each size or assembly key gets a title made of its row label plus the column label.
      m_TitleTbl[String.Format("[node],{0}", "inputsize")] = lbInput.Text + " " + lbSize.Text;
      m_TitleTbl[String.Format("[node],{0}", "inputassembly")] = lbInput.Text + " " + lbAssembly.Text;
      m_TitleTbl[String.Format("[node],{0}", "outputsize")] = lbOutput.Text + " " + lbSize.Text;
      m_TitleTbl[String.Format("[node],{0}", "outputassembly")] = lbOutput.Text + " " + lbAssembly.Text;
      m_TitleTbl[String.Format("[node],{0}", "configsize")] = lbConfig.Text + " " + lbSize.Text;
      m_TitleTbl[String.Format("[node],{0}", "configassembly")] = lbConfig.Text + " " + lbAssembly.Text;
    }

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Only managed disposal releases the container and the cached export dialog.
      if( disposing )
      {
        if(components != null)
        {
          components.Dispose();
        }
        if(clExportEDSFile != null)
        {
          clExportEDSFile.Dispose();
        }
      }
      base.Dispose( disposing );
    }


    #region 组件设计器生成的代码
    /// <summary>
    /// 设计器支持所需的方法 - 不要使用代码编辑器修改
    /// 此方法的内容。
    /// </summary>
    private void InitializeComponent()
    {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MachineLANControl));
      this.bnDefault = new System.Windows.Forms.Button();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.udConfigSize = new System.Windows.Forms.NumericUpDown();
      this.label3 = new System.Windows.Forms.Label();
      this.udOutputSize = new System.Windows.Forms.NumericUpDown();
      this.label2 = new System.Windows.Forms.Label();
      this.udInputSize = new System.Windows.Forms.NumericUpDown();
      this.label1 = new System.Windows.Forms.Label();
      this.lbAssembly = new System.Windows.Forms.Label();
      this.btMakeEDS = new System.Windows.Forms.Button();
      this.lbConnectionWarning = new System.Windows.Forms.Label();
      this.udConnectionNo = new System.Windows.Forms.NumericUpDown();
      this.lbConnectionNo = new System.Windows.Forms.Label();
      this.lbInstance = new System.Windows.Forms.Label();
      this.lbSize2 = new System.Windows.Forms.Label();
      this.lbConfigRange = new System.Windows.Forms.Label();
      this.lbOutputRange = new System.Windows.Forms.Label();
      this.lbInputRange = new System.Windows.Forms.Label();
      this.udConfig = new System.Windows.Forms.NumericUpDown();
      this.udOutput = new System.Windows.Forms.NumericUpDown();
      this.udInput = new System.Windows.Forms.NumericUpDown();
      this.lbAddress = new System.Windows.Forms.Label();
      this.lbSize = new System.Windows.Forms.Label();
      this.lbOutput = new System.Windows.Forms.Label();
      this.lbConfig = new System.Windows.Forms.Label();
      this.lbInput = new System.Windows.Forms.Label();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.udConfigSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udOutputSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udInputSize)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udConnectionNo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udConfig)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udOutput)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.udInput)).BeginInit();
      this.SuspendLayout();
      // 
      // bnDefault
      // 
      this.bnDefault.AccessibleDescription = resources.GetString("bnDefault.AccessibleDescription");
      this.bnDefault.AccessibleName = resources.GetString("bnDefault.AccessibleName");
      this.bnDefault.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("bnDefault.Anchor")));
      this.bnDefault.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("bnDefault.BackgroundImage")));
      this.bnDefault.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("bnDefault.Dock")));
      this.bnDefault.Enabled = ((bool)(resources.GetObject("bnDefault.Enabled")));
      this.bnDefault.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("bnDefault.FlatStyle")));
      this.bnDefault.Font = ((System.Drawing.Font)(resources.GetObject("bnDefault.Font")));
      this.bnDefault.Image = ((System.Drawing.Image)(resources.GetObject("bnDefault.Image")));
      this.bnDefault.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.ImageAlign")));
      this.bnDefault.ImageIndex = ((int)(resources.GetObject("bnDefault.ImageIndex")));
      this.bnDefault.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("bnDefault.ImeMode")));
      this.bnDefault.Location = ((System.Drawing.Point)(resources.GetObject("bnDefault.Location")));
      this.bnDefault.Name = "bnDefault";
      this.bnDefault.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("bnDefault.RightToLeft")));
      this.bnDefault.Size = ((System.Drawing.Size)(resources.GetObject("bnDefault.Size")));
      this.bnDefault.TabIndex = ((int)(resources.GetObject("bnDefault.TabIndex")));
      this.bnDefault.Text = resources.GetString("bnDefault.Text");
      this.bnDefault.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("bnDefault.TextAlign")));
      this.bnDefault.Visible = ((bool)(resources.GetObject("bnDefault.Visible")));
      this.bnDefault.Click += new System.EventHandler(this.bnDefault_Click);
      // 
      // groupBox1
      // 
      this.groupBox1.AccessibleDescription = resources.GetString("groupBox1.AccessibleDescription");
      this.groupBox1.AccessibleName = resources.GetString("groupBox1.AccessibleName");
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
      this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
      this.groupBox1.Controls.Add(this.udConfigSize);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Controls.Add(this.udOutputSize);
      this.groupBox1.Controls.Add(this.label2);
      this.groupBox1.Controls.Add(this.udInputSize);
      this.groupBox1.Controls.Add(this.label1);
      this.groupBox1.Controls.Add(this.lbAssembly);
      this.groupBox1.Controls.Add(this.btMakeEDS);
      this.groupBox1.Controls.Add(this.lbConnectionWarning);
      this.groupBox1.Controls.Add(this.udConnectionNo);
      this.groupBox1.Controls.Add(this.lbConnectionNo);
      this.groupBox1.Controls.Add(this.lbInstance);
      this.groupBox1.Controls.Add(this.lbSize2);
      this.groupBox1.Controls.Add(this.lbConfigRange);
      this.groupBox1.Controls.Add(this.lbOutputRange);
      this.groupBox1.Controls.Add(this.lbInputRange);
      this.groupBox1.Controls.Add(this.udConfig);
      this.groupBox1.Controls.Add(this.udOutput);
      this.groupBox1.Controls.Add(this.udInput);
      this.groupBox1.Controls.Add(this.lbAddress);
      this.groupBox1.Controls.Add(this.lbSize);
      this.groupBox1.Controls.Add(this.lbOutput);
      this.groupBox1.Controls.Add(this.lbConfig);
      this.groupBox1.Controls.Add(this.lbInput);
      this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
      this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
      this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
      this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
      this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
      this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
      this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = resources.GetString("groupBox1.Text");
      this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
      // 
      // udConfigSize
      // 
      this.udConfigSize.AccessibleDescription = resources.GetString("udConfigSize.AccessibleDescription");
      this.udConfigSize.AccessibleName = resources.GetString("udConfigSize.AccessibleName");
      this.udConfigSize.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udConfigSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udConfigSize.Anchor")));
      this.udConfigSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udConfigSize.Dock")));
      this.udConfigSize.Enabled = ((bool)(resources.GetObject("udConfigSize.Enabled")));
      this.udConfigSize.Font = ((System.Drawing.Font)(resources.GetObject("udConfigSize.Font")));
      this.udConfigSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udConfigSize.ImeMode")));
      this.udConfigSize.Location = ((System.Drawing.Point)(resources.GetObject("udConfigSize.Location")));
      this.udConfigSize.Maximum = new decimal(new int[] {
                                                          200,
                                                          0,
                                                          0,
                                                          0});
      this.udConfigSize.Name = "udConfigSize";
      this.udConfigSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udConfigSize.RightToLeft")));
      this.udConfigSize.Size = ((System.Drawing.Size)(resources.GetObject("udConfigSize.Size")));
      this.udConfigSize.TabIndex = ((int)(resources.GetObject("udConfigSize.TabIndex")));
      this.udConfigSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udConfigSize.TextAlign")));
      this.udConfigSize.ThousandsSeparator = ((bool)(resources.GetObject("udConfigSize.ThousandsSeparator")));
      this.udConfigSize.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udConfigSize.UpDownAlign")));
      this.udConfigSize.Visible = ((bool)(resources.GetObject("udConfigSize.Visible")));
      this.udConfigSize.ValueChanged += new System.EventHandler(this.udInputSize_ValueChanged);
      this.udConfigSize.Leave += new System.EventHandler(this.udInputSize_ValueChanged);
      // 
      // label3
      // 
      this.label3.AccessibleDescription = resources.GetString("label3.AccessibleDescription");
      this.label3.AccessibleName = resources.GetString("label3.AccessibleName");
      this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
      this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
      this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
      this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
      this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
      this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
      this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
      this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
      this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
      this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
      this.label3.Name = "label3";
      this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
      this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
      this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
      this.label3.Text = resources.GetString("label3.Text");
      this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
      this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
      // 
      // udOutputSize
      // 
      this.udOutputSize.AccessibleDescription = resources.GetString("udOutputSize.AccessibleDescription");
      this.udOutputSize.AccessibleName = resources.GetString("udOutputSize.AccessibleName");
      this.udOutputSize.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udOutputSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udOutputSize.Anchor")));
      this.udOutputSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udOutputSize.Dock")));
      this.udOutputSize.Enabled = ((bool)(resources.GetObject("udOutputSize.Enabled")));
      this.udOutputSize.Font = ((System.Drawing.Font)(resources.GetObject("udOutputSize.Font")));
      this.udOutputSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udOutputSize.ImeMode")));
      this.udOutputSize.Location = ((System.Drawing.Point)(resources.GetObject("udOutputSize.Location")));
      this.udOutputSize.Maximum = new decimal(new int[] {
                                                          250,
                                                          0,
                                                          0,
                                                          0});
      this.udOutputSize.Name = "udOutputSize";
      this.udOutputSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udOutputSize.RightToLeft")));
      this.udOutputSize.Size = ((System.Drawing.Size)(resources.GetObject("udOutputSize.Size")));
      this.udOutputSize.TabIndex = ((int)(resources.GetObject("udOutputSize.TabIndex")));
      this.udOutputSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udOutputSize.TextAlign")));
      this.udOutputSize.ThousandsSeparator = ((bool)(resources.GetObject("udOutputSize.ThousandsSeparator")));
      this.udOutputSize.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udOutputSize.UpDownAlign")));
      this.udOutputSize.Value = new decimal(new int[] {
                                                        250,
                                                        0,
                                                        0,
                                                        0});
      this.udOutputSize.Visible = ((bool)(resources.GetObject("udOutputSize.Visible")));
      this.udOutputSize.ValueChanged += new System.EventHandler(this.udInputSize_ValueChanged);
      this.udOutputSize.Leave += new System.EventHandler(this.udInputSize_ValueChanged);
      // 
      // label2
      // 
      this.label2.AccessibleDescription = resources.GetString("label2.AccessibleDescription");
      this.label2.AccessibleName = resources.GetString("label2.AccessibleName");
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
      this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
      this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
      this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
      this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
      this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
      this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
      this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
      this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
      this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
      this.label2.Name = "label2";
      this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
      this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
      this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
      this.label2.Text = resources.GetString("label2.Text");
      this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
      this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
      // 
      // udInputSize
      // 
      this.udInputSize.AccessibleDescription = resources.GetString("udInputSize.AccessibleDescription");
      this.udInputSize.AccessibleName = resources.GetString("udInputSize.AccessibleName");
      this.udInputSize.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udInputSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udInputSize.Anchor")));
      this.udInputSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udInputSize.Dock")));
      this.udInputSize.Enabled = ((bool)(resources.GetObject("udInputSize.Enabled")));
      this.udInputSize.Font = ((System.Drawing.Font)(resources.GetObject("udInputSize.Font")));
      this.udInputSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udInputSize.ImeMode")));
      this.udInputSize.Location = ((System.Drawing.Point)(resources.GetObject("udInputSize.Location")));
      this.udInputSize.Maximum = new decimal(new int[] {
                                                         250,
                                                         0,
                                                         0,
                                                         0});
      this.udInputSize.Name = "udInputSize";
      this.udInputSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udInputSize.RightToLeft")));
      this.udInputSize.Size = ((System.Drawing.Size)(resources.GetObject("udInputSize.Size")));
      this.udInputSize.TabIndex = ((int)(resources.GetObject("udInputSize.TabIndex")));
      this.udInputSize.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udInputSize.TextAlign")));
      this.udInputSize.ThousandsSeparator = ((bool)(resources.GetObject("udInputSize.ThousandsSeparator")));
      this.udInputSize.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udInputSize.UpDownAlign")));
      this.udInputSize.Value = new decimal(new int[] {
                                                       250,
                                                       0,
                                                       0,
                                                       0});
      this.udInputSize.Visible = ((bool)(resources.GetObject("udInputSize.Visible")));
      this.udInputSize.ValueChanged += new System.EventHandler(this.udInputSize_ValueChanged);
      this.udInputSize.Leave += new System.EventHandler(this.udInputSize_ValueChanged);
      // 
      // label1
      // 
      this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
      this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
      this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
      this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
      this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
      this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
      this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
      this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
      this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
      this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
      this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
      this.label1.Name = "label1";
      this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
      this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
      this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
      this.label1.Text = resources.GetString("label1.Text");
      this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
      this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
      // 
      // lbAssembly
      // 
      this.lbAssembly.AccessibleDescription = resources.GetString("lbAssembly.AccessibleDescription");
      this.lbAssembly.AccessibleName = resources.GetString("lbAssembly.AccessibleName");
      this.lbAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAssembly.Anchor")));
      this.lbAssembly.AutoSize = ((bool)(resources.GetObject("lbAssembly.AutoSize")));
      this.lbAssembly.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAssembly.Dock")));
      this.lbAssembly.Enabled = ((bool)(resources.GetObject("lbAssembly.Enabled")));
      this.lbAssembly.Font = ((System.Drawing.Font)(resources.GetObject("lbAssembly.Font")));
      this.lbAssembly.Image = ((System.Drawing.Image)(resources.GetObject("lbAssembly.Image")));
      this.lbAssembly.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAssembly.ImageAlign")));
      this.lbAssembly.ImageIndex = ((int)(resources.GetObject("lbAssembly.ImageIndex")));
      this.lbAssembly.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAssembly.ImeMode")));
      this.lbAssembly.Location = ((System.Drawing.Point)(resources.GetObject("lbAssembly.Location")));
      this.lbAssembly.Name = "lbAssembly";
      this.lbAssembly.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAssembly.RightToLeft")));
      this.lbAssembly.Size = ((System.Drawing.Size)(resources.GetObject("lbAssembly.Size")));
      this.lbAssembly.TabIndex = ((int)(resources.GetObject("lbAssembly.TabIndex")));
      this.lbAssembly.Text = resources.GetString("lbAssembly.Text");
      this.lbAssembly.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAssembly.TextAlign")));
      this.lbAssembly.Visible = ((bool)(resources.GetObject("lbAssembly.Visible")));
      // 
      // btMakeEDS
      // 
      this.btMakeEDS.AccessibleDescription = resources.GetString("btMakeEDS.AccessibleDescription");
      this.btMakeEDS.AccessibleName = resources.GetString("btMakeEDS.AccessibleName");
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
      // lbConnectionWarning
      // 
      this.lbConnectionWarning.AccessibleDescription = resources.GetString("lbConnectionWarning.AccessibleDescription");
      this.lbConnectionWarning.AccessibleName = resources.GetString("lbConnectionWarning.AccessibleName");
      this.lbConnectionWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnectionWarning.Anchor")));
      this.lbConnectionWarning.AutoSize = ((bool)(resources.GetObject("lbConnectionWarning.AutoSize")));
      this.lbConnectionWarning.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnectionWarning.Dock")));
      this.lbConnectionWarning.Enabled = ((bool)(resources.GetObject("lbConnectionWarning.Enabled")));
      this.lbConnectionWarning.Font = ((System.Drawing.Font)(resources.GetObject("lbConnectionWarning.Font")));
      this.lbConnectionWarning.ForeColor = System.Drawing.Color.Red;
      this.lbConnectionWarning.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectionWarning.Image")));
      this.lbConnectionWarning.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectionWarning.ImageAlign")));
      this.lbConnectionWarning.ImageIndex = ((int)(resources.GetObject("lbConnectionWarning.ImageIndex")));
      this.lbConnectionWarning.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnectionWarning.ImeMode")));
      this.lbConnectionWarning.Location = ((System.Drawing.Point)(resources.GetObject("lbConnectionWarning.Location")));
      this.lbConnectionWarning.Name = "lbConnectionWarning";
      this.lbConnectionWarning.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnectionWarning.RightToLeft")));
      this.lbConnectionWarning.Size = ((System.Drawing.Size)(resources.GetObject("lbConnectionWarning.Size")));
      this.lbConnectionWarning.TabIndex = ((int)(resources.GetObject("lbConnectionWarning.TabIndex")));
      this.lbConnectionWarning.Text = resources.GetString("lbConnectionWarning.Text");
      this.lbConnectionWarning.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectionWarning.TextAlign")));
      this.lbConnectionWarning.Visible = ((bool)(resources.GetObject("lbConnectionWarning.Visible")));
      // 
      // udConnectionNo
      // 
      this.udConnectionNo.AccessibleDescription = resources.GetString("udConnectionNo.AccessibleDescription");
      this.udConnectionNo.AccessibleName = resources.GetString("udConnectionNo.AccessibleName");
      this.udConnectionNo.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udConnectionNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udConnectionNo.Anchor")));
      this.udConnectionNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udConnectionNo.Dock")));
      this.udConnectionNo.Enabled = ((bool)(resources.GetObject("udConnectionNo.Enabled")));
      this.udConnectionNo.Font = ((System.Drawing.Font)(resources.GetObject("udConnectionNo.Font")));
      this.udConnectionNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udConnectionNo.ImeMode")));
      this.udConnectionNo.Location = ((System.Drawing.Point)(resources.GetObject("udConnectionNo.Location")));
      this.udConnectionNo.Maximum = new decimal(new int[] {
                                                            64,
                                                            0,
                                                            0,
                                                            0});
      this.udConnectionNo.Name = "udConnectionNo";
      this.udConnectionNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udConnectionNo.RightToLeft")));
      this.udConnectionNo.Size = ((System.Drawing.Size)(resources.GetObject("udConnectionNo.Size")));
      this.udConnectionNo.TabIndex = ((int)(resources.GetObject("udConnectionNo.TabIndex")));
      this.udConnectionNo.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udConnectionNo.TextAlign")));
      this.udConnectionNo.ThousandsSeparator = ((bool)(resources.GetObject("udConnectionNo.ThousandsSeparator")));
      this.udConnectionNo.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udConnectionNo.UpDownAlign")));
      this.udConnectionNo.Value = new decimal(new int[] {
                                                          1,
                                                          0,
                                                          0,
                                                          0});
      this.udConnectionNo.Visible = ((bool)(resources.GetObject("udConnectionNo.Visible")));
      this.udConnectionNo.ValueChanged += new System.EventHandler(this.udConnectionNo_ValueChanged);
      this.udConnectionNo.Leave += new System.EventHandler(this.udConnectionNo_ValueChanged);
      // 
      // lbConnectionNo
      // 
      this.lbConnectionNo.AccessibleDescription = resources.GetString("lbConnectionNo.AccessibleDescription");
      this.lbConnectionNo.AccessibleName = resources.GetString("lbConnectionNo.AccessibleName");
      this.lbConnectionNo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConnectionNo.Anchor")));
      this.lbConnectionNo.AutoSize = ((bool)(resources.GetObject("lbConnectionNo.AutoSize")));
      this.lbConnectionNo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConnectionNo.Dock")));
      this.lbConnectionNo.Enabled = ((bool)(resources.GetObject("lbConnectionNo.Enabled")));
      this.lbConnectionNo.Font = ((System.Drawing.Font)(resources.GetObject("lbConnectionNo.Font")));
      this.lbConnectionNo.Image = ((System.Drawing.Image)(resources.GetObject("lbConnectionNo.Image")));
      this.lbConnectionNo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectionNo.ImageAlign")));
      this.lbConnectionNo.ImageIndex = ((int)(resources.GetObject("lbConnectionNo.ImageIndex")));
      this.lbConnectionNo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConnectionNo.ImeMode")));
      this.lbConnectionNo.Location = ((System.Drawing.Point)(resources.GetObject("lbConnectionNo.Location")));
      this.lbConnectionNo.Name = "lbConnectionNo";
      this.lbConnectionNo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConnectionNo.RightToLeft")));
      this.lbConnectionNo.Size = ((System.Drawing.Size)(resources.GetObject("lbConnectionNo.Size")));
      this.lbConnectionNo.TabIndex = ((int)(resources.GetObject("lbConnectionNo.TabIndex")));
      this.lbConnectionNo.Text = resources.GetString("lbConnectionNo.Text");
      this.lbConnectionNo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConnectionNo.TextAlign")));
      this.lbConnectionNo.Visible = ((bool)(resources.GetObject("lbConnectionNo.Visible")));
      // 
      // lbInstance
      // 
      this.lbInstance.AccessibleDescription = resources.GetString("lbInstance.AccessibleDescription");
      this.lbInstance.AccessibleName = resources.GetString("lbInstance.AccessibleName");
      this.lbInstance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInstance.Anchor")));
      this.lbInstance.AutoSize = ((bool)(resources.GetObject("lbInstance.AutoSize")));
      this.lbInstance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInstance.Dock")));
      this.lbInstance.Enabled = ((bool)(resources.GetObject("lbInstance.Enabled")));
      this.lbInstance.Font = ((System.Drawing.Font)(resources.GetObject("lbInstance.Font")));
      this.lbInstance.Image = ((System.Drawing.Image)(resources.GetObject("lbInstance.Image")));
      this.lbInstance.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInstance.ImageAlign")));
      this.lbInstance.ImageIndex = ((int)(resources.GetObject("lbInstance.ImageIndex")));
      this.lbInstance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInstance.ImeMode")));
      this.lbInstance.Location = ((System.Drawing.Point)(resources.GetObject("lbInstance.Location")));
      this.lbInstance.Name = "lbInstance";
      this.lbInstance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInstance.RightToLeft")));
      this.lbInstance.Size = ((System.Drawing.Size)(resources.GetObject("lbInstance.Size")));
      this.lbInstance.TabIndex = ((int)(resources.GetObject("lbInstance.TabIndex")));
      this.lbInstance.Text = resources.GetString("lbInstance.Text");
      this.lbInstance.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInstance.TextAlign")));
      this.lbInstance.Visible = ((bool)(resources.GetObject("lbInstance.Visible")));
      // 
      // lbSize2
      // 
      this.lbSize2.AccessibleDescription = resources.GetString("lbSize2.AccessibleDescription");
      this.lbSize2.AccessibleName = resources.GetString("lbSize2.AccessibleName");
      this.lbSize2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSize2.Anchor")));
      this.lbSize2.AutoSize = ((bool)(resources.GetObject("lbSize2.AutoSize")));
      this.lbSize2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSize2.Dock")));
      this.lbSize2.Enabled = ((bool)(resources.GetObject("lbSize2.Enabled")));
      this.lbSize2.Font = ((System.Drawing.Font)(resources.GetObject("lbSize2.Font")));
      this.lbSize2.Image = ((System.Drawing.Image)(resources.GetObject("lbSize2.Image")));
      this.lbSize2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSize2.ImageAlign")));
      this.lbSize2.ImageIndex = ((int)(resources.GetObject("lbSize2.ImageIndex")));
      this.lbSize2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSize2.ImeMode")));
      this.lbSize2.Location = ((System.Drawing.Point)(resources.GetObject("lbSize2.Location")));
      this.lbSize2.Name = "lbSize2";
      this.lbSize2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSize2.RightToLeft")));
      this.lbSize2.Size = ((System.Drawing.Size)(resources.GetObject("lbSize2.Size")));
      this.lbSize2.TabIndex = ((int)(resources.GetObject("lbSize2.TabIndex")));
      this.lbSize2.Text = resources.GetString("lbSize2.Text");
      this.lbSize2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSize2.TextAlign")));
      this.lbSize2.Visible = ((bool)(resources.GetObject("lbSize2.Visible")));
      // 
      // lbConfigRange
      // 
      this.lbConfigRange.AccessibleDescription = resources.GetString("lbConfigRange.AccessibleDescription");
      this.lbConfigRange.AccessibleName = resources.GetString("lbConfigRange.AccessibleName");
      this.lbConfigRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConfigRange.Anchor")));
      this.lbConfigRange.AutoSize = ((bool)(resources.GetObject("lbConfigRange.AutoSize")));
      this.lbConfigRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConfigRange.Dock")));
      this.lbConfigRange.Enabled = ((bool)(resources.GetObject("lbConfigRange.Enabled")));
      this.lbConfigRange.Font = ((System.Drawing.Font)(resources.GetObject("lbConfigRange.Font")));
      this.lbConfigRange.Image = ((System.Drawing.Image)(resources.GetObject("lbConfigRange.Image")));
      this.lbConfigRange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfigRange.ImageAlign")));
      this.lbConfigRange.ImageIndex = ((int)(resources.GetObject("lbConfigRange.ImageIndex")));
      this.lbConfigRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConfigRange.ImeMode")));
      this.lbConfigRange.Location = ((System.Drawing.Point)(resources.GetObject("lbConfigRange.Location")));
      this.lbConfigRange.Name = "lbConfigRange";
      this.lbConfigRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConfigRange.RightToLeft")));
      this.lbConfigRange.Size = ((System.Drawing.Size)(resources.GetObject("lbConfigRange.Size")));
      this.lbConfigRange.TabIndex = ((int)(resources.GetObject("lbConfigRange.TabIndex")));
      this.lbConfigRange.Text = resources.GetString("lbConfigRange.Text");
      this.lbConfigRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfigRange.TextAlign")));
      this.lbConfigRange.Visible = ((bool)(resources.GetObject("lbConfigRange.Visible")));
      // 
      // lbOutputRange
      // 
      this.lbOutputRange.AccessibleDescription = resources.GetString("lbOutputRange.AccessibleDescription");
      this.lbOutputRange.AccessibleName = resources.GetString("lbOutputRange.AccessibleName");
      this.lbOutputRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbOutputRange.Anchor")));
      this.lbOutputRange.AutoSize = ((bool)(resources.GetObject("lbOutputRange.AutoSize")));
      this.lbOutputRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbOutputRange.Dock")));
      this.lbOutputRange.Enabled = ((bool)(resources.GetObject("lbOutputRange.Enabled")));
      this.lbOutputRange.Font = ((System.Drawing.Font)(resources.GetObject("lbOutputRange.Font")));
      this.lbOutputRange.Image = ((System.Drawing.Image)(resources.GetObject("lbOutputRange.Image")));
      this.lbOutputRange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutputRange.ImageAlign")));
      this.lbOutputRange.ImageIndex = ((int)(resources.GetObject("lbOutputRange.ImageIndex")));
      this.lbOutputRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbOutputRange.ImeMode")));
      this.lbOutputRange.Location = ((System.Drawing.Point)(resources.GetObject("lbOutputRange.Location")));
      this.lbOutputRange.Name = "lbOutputRange";
      this.lbOutputRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbOutputRange.RightToLeft")));
      this.lbOutputRange.Size = ((System.Drawing.Size)(resources.GetObject("lbOutputRange.Size")));
      this.lbOutputRange.TabIndex = ((int)(resources.GetObject("lbOutputRange.TabIndex")));
      this.lbOutputRange.Text = resources.GetString("lbOutputRange.Text");
      this.lbOutputRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutputRange.TextAlign")));
      this.lbOutputRange.Visible = ((bool)(resources.GetObject("lbOutputRange.Visible")));
      // 
      // lbInputRange
      // 
      this.lbInputRange.AccessibleDescription = resources.GetString("lbInputRange.AccessibleDescription");
      this.lbInputRange.AccessibleName = resources.GetString("lbInputRange.AccessibleName");
      this.lbInputRange.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInputRange.Anchor")));
      this.lbInputRange.AutoSize = ((bool)(resources.GetObject("lbInputRange.AutoSize")));
      this.lbInputRange.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInputRange.Dock")));
      this.lbInputRange.Enabled = ((bool)(resources.GetObject("lbInputRange.Enabled")));
      this.lbInputRange.Font = ((System.Drawing.Font)(resources.GetObject("lbInputRange.Font")));
      this.lbInputRange.Image = ((System.Drawing.Image)(resources.GetObject("lbInputRange.Image")));
      this.lbInputRange.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInputRange.ImageAlign")));
      this.lbInputRange.ImageIndex = ((int)(resources.GetObject("lbInputRange.ImageIndex")));
      this.lbInputRange.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInputRange.ImeMode")));
      this.lbInputRange.Location = ((System.Drawing.Point)(resources.GetObject("lbInputRange.Location")));
      this.lbInputRange.Name = "lbInputRange";
      this.lbInputRange.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInputRange.RightToLeft")));
      this.lbInputRange.Size = ((System.Drawing.Size)(resources.GetObject("lbInputRange.Size")));
      this.lbInputRange.TabIndex = ((int)(resources.GetObject("lbInputRange.TabIndex")));
      this.lbInputRange.Text = resources.GetString("lbInputRange.Text");
      this.lbInputRange.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInputRange.TextAlign")));
      this.lbInputRange.Visible = ((bool)(resources.GetObject("lbInputRange.Visible")));
      // 
      // udConfig
      // 
      this.udConfig.AccessibleDescription = resources.GetString("udConfig.AccessibleDescription");
      this.udConfig.AccessibleName = resources.GetString("udConfig.AccessibleName");
      this.udConfig.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udConfig.Anchor")));
      this.udConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udConfig.Dock")));
      this.udConfig.Enabled = ((bool)(resources.GetObject("udConfig.Enabled")));
      this.udConfig.Font = ((System.Drawing.Font)(resources.GetObject("udConfig.Font")));
      this.udConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udConfig.ImeMode")));
      this.udConfig.Location = ((System.Drawing.Point)(resources.GetObject("udConfig.Location")));
      this.udConfig.Maximum = new decimal(new int[] {
                                                      300,
                                                      0,
                                                      0,
                                                      0});
      this.udConfig.Minimum = new decimal(new int[] {
                                                      201,
                                                      0,
                                                      0,
                                                      0});
      this.udConfig.Name = "udConfig";
      this.udConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udConfig.RightToLeft")));
      this.udConfig.Size = ((System.Drawing.Size)(resources.GetObject("udConfig.Size")));
      this.udConfig.TabIndex = ((int)(resources.GetObject("udConfig.TabIndex")));
      this.udConfig.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udConfig.TextAlign")));
      this.udConfig.ThousandsSeparator = ((bool)(resources.GetObject("udConfig.ThousandsSeparator")));
      this.udConfig.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udConfig.UpDownAlign")));
      this.udConfig.Value = new decimal(new int[] {
                                                    201,
                                                    0,
                                                    0,
                                                    0});
      this.udConfig.Visible = ((bool)(resources.GetObject("udConfig.Visible")));
      // 
      // udOutput
      // 
      this.udOutput.AccessibleDescription = resources.GetString("udOutput.AccessibleDescription");
      this.udOutput.AccessibleName = resources.GetString("udOutput.AccessibleName");
      this.udOutput.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udOutput.Anchor")));
      this.udOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udOutput.Dock")));
      this.udOutput.Enabled = ((bool)(resources.GetObject("udOutput.Enabled")));
      this.udOutput.Font = ((System.Drawing.Font)(resources.GetObject("udOutput.Font")));
      this.udOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udOutput.ImeMode")));
      this.udOutput.Location = ((System.Drawing.Point)(resources.GetObject("udOutput.Location")));
      this.udOutput.Maximum = new decimal(new int[] {
                                                      200,
                                                      0,
                                                      0,
                                                      0});
      this.udOutput.Minimum = new decimal(new int[] {
                                                      101,
                                                      0,
                                                      0,
                                                      0});
      this.udOutput.Name = "udOutput";
      this.udOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udOutput.RightToLeft")));
      this.udOutput.Size = ((System.Drawing.Size)(resources.GetObject("udOutput.Size")));
      this.udOutput.TabIndex = ((int)(resources.GetObject("udOutput.TabIndex")));
      this.udOutput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udOutput.TextAlign")));
      this.udOutput.ThousandsSeparator = ((bool)(resources.GetObject("udOutput.ThousandsSeparator")));
      this.udOutput.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udOutput.UpDownAlign")));
      this.udOutput.Value = new decimal(new int[] {
                                                    101,
                                                    0,
                                                    0,
                                                    0});
      this.udOutput.Visible = ((bool)(resources.GetObject("udOutput.Visible")));
      // 
      // udInput
      // 
      this.udInput.AccessibleDescription = resources.GetString("udInput.AccessibleDescription");
      this.udInput.AccessibleName = resources.GetString("udInput.AccessibleName");
      this.udInput.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
      this.udInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("udInput.Anchor")));
      this.udInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("udInput.Dock")));
      this.udInput.Enabled = ((bool)(resources.GetObject("udInput.Enabled")));
      this.udInput.Font = ((System.Drawing.Font)(resources.GetObject("udInput.Font")));
      this.udInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("udInput.ImeMode")));
      this.udInput.Location = ((System.Drawing.Point)(resources.GetObject("udInput.Location")));
      this.udInput.Minimum = new decimal(new int[] {
                                                     1,
                                                     0,
                                                     0,
                                                     0});
      this.udInput.Name = "udInput";
      this.udInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("udInput.RightToLeft")));
      this.udInput.Size = ((System.Drawing.Size)(resources.GetObject("udInput.Size")));
      this.udInput.TabIndex = ((int)(resources.GetObject("udInput.TabIndex")));
      this.udInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("udInput.TextAlign")));
      this.udInput.ThousandsSeparator = ((bool)(resources.GetObject("udInput.ThousandsSeparator")));
      this.udInput.UpDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("udInput.UpDownAlign")));
      this.udInput.Value = new decimal(new int[] {
                                                   1,
                                                   0,
                                                   0,
                                                   0});
      this.udInput.Visible = ((bool)(resources.GetObject("udInput.Visible")));
      // 
      // lbAddress
      // 
      this.lbAddress.AccessibleDescription = resources.GetString("lbAddress.AccessibleDescription");
      this.lbAddress.AccessibleName = resources.GetString("lbAddress.AccessibleName");
      this.lbAddress.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbAddress.Anchor")));
      this.lbAddress.AutoSize = ((bool)(resources.GetObject("lbAddress.AutoSize")));
      this.lbAddress.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbAddress.Dock")));
      this.lbAddress.Enabled = ((bool)(resources.GetObject("lbAddress.Enabled")));
      this.lbAddress.Font = ((System.Drawing.Font)(resources.GetObject("lbAddress.Font")));
      this.lbAddress.Image = ((System.Drawing.Image)(resources.GetObject("lbAddress.Image")));
      this.lbAddress.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.ImageAlign")));
      this.lbAddress.ImageIndex = ((int)(resources.GetObject("lbAddress.ImageIndex")));
      this.lbAddress.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbAddress.ImeMode")));
      this.lbAddress.Location = ((System.Drawing.Point)(resources.GetObject("lbAddress.Location")));
      this.lbAddress.Name = "lbAddress";
      this.lbAddress.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbAddress.RightToLeft")));
      this.lbAddress.Size = ((System.Drawing.Size)(resources.GetObject("lbAddress.Size")));
      this.lbAddress.TabIndex = ((int)(resources.GetObject("lbAddress.TabIndex")));
      this.lbAddress.Text = resources.GetString("lbAddress.Text");
      this.lbAddress.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbAddress.TextAlign")));
      this.lbAddress.Visible = ((bool)(resources.GetObject("lbAddress.Visible")));
      // 
      // lbSize
      // 
      this.lbSize.AccessibleDescription = resources.GetString("lbSize.AccessibleDescription");
      this.lbSize.AccessibleName = resources.GetString("lbSize.AccessibleName");
      this.lbSize.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbSize.Anchor")));
      this.lbSize.AutoSize = ((bool)(resources.GetObject("lbSize.AutoSize")));
      this.lbSize.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbSize.Dock")));
      this.lbSize.Enabled = ((bool)(resources.GetObject("lbSize.Enabled")));
      this.lbSize.Font = ((System.Drawing.Font)(resources.GetObject("lbSize.Font")));
      this.lbSize.Image = ((System.Drawing.Image)(resources.GetObject("lbSize.Image")));
      this.lbSize.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSize.ImageAlign")));
      this.lbSize.ImageIndex = ((int)(resources.GetObject("lbSize.ImageIndex")));
      this.lbSize.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbSize.ImeMode")));
      this.lbSize.Location = ((System.Drawing.Point)(resources.GetObject("lbSize.Location")));
      this.lbSize.Name = "lbSize";
      this.lbSize.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbSize.RightToLeft")));
      this.lbSize.Size = ((System.Drawing.Size)(resources.GetObject("lbSize.Size")));
      this.lbSize.TabIndex = ((int)(resources.GetObject("lbSize.TabIndex")));
      this.lbSize.Text = resources.GetString("lbSize.Text");
      this.lbSize.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbSize.TextAlign")));
      this.lbSize.Visible = ((bool)(resources.GetObject("lbSize.Visible")));
      // 
      // lbOutput
      // 
      this.lbOutput.AccessibleDescription = resources.GetString("lbOutput.AccessibleDescription");
      this.lbOutput.AccessibleName = resources.GetString("lbOutput.AccessibleName");
      this.lbOutput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbOutput.Anchor")));
      this.lbOutput.AutoSize = ((bool)(resources.GetObject("lbOutput.AutoSize")));
      this.lbOutput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbOutput.Dock")));
      this.lbOutput.Enabled = ((bool)(resources.GetObject("lbOutput.Enabled")));
      this.lbOutput.Font = ((System.Drawing.Font)(resources.GetObject("lbOutput.Font")));
      this.lbOutput.Image = ((System.Drawing.Image)(resources.GetObject("lbOutput.Image")));
      this.lbOutput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutput.ImageAlign")));
      this.lbOutput.ImageIndex = ((int)(resources.GetObject("lbOutput.ImageIndex")));
      this.lbOutput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbOutput.ImeMode")));
      this.lbOutput.Location = ((System.Drawing.Point)(resources.GetObject("lbOutput.Location")));
      this.lbOutput.Name = "lbOutput";
      this.lbOutput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbOutput.RightToLeft")));
      this.lbOutput.Size = ((System.Drawing.Size)(resources.GetObject("lbOutput.Size")));
      this.lbOutput.TabIndex = ((int)(resources.GetObject("lbOutput.TabIndex")));
      this.lbOutput.Text = resources.GetString("lbOutput.Text");
      this.lbOutput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbOutput.TextAlign")));
      this.lbOutput.Visible = ((bool)(resources.GetObject("lbOutput.Visible")));
      // 
      // lbConfig
      // 
      this.lbConfig.AccessibleDescription = resources.GetString("lbConfig.AccessibleDescription");
      this.lbConfig.AccessibleName = resources.GetString("lbConfig.AccessibleName");
      this.lbConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbConfig.Anchor")));
      this.lbConfig.AutoSize = ((bool)(resources.GetObject("lbConfig.AutoSize")));
      this.lbConfig.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbConfig.Dock")));
      this.lbConfig.Enabled = ((bool)(resources.GetObject("lbConfig.Enabled")));
      this.lbConfig.Font = ((System.Drawing.Font)(resources.GetObject("lbConfig.Font")));
      this.lbConfig.Image = ((System.Drawing.Image)(resources.GetObject("lbConfig.Image")));
      this.lbConfig.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfig.ImageAlign")));
      this.lbConfig.ImageIndex = ((int)(resources.GetObject("lbConfig.ImageIndex")));
      this.lbConfig.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbConfig.ImeMode")));
      this.lbConfig.Location = ((System.Drawing.Point)(resources.GetObject("lbConfig.Location")));
      this.lbConfig.Name = "lbConfig";
      this.lbConfig.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbConfig.RightToLeft")));
      this.lbConfig.Size = ((System.Drawing.Size)(resources.GetObject("lbConfig.Size")));
      this.lbConfig.TabIndex = ((int)(resources.GetObject("lbConfig.TabIndex")));
      this.lbConfig.Text = resources.GetString("lbConfig.Text");
      this.lbConfig.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbConfig.TextAlign")));
      this.lbConfig.Visible = ((bool)(resources.GetObject("lbConfig.Visible")));
      // 
      // lbInput
      // 
      this.lbInput.AccessibleDescription = resources.GetString("lbInput.AccessibleDescription");
      this.lbInput.AccessibleName = resources.GetString("lbInput.AccessibleName");
      this.lbInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lbInput.Anchor")));
      this.lbInput.AutoSize = ((bool)(resources.GetObject("lbInput.AutoSize")));
      this.lbInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lbInput.Dock")));
      this.lbInput.Enabled = ((bool)(resources.GetObject("lbInput.Enabled")));
      this.lbInput.Font = ((System.Drawing.Font)(resources.GetObject("lbInput.Font")));
      this.lbInput.Image = ((System.Drawing.Image)(resources.GetObject("lbInput.Image")));
      this.lbInput.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInput.ImageAlign")));
      this.lbInput.ImageIndex = ((int)(resources.GetObject("lbInput.ImageIndex")));
      this.lbInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lbInput.ImeMode")));
      this.lbInput.Location = ((System.Drawing.Point)(resources.GetObject("lbInput.Location")));
      this.lbInput.Name = "lbInput";
      this.lbInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lbInput.RightToLeft")));
      this.lbInput.Size = ((System.Drawing.Size)(resources.GetObject("lbInput.Size")));
      this.lbInput.TabIndex = ((int)(resources.GetObject("lbInput.TabIndex")));
      this.lbInput.Text = resources.GetString("lbInput.Text");
      this.lbInput.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lbInput.TextAlign")));
      this.lbInput.Visible = ((bool)(resources.GetObject("lbInput.Visible")));
      // 
      // MachineLANControl
      // 
      this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
      this.AccessibleName = resources.GetString("$this.AccessibleName");
      this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
      this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
      this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.Controls.Add(this.groupBox1);
      this.Controls.Add(this.bnDefault);
      this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
      this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
      this.Name = "MachineLANControl";
      this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
      this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.udConfigSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udOutputSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udInputSize)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udConnectionNo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udConfig)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udOutput)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.udInput)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// Returns 0 on success and UInt32.MaxValue when a save is refused; the warning label is shown
    /// whenever a save is refused.
    /// </summary>
    public override UInt32 DoDataExchange(Boolean bSave)
    {
      DDX_ConnectionNo( bSave, udConnectionNo, String.Format("[node],{0}","model"));

      if( !bSave )
      {
        // Records the stored slot before any automatic choice, so an unassigned page (0) still
        // counts as holding no slot on save.
        m_InitialConnectionNumber = (int)udConnectionNo.Value;

        if( udConnectionNo.Value == 0 )
        {
          // New entries get the lowest free slot, or stay 0 if all 64 slots are taken.
          udConnectionNo.Value = GetNextAvailableConnection();
        }

        lbConnectionWarning.Visible = false;

        if( DriverProperty.IsViewMode( m_api ) )
        {
          btMakeEDS.Enabled = false;
        }
      }
      else if( udConnectionNo.Value == 0 )
      {
        // show the warning message
        lbConnectionWarning.Visible = true;
        udConnectionNo.Focus();
        // Slot 0 is never saved; focus returns to the field so the user can pick a number.
        return UInt32.MaxValue;
      }

      // On save, a size outside its allowed range is not written and the stored value stays as it
      // was; on load, each size is always read.
      if( !bSave || ( udInputSize.Value >= 0 && udInputSize.Value <= 250 ) )
      {
        DDX_Text( bSave, udInputSize, String.Format("[node],{0}","inputsize"));
      }

      if( !bSave || ( udOutputSize.Value >= 0 && udOutputSize.Value <= 250 ) )
      {
        DDX_Text( bSave, udOutputSize, String.Format("[node],{0}","outputsize"));
      }

      if( !bSave || ( udConfigSize.Value >= 0 && udConfigSize.Value <= 200 ) )
      {
        DDX_Text( bSave, udConfigSize, String.Format("[node],{0}","configsize"));
      }

      if( !bSave )
      {
        // Loading sizes programmatically may not raise the events that refresh the range labels,
        // so they are refreshed here.
        UpdateAddressRanges();
      }

      if( bSave )
      {
        if( udInput.Value >= 1 && udInput.Value <= 100 )
        {
          DDX_Text( bSave, udInput, String.Format("[node],{0}","inputassembly"));
        }

        if( udOutput.Value >= 101 && udOutput.Value <= 200 )
        {
          DDX_Text( bSave, udOutput, String.Format("[node],{0}","outputassembly"));
        }

        if( udConfig.Value >= 201 && udConfig.Value <= 300 )
        {
          DDX_Text( bSave, udConfig, String.Format("[node],{0}","configassembly"));
        }
      }
      else
      {
        // Assembly numbers are not read back on load; they are derived from the connection number
        // instead.
        UpdateInstanceIDs();
      }

      if( bSave )
      {
        string retStr;
        // Packs configSize<<24 | outputSize<<16 | inputSize<<8 | connNo, e.g. sizes 10, 20, 30 and
        // slot 3 give 169090563, written as "0169090563".
        UInt64 connection = ((UInt64)udConfigSize.Value);
        connection <<= 8;
        connection += ((UInt64)udOutputSize.Value);
        connection <<= 8;
        connection += ((UInt64)udInputSize.Value);
        connection <<= 8;
        connection += ((UInt64)udConnectionNo.Value);

        int newConnectionNo = (int) udConnectionNo.Value;

        if( m_InitialConnectionNumber != newConnectionNo )
        {
          retStr = (string)m_api[String.Format("[lan],{0}",String.Format("connection{0}", newConnectionNo.ToString("D2")))];

          // A slot counts as taken when its stored text is non-empty and not zero.
          if( retStr != "" && UInt64.Parse(retStr) != 0 )
          {
            // show the warning message
            lbConnectionWarning.Visible = true;
            udConnectionNo.Focus();
            return UInt32.MaxValue;
          }

          if( m_InitialConnectionNumber != 0 )
          {
            // Releases the previously held slot so that it can be picked again.
            m_api[String.Format("[lan],{0}",String.Format("connection{0}", m_InitialConnectionNumber.ToString("D2")))] = "0000000000";
          }
        }
        m_api[String.Format("[lan],{0}",String.Format("connection{0}", newConnectionNo.ToString("D2")))] = connection.ToString("D10");
        // The page now holds this slot, so a later save without a reload moves from it.
        m_InitialConnectionNumber = newConnectionNo;
      }

      return 0;
    }


    /// <summary>
    /// On save, the number is written with leading zeros up to the digit count of the wider of
    /// Maximum and Minimum, so 5 with a maximum of 64 becomes "05".
    /// </summary>
    void DDX_ConnectionNo( Boolean bSave, Control ctl,
      string strPropertyName)
    {
      if (bSave)
      {
        NumericUpDown num = ctl as NumericUpDown;

        try
        {
          string strSubScript = "";
          uint maxNumDigits = (uint)num.Maximum.ToString().Length;

          if( (uint)num.Minimum.ToString().Length > maxNumDigits )
          {
            maxNumDigits = (uint)num.Minimum.ToString().Length;
          }
          
          // Out-of-range or unparsable text is not stored; the control is reloaded from the store
          // instead.
          if( decimal.Parse(ctl.Text) > num.Maximum || decimal.Parse(ctl.Text) < num.Minimum )
          {
            DDX_ConnectionNo( false, ctl, strPropertyName );
            return;
          }

          for (uint i = (uint)num.Value.ToString().Length; i < maxNumDigits; i++)
            strSubScript += "0";
          strSubScript += num.Value;

          m_api[strPropertyName] = strSubScript;
        }
        catch
        {
          DDX_ConnectionNo( false, ctl, strPropertyName );
          return;
        }
      }
      else
      {
        // A missing property is seeded with its default before it is shown.
        if( m_api[strPropertyName] == null )
        {
          string strDefProperty="";
          m_api.GetDefaultProperty(strPropertyName, ref strDefProperty);
          m_api[strPropertyName] = strDefProperty;
        }

        if( m_api[strPropertyName] == null )
        {
          return;
        }

        ctl.Text = (string)m_api[strPropertyName];
        if (m_IsSummary && ctl.Visible)
         AddSummary(strPropertyName, ctl.Text);
      }
    }

    /// <summary>
    /// Scans slots 01 to 64 in order and returns the first one whose stored value is empty or zero;
    /// returns 0 when every slot is taken.
    /// </summary>
    int GetNextAvailableConnection()
    {
      int n = 1;
      string retStr;

      while( n <= 64 )
      {
        retStr = (string)m_api[String.Format("[lan],{0}",String.Format("connection{0}", n.ToString("D2")))];

        if( retStr == "" || UInt64.Parse(retStr) == 0 )
        {
          break;
        }

        n++;
      }

      if( n > 64 )
      {
        n = 0;
      }

      return n;
    }

    private void bnDefault_Click(object sender, System.EventArgs e)
    {
      // Forwards to the one-argument overload with true.
      SetDefaultValue(true);
    }

    /// <summary>
    /// Resets every property of this page's group to its default except the LAN type and the
    /// connection number, then reloads the controls; returns UInt32.MaxValue if no store or group
    /// is set.
    /// </summary>
    public override UInt32 SetDefaultValue()
    {
      if( m_api == null || m_strGroup == null )
      {
        return UInt32.MaxValue;
      }

      UInt32 ItemCount = 0;
      UInt32 nItem;
      String strEntry = null;
      String strDefValue = null;

      m_api.EnumPropertyCount( m_strGroup, ref ItemCount );

      for (nItem = 0; nItem < ItemCount; nItem++)
      {
        m_api.EnumProperty( m_strGroup, nItem, ref strEntry );

        // Skipping these keeps the connection slot, so a reset does not change the slot this page
        // holds.
        if( strEntry == String.Format("[lan],{0}","lantype") || 
          strEntry == String.Format("[node],{0}","model") )
        {
          continue;
        }

        m_api.GetDefaultProperty( strEntry, ref strDefValue );
        m_api[strEntry] = strDefValue;
      }

      // Pushes the reset values back into the controls.
      UpdateData( false );

      return 0;
    }

    /// <summary>
    /// Shared by all three size fields on both ValueChanged and Leave.
    /// </summary>
    private void udInputSize_ValueChanged(object sender, System.EventArgs e)
    {
      UpdateAddressRanges();
    }

    /// <summary>
    /// A size of n words is shown as the range 000.00 to (n-1).15, e.g. 250 gives "I000.00 -
    /// I249.15"; a size of 0 clears the label.
    /// </summary>
    void UpdateAddressRanges()
    {
      if( udInputSize.Value == 0 )
      {
        lbInputRange.Text = "";
      }
      else
      {
        lbInputRange.Text = String.Format("I000.00 - I{0}.15", ((int)(udInputSize.Value-1)).ToString("D3"));
      }

      // output
      if( udOutputSize.Value == 0 )
      {
        lbOutputRange.Text = "";
      }
      else
      {
        lbOutputRange.Text = String.Format("O000.00 - O{0}.15", ((int)(udOutputSize.Value-1)).ToString("D3"));
      }

      // configuration
      if( udConfigSize.Value == 0 )
      {
        lbConfigRange.Text = "";
      }
      else
      {
        lbConfigRange.Text = String.Format("C000.00 - C{0}.15", ((int)(udConfigSize.Value-1)).ToString("D3"));
      }
    }

    private void udConnectionNo_ValueChanged(object sender, System.EventArgs e)
    {
      UpdateInstanceIDs();
    }

    void UpdateInstanceIDs()
    {
      // Connection 0 would set output to 100 and config to 200, below their minimums of 101 and
      // 201, so no update is made.
      if( udConnectionNo.Value == 0 )
      {
        return;
      }

      // Slot 5, for example, gives instances 5, 105 and 205.
      udInput.Value = udConnectionNo.Value;
      udOutput.Value = 100 + udConnectionNo.Value;
      udConfig.Value = 200 + udConnectionNo.Value;
    }

    /// <summary>
    /// Writes the on-screen values into the store only while the export dialog runs, then puts back
    /// the earlier values, with null stored as empty text, so unsaved edits are not kept.
    /// </summary>
    private void btMakeEDS_Click(object sender, System.EventArgs e)
    {
      string strModelStore = (string)m_api[String.Format("[node],{0}","model")];
      string strInputSize = (string)m_api[String.Format("[node],{0}","inputsize")];
      string strOutputSize = (string)m_api[String.Format("[node],{0}","outputsize")];
      string strConfigSize = (string)m_api[String.Format("[node],{0}","configsize")];

      m_api[String.Format("[node],{0}","model")] = udConnectionNo.Value.ToString();
      m_api[String.Format("[node],{0}","inputsize")] = udInputSize.Value.ToString();
      m_api[String.Format("[node],{0}","outputsize")] = udOutputSize.Value.ToString();
      m_api[String.Format("[node],{0}","configsize")] = udConfigSize.Value.ToString();

      if( clExportEDSFile == null )
      {
        clExportEDSFile = new ExportEDSFile( m_api,false );
      }
      clExportEDSFile.ShowDialog(this);

      m_api[String.Format("[node],{0}","model")] = strModelStore==null?"":strModelStore;
      m_api[String.Format("[node],{0}","inputsize")] = strInputSize==null?"":strInputSize;
      m_api[String.Format("[node],{0}","outputsize")] = strOutputSize==null?"":strOutputSize;
      m_api[String.Format("[node],{0}","configsize")] = strConfigSize==null?"":strConfigSize;
    }
  }
}
