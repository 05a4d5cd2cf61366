/*
 * Drives the driver's device address page through the group names the editor uses, checking how a
 * stored address loads into the type combo and the address box and how it is validated and saved.
 * Every test but the last calls ControlInitialize before UpdateData, as the editor does; the last
 * shows that without that call both directions fail with 0xffffffff.
 */
using System.Linq;
using System.Windows.Forms;
using BradeVel.Drivers.ODVA_TAR;
using Editor;
using Xunit;

namespace ODVA_TAR.Tests
{
    public class DeviceControlTests
    {
        /// <summary>
        /// The address goes both into the store under dev,address and into ControlInitialize, so
        /// the page sees it as the editor would give it.
        /// </summary>
        static DeviceControl Open(string group, string address, out DriverAPIs api)
        {
            DeviceControl page = Host.Page<DeviceControl>(group, out api);
            api["dev,address"] = address;
            page.ControlInitialize(group, 0, address);
            return page;
        }

        static string[] Offered(DeviceControl page)
        {
            // ComboDeviceType is read as a field of the page by reflection, so it must be declared
            // as a field there.
            return Host.Get<ComboBox>(page, "ComboDeviceType").Items.Cast<string>().ToArray();
        }

        [Fact]
        public void WordPage_ShowsTheStoredAddress_AndSavesItNormalised()
        {
            DriverAPIs api;
            DeviceControl page = Open("guiworddevice", "O7", out api);
            ComboBox type = Host.Get<ComboBox>(page, "ComboDeviceType");
            TextBox address = Host.Get<TextBox>(page, "EditAddress");

            Assert.Equal(0u, page.UpdateData(false));
            Assert.Equal(new[] { "I", "O", "C" }, Offered(page));
            Assert.Equal("O", type.Text);
            // The letter goes to the combo and the word alone to the box, padded to three digits:
            // O7 loads as O and 007.
            Assert.Equal("007", address.Text);
            Assert.True(page.Controls.Find("Btn9", true)[0].Enabled);
            // Only decimal keys stay enabled on this page: 9 is on, the hex key A is off.
            Assert.False(page.Controls.Find("BtnA", true)[0].Enabled);

            type.Text = "C";
            address.Text = "12";
            Assert.Equal(0u, page.UpdateData(true));
            Assert.Equal("C012", api["dev,address"]);
        }

        [Fact]
        public void Save_RefusesABadOrEmptyAddress_AndSelectsIt()
        {
            DriverAPIs api;
            DeviceControl page = Open("guiworddevice", "I001", out api);
            page.UpdateData(false);
            TextBox address = Host.Get<TextBox>(page, "EditAddress");
            address.Text = "250";

            Assert.Equal(0xffffffffu, page.UpdateData(true));
            Assert.Equal(3, address.SelectionLength);

            address.Text = "";
            Assert.Equal(0xffffffffu, page.UpdateData(true));
        }

        [Fact]
        public void SystemPage_OffersOnlyI_AndReplacesANonSystemAddressByTheDefault()
        {
            DriverAPIs api;
            DeviceControl page = Open("guidsystemdevice", "O005", out api);

            Assert.Equal(0u, page.UpdateData(false));
            Assert.Equal(new[] { "I" }, Offered(page));
            // O005 is not a system item, so loading replaces it with the system default I000 and
            // writes that back.
            Assert.Equal("I000", api["dev,address"]);
        }

        [Fact]
        public void MissingAddress_StoresTheGroupsDefault()
        {
            DriverAPIs api;
            DeviceControl page = Open("guibitdevice", null, out api);

            Assert.Equal(0u, page.UpdateData(false));
            Assert.Equal("I000.00", api["dev,address"]);
            // With no stored address the bit page stores I000.00 and shows it without the device
            // letter.
            Assert.Equal("000.00", Host.Get<TextBox>(page, "EditAddress").Text);
        }

        [Fact]
        public void UninitialisedPage_Fails()
        {
            DriverAPIs api;
            DeviceControl page = Host.Page<DeviceControl>("guiworddevice", out api);

            Assert.Equal(0xffffffffu, page.UpdateData(false));
            Assert.Equal(0xffffffffu, page.UpdateData(true));
        }
    }
}
