/*
 * Serves as the driver entry point for the editor: it builds the property page for each group
 * name, answers summary, name and maker queries, and clears a node's connection entry when that
 * node is deleted. NewGUI is the hub: it picks the control class for a group, then attaches the
 * driver API and the group name that the control reads later. GetPropertySummary reuses NewGUI to
 * build a page only to ask it for its summary. Name and maker strings come from a resource set
 * named after this namespace. IsViewMode is shared with the pages to tell whether editing is
 * allowed.
 */
namespace BradeVel.Drivers.ODVA_TAR {
using System;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;

public class DriverProperty : BradeVel.BaseClasses.EditDriver.DriverProperty
  {
	/// <summary>
	/// Result codes are returned as uint. SUCCESS is 0 and the rest number upward, so
	/// UNKNOWN_DRIVER_ID is 2 and FAILURE_SET_EXT_FILE_INFO is 6.
	/// </summary>
	public enum NODE_MODIFY_RESULT {
		SUCCESS = 0,
		OUT_OF_MODEL_RANGE,
		UNKNOWN_DRIVER_ID,
		FAILURE_LOAD_EXT_FILE,
        FAILURE_GET_EXT_FILE_INFO,
        OUT_OF_REF_COUNT_RANGE,
        FAILURE_SET_EXT_FILE_INFO
	};


    public DriverProperty() : base()
    {
    }

    /// <summary>
    /// The three device groups share DeviceControl, which tells them apart by the Group assigned
    /// below; any other group name returns null.
    /// </summary>
    public override BradeVel.BaseClasses.EditDriver.IDriverControl
                    NewGUI(uint DriverID, string Group)
    {
        BradeVel.BaseClasses.EditDriver.IDriverControl res = null;

		//Group名に対応したControlクラスを生成する

        switch (Group)
        {
            case "guiportlan":
                res = new PortLANControl();
                break;
	
            case "guimachinelan":
                res = new MachineLANControl();
                break;

            case "guibitdevice":
                res = new DeviceControl();
                break;

            case "guiworddevice":
                res = new DeviceControl();
                break;

            case "guidsystemdevice":
                res = new DeviceControl();
                break;


        }


        //Contralクラス取得に失敗
        if (res == null)
        {
            return null;	//Error
        }

        //各Control情報を加工
        ((DriverControl)res).DriverAPIs = DriverAPIs(DriverID);
        ((DriverControl)res).Group = Group;  //あとで呼ぶ GroupBox名をMFCに直接埋め込んでるから
        return res;	//Success
    }

    public override uint InQuiry(uint DriverID, string Key)
    {
	    return base.InQuiry(DriverID, Key);
    }

    public override Object GetPropertySummary(uint DriverID, string strKey)
    {
        BradeVel.BaseClasses.EditDriver.DriverControl control = null;

        switch (strKey)
        {
            case "[node,summary]":        //機器情報用サマリー
                // Builds a full page just to ask it for a summary; the as cast gives null if
                // NewGUI returned null.
                control = NewGUI(DriverID,"guimachinelan")	as BradeVel.BaseClasses.EditDriver.DriverControl;
                break;
            case "[lan,summary]":        //機器情報用サマリー
                control = NewGUI(DriverID,"guiportlan")	as BradeVel.BaseClasses.EditDriver.DriverControl;
                break;

        }

        // Unrecognized keys and failed page creation both return null.
        if( control == null )
            return (null);

        return (control.GetSummary());
    }

    //ドライバ名を返却させる
    public override Object GetPropertyName(uint DriverID)
    {
        // The resource base name is "<namespace>.String", for example
        // "BradeVel.Drivers.ODVA_TAR.String".
        string strDriverName = string.Format("{0}.String",this.GetType().Namespace);
        System.Resources.ResourceManager resourceMgr = new System.Resources.ResourceManager(strDriverName, System.Reflection.Assembly.GetExecutingAssembly());

        return (resourceMgr.GetString("Name"));
    }
    //メーカー名を返却させる
    public override Object GetPropertyMakerName(uint DriverID)
    {
        string strMakerName = string.Format("{0}.String",this.GetType().Namespace);
        System.Resources.ResourceManager resourceMgr = new System.Resources.ResourceManager(strMakerName, System.Reflection.Assembly.GetExecutingAssembly());
        return (resourceMgr.GetString("MakerName"));
    }

    //機器削除時の処理 2006.10.06
    public override uint NodeDeleted(uint DriverID, ushort Model)
    {
        // A null API means the driver ID is not known.
        BradeVel.BaseClasses.EditDriver.IDriverAPIs api = DriverAPIs(DriverID);
        if (api == null) {
            return (uint)NODE_MODIFY_RESULT.UNKNOWN_DRIVER_ID;
        }

        // 該当機器情報を初期化する
        if (Model >= 1 && Model <= 96) {     //0x00 to 0x5f)
            // Models 1 to 96 reset their connection entry to ten zeros, so Model 5 writes
            // "[lan],connection05". Other models change nothing but still report SUCCESS.
            api[String.Format("[lan],{0}",String.Format("connection{0}",Model.ToString("D2")))] = "0000000000";
        }
        return (uint)NODE_MODIFY_RESULT.SUCCESS;
    }

    // 2006.09.18
    static public bool IsViewMode(IDriverAPIs api) {
        bool isEditMode = true;
        try {
            // Reads the edit flag as text and parses it as a boolean. A missing key or unparsable
            // text throws and is treated as edit mode, so the method returns false.
            isEditMode = Convert.ToBoolean(api["@bool@editextfile"].ToString());
        } catch {
            isEditMode = true;
        }
        return !isEditMode;
    }

} //DriverProperty

} //namespace
