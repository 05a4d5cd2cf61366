/*
 * Edits a single device address for three groups: system, bit and word devices. The address is
 * split into a device-type prefix, chosen from a combo box, and a typed remainder.
 * ControlInitialize must run first: it fills the combo and m_Tbl, which maps a 16-bit device type
 * code to its prefix, and DoDataExchange fails while that map is empty. On save, DoDataExchange
 * joins prefix and remainder, round-trips the text through the driver API to get its formatted
 * form, and stores it under "dev,address". On load it splits the stored address back into prefix
 * and remainder, falling back to the model's default address when the stored one cannot be used.
 */
namespace BradeVel.Drivers.ODVA_TAR
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using BradeVel.BaseClasses.EditDriver;
    
    /// <summary>
    /// One class serves the bit, word and system device groups; the Group value set by its creator
    /// decides which prefixes and checks apply.
    /// </summary>
    public class DeviceControl : BradeVel.BaseClasses.EditDriver.DeviceControl
    {
        #region [コンテナ変数]
        private System.ComponentModel.IContainer components;
        #endregion コンテナ変数 変数宣言

        #region [Window変数]
        private TextBox EditAddress;
        private ComboBox ComboDeviceType;
        #endregion Window変数 変数宣言

        #region [Constructor]
        public DeviceControl()
        {
            // この呼び出しは、Windows.Forms フォーム デザイナで必要です。
            InitializeComponent();
			// Keys are boxed int codes (0x0080, 0x0081, 0x0082) and values are prefixes, so
			// lookups must use int keys to match.
			this.m_Tbl = new Hashtable();
            // The two input controls are not created in InitializeComponent here; they are fetched
            // by name from the base page, so these casts need controls with those names to exist
            // there.
            this.ComboDeviceType = (ComboBox)this.ControlGet("ComboDeviceType");
            this.EditAddress = (TextBox)this.ControlGet("EditAddress");
        }
        #endregion Constructor

        #region [Destructor]
        // アクティブリソースをすべてクリーンアップします。
        protected override void Dispose( bool disposing )
        {
            if( disposing )
                if (components != null) 
                {
                    components.Dispose();
                }
            // The base class releases its own resources after this page's container.
            base.Dispose( disposing );
        }
        #endregion Destructor
		
        #region [フォームデザイナで生成されたコード] 
        // デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        // コード エディタで変更しないでください。
        private void InitializeComponent()
        {
			
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BradeVel.Drivers.ODVA_TAR.DeviceControl));
            // 
            // DeviceControl
            // 
            this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
            this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "DeviceControl";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion [フォームデザイナで生成されたコード]

        #region [コントロール 初期化]
        /// <summary>
        /// Fills the combo and m_Tbl with the same prefixes, so the text the user picks and the
        /// prefix found by type code during load agree. strGroup selects the set; usModel and
        /// strAddress are not read here.
        /// </summary>
        public override void ControlInitialize(string strGroup, ushort usModel, string strAddress)
        {
            // Digits and the editing keys are enabled and the hex keys A to F disabled, so the
            // keypad enters the remainder in decimal.
            this.EnableKeyPad(true, false);

            // An unknown group leaves m_Tbl empty, which makes every later DoDataExchange return
            // failure.
            switch (strGroup)
            {
                case "guidsystemdevice":
                    this.ComboDeviceType.Items.Add("I");
                    this.m_Tbl[0x0080] = "I";
                    break;

                case "guibitdevice":
                    this.SetSeparator(".");     //.区切りでオブジェクトとメンバを分けて入力させる

                    this.ComboDeviceType.Items.Add("I");
                    this.m_Tbl[0x0080] = "I";
                    this.ComboDeviceType.Items.Add("O");
                    this.m_Tbl[0x0081] = "O";
                    this.ComboDeviceType.Items.Add("C");
                    this.m_Tbl[0x0082] = "C";
                    break;

                case "guiworddevice":
                    this.ComboDeviceType.Items.Add("I");
                    this.m_Tbl[0x0080] = "I";
                    this.ComboDeviceType.Items.Add("O");
                    this.m_Tbl[0x0081] = "O";
                    this.ComboDeviceType.Items.Add("C");
                    this.m_Tbl[0x0082] = "C";
                    break;
            }
        }
        #endregion [コントロール 初期化]

        /// <summary>
        /// Toggles the on-screen keypad by control name: bEnableHexKeys drives A to F, and
        /// bOnOffStatus drives the digits and the back, clear and separator keys.
        /// </summary>
        private void EnableKeyPad(bool bOnOffStatus, bool bEnableHexKeys)
        {
            this.ControlEnable("BtnA", bEnableHexKeys);
            this.ControlEnable("BtnB", bEnableHexKeys);
            this.ControlEnable("BtnC", bEnableHexKeys);
            this.ControlEnable("BtnD", bEnableHexKeys);
            this.ControlEnable("BtnE", bEnableHexKeys);
            this.ControlEnable("BtnF", bEnableHexKeys);

            this.ControlEnable("Btn0", bOnOffStatus);
            this.ControlEnable("Btn1", bOnOffStatus);
            this.ControlEnable("Btn2", bOnOffStatus);
            this.ControlEnable("Btn3", bOnOffStatus);
            this.ControlEnable("Btn4", bOnOffStatus);
            this.ControlEnable("Btn5", bOnOffStatus);
            this.ControlEnable("Btn6", bOnOffStatus);
            this.ControlEnable("Btn7", bOnOffStatus);
            this.ControlEnable("Btn8", bOnOffStatus);
            this.ControlEnable("Btn9", bOnOffStatus);

            this.ControlEnable("BtnBack", bOnOffStatus);
            this.ControlEnable("BtnClr", bOnOffStatus);
            this.ControlEnable("BtnSep", bOnOffStatus);
        }


		#region [Control Data]
		#region [データ交換]
        /// <summary>
        /// Returns 0 on success and 0xffffffff on any failure. With bSave true it writes the
        /// controls into "dev,address"; with false it reads that entry back into the controls.
        /// </summary>
        public override uint DoDataExchange(bool bSave)
        {
            //カテゴリ情報を読み込んでいない場合は失敗する
            if (this.m_Tbl.Count == 0)
                return 0xffffffff;

			try{
                // The model code from the driver API is passed to every conversion call; a missing
                // or non-numeric value throws and ends in the catch below.
                ushort Model = Convert.ToUInt16(this.m_api["dev,model"]);

                if (bSave)
                {
                    // If nothing is selected or the remainder is empty, the method fails without
                    // touching the stored address.
                    if (this.ComboDeviceType.SelectedIndex == -1 || this.EditAddress.Text.Length <= 0)
                        return 0xffffffff;

                    // 変換テーブルでDeviceItemに変換
                    string strAddress = this.ComboDeviceType.Text + this.EditAddress.Text;
                    byte[] aDeviceItem = null;
                    bool bBitDevice = false;
                    // Only the bit group parses and formats addresses as bit addresses.
                    if( this.Group == "guibitdevice" ) bBitDevice = true;

                    //文字列長チェック後、変換テーブルでDeviceItemに変換
                    if (strAddress.Length <= 32 &&	//32
                        this.m_api.StringToDeviceItem(Model, strAddress, ref aDeviceItem, bBitDevice) == 0 &&
                        this.m_api.DeviceItemToString(Model, aDeviceItem, ref strAddress, bBitDevice) == 0)
                    {
                        //システムデバイスで無いアドレス入力はエラー
                        if (this.Group != "guidsystemdevice" || this.m_api.IsSystemDeviceItem(aDeviceItem) )
                        {
                            // DeviceItemToString has overwritten strAddress, so the stored value
                            // is the API's formatted form of the parsed item rather than the raw
                            // joined text.
                            this.m_api["dev,address"] = strAddress;
                            return 0;   //Success
                        }
                    }

                    //入力値異常
                    this.EditAddress.SelectAll();
                    // Invalid input leaves the stored address unchanged. Selecting and focusing
                    // the field lets the user retype, and control falls through to the failure
                    // return at the end.
                    this.EditAddress.Focus();
                }
                else
                {
                    // A missing entry yields null, which skips straight to the default-address
                    // fallback.
                    string strAddress = (string)this.m_api["dev,address"];
                    byte[] aDeviceItem = null;
                    bool bBitDevice = false;

                    if( this.Group == "guibitdevice" ) bBitDevice = true;


                    if (strAddress != null)
                    {
                        // 変換テーブルでDeviceItemに変換
                        if (this.m_api.StringToDeviceItem(Model, strAddress, ref aDeviceItem, bBitDevice) == 0)
                        {
                            //システムデバイスで無いアドレス入力はエラー
                            if (this.Group != "guidsystemdevice" || this.m_api.IsSystemDeviceItem(aDeviceItem) )
                            {
                                // Reformats the parsed item so the split below works on the API's
                                // own form of the text.
                                this.m_api.DeviceItemToString(Model, aDeviceItem, ref strAddress, bBitDevice);
                                //DeviceTypeをComboで選択
                                ushort usDevType;
                                // Bytes 2 and 3 of the item hold the device type, low byte first.
                                // For example, byte 2 = 0x81 and byte 3 = 0x00 give 0x0081, which
                                // maps to "O".
                                usDevType = (ushort)((aDeviceItem[3] << 8) | aDeviceItem[2]);
                                // The cast to int is needed because the table keys are boxed ints,
                                // and a boxed ushort would never equal them.
                                string strDevName = (string)this.m_Tbl[(int)usDevType];
                                // A type code outside this group's table falls through to the
                                // default address.
                                if (strDevName != null &&  strDevName != "")			// 指定デバイスがないケースあり 2004.04.02
                                {
                                    //テーブルにあった場合
                                    // 共通処理
                                    this.ComboDeviceType.Text = strDevName;
                                    // Drops the prefix, so "O12" becomes "12". The prefix length
                                    // comes from the table entry, so that entry must match the
                                    // start of the formatted text.
                                    this.EditAddress.Text = strAddress.Substring(strDevName.Length);
                                    //空文字ならデフォルト値'0'を設定
                                    if (this.EditAddress.Text == "")
                                        this.EditAddress.Text = "0";
                                    return 0;	//Success
                                }
                            }
                        }
                    }

                    //情報取得ができない場合、もしくはAddress情報がない場合、Device種類のDefaultを挿入
                    // default取得
                    byte deviceType = 0;	// デバイス種別(0=SysRef 1=DevBit 2=DevWord )
                    // The group decides which kind of default address is requested.
                    if (this.Group == "guidsystemdevice")
                        deviceType = 0;
                    else if (this.Group == "guibitdevice")
                        deviceType = 1;
                    else
                        deviceType = 2;


                    if (this.m_api.GetDefaultAddress(Model, deviceType, ref aDeviceItem) == 0 &&
                        this.m_api.DeviceItemToString(Model, aDeviceItem, ref strAddress, bBitDevice) == 0)
                    {
                        this.m_api["dev,address"] = strAddress;
                        // The default is stored, then the method calls itself to load it through
                        // the parsing path above. This relies on the default address parsing and
                        // mapping to a prefix in the table.
                        return DoDataExchange(bSave);	//設定後再度アドレスの取り出し
                    }

                }
            }catch{
                // Any exception, including those from conversion or the API, reports failure.
                return 0xffffffff;
            }
            return 0xffffffff;
        } 
		#endregion [データ交換]
		#endregion [Control Data]
    }
}
