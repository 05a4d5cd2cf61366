// Stand-in for the HMI editor's base-class library: the services the editor hands to a driver.
// The editor implements this interface; the driver only calls it.
namespace BradeVel.BaseClasses.EditDriver
{
    public interface IDriverAPIs
    {
        /// <summary>The driver's property store; a key never stored reads as null.</summary>
        object this[string key] { get; set; }

        uint StringToDeviceItem(ushort model, string address, ref byte[] item, bool bitDevice);
        uint DeviceItemToString(ushort model, byte[] item, ref string address, bool bitDevice);
        uint GetDefaultAddress(ushort model, byte deviceType, ref byte[] item);
        uint GetDefaultProperty(string key, ref string value);
        uint EnumPropertyCount(string group, ref uint count);
        uint EnumProperty(string group, uint index, ref string entry);
        bool IsSystemDeviceItem(byte[] item);
    }

    /// <summary>What NewGUI returns; the editor moves the page's data through it.</summary>
    public interface IDriverControl
    {
        uint UpdateData(bool bSave);
    }
}
