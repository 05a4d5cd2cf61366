// Stand-in for the HMI editor's base-class library: the LAN port page. The driver adds its own
// controls and hides the editor's by name.
namespace BradeVel.BaseClasses.EditDriver
{
    public class PortLANControl : DriverControl
    {
    }
}
