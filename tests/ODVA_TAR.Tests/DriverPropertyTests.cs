/*
 * Checks the driver's entry point as the editor calls it: its name and maker, which page class
 * each property group opens, the node and LAN summary texts, freeing a connection slot when a node
 * is deleted, and the InQuiry answer. Each test registers one fresh store under Host.DriverID
 * through Host.NewDriver and reads or writes that store around the call.
 */
using BradeVel.BaseClasses.EditDriver;
using BradeVel.Drivers.ODVA_TAR;
using Editor;
using Xunit;

namespace ODVA_TAR.Tests
{
    public class DriverPropertyTests
    {
        [Fact]
        public void Identity_ComesFromTheStringResource()
        {
            DriverAPIs api;
            BradeVel.BaseClasses.EditDriver.DriverProperty driver = Host.NewDriver(out api);

            Assert.Equal("EtherNet/IP Target", driver.GetPropertyName(Host.DriverID));
            Assert.Equal("ODVA", driver.GetPropertyMakerName(Host.DriverID));
        }

        [Theory]
        [InlineData("guiportlan", typeof(BradeVel.Drivers.ODVA_TAR.PortLANControl))]
        [InlineData("guimachinelan", typeof(MachineLANControl))]
        [InlineData("guibitdevice", typeof(BradeVel.Drivers.ODVA_TAR.DeviceControl))]
        [InlineData("guiworddevice", typeof(BradeVel.Drivers.ODVA_TAR.DeviceControl))]
        [InlineData("guidsystemdevice", typeof(BradeVel.Drivers.ODVA_TAR.DeviceControl))]
        [InlineData("guiunknown", null)]
        public void NewGUI_GivesTheGroupsPageWithApiAndGroup(string group, System.Type page)
        {
            DriverAPIs api;
            DriverControl control = Host.Page<DriverControl>(group, out api);

            if (page == null)
            {
                // An unknown group gives no page; Host.Page would also give null for a page that
                // is not a DriverControl.
                Assert.Null(control);
                return;
            }
            Assert.IsType(page, control);
            // Every page shares the driver's registered store and keeps the group it was opened
            // for.
            Assert.Same(api, control.DriverAPIs);
            Assert.Equal(group, control.Group);
        }

        [Fact]
        public void Summaries_GiveThePagesTitledValues()
        {
            DriverAPIs api;
            BradeVel.BaseClasses.EditDriver.DriverProperty driver = Host.NewDriver(out api);
            api["[node],model"] = "12";
            api["[node],inputsize"] = "12";
            api["[lan],implicitport"] = "2300";

            string node = (string)driver.GetPropertySummary(Host.DriverID, "[node,summary]");
            string lan = (string)driver.GetPropertySummary(Host.DriverID, "[lan,summary]");

            // The model key is shown under the title Connection No.; config size is not set by
            // this test and still appears, as 0.
            Assert.Contains("Connection No.: 12", node);
            Assert.Contains("Input Size: 12", node);
            Assert.Contains("Config Size: 0", node);
            Assert.Contains("2300", lan);
            // A summary key the driver does not know gives null rather than empty text.
            Assert.Null(driver.GetPropertySummary(Host.DriverID, "[x,summary]"));
        }

        [Fact]
        public void NodeDeleted_FreesTheSlot_AndRefusesAnUnknownDriver()
        {
            DriverAPIs api;
            BradeVel.BaseClasses.EditDriver.DriverProperty driver = Host.NewDriver(out api);
            api["[lan],connection05"] = "0000010205";

            Assert.Equal(0u, driver.NodeDeleted(Host.DriverID, 5));
            Assert.Equal("0000000000", api["[lan],connection05"]);
            // Only Host.DriverID is registered, so the next ID is refused with the code 2.
            Assert.Equal(2u, driver.NodeDeleted(Host.DriverID + 1, 5));
        }

        [Fact]
        public void InQuiry_IsAnsweredByTheHost()
        {
            DriverAPIs api;
            Assert.Equal(0u, Host.NewDriver(out api).InQuiry(Host.DriverID, "anything"));
        }
    }
}
