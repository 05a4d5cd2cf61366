/*
 * Checks the port LAN page. Loading fills a missing implicit port with 2222 and saving writes the
 * edited value. Make EDS opens an ExportEDSFile set to export all connections, and the button is
 * disabled when editextfile is "False".
 */
using System.Windows.Forms;
using BradeVel.Drivers.ODVA_TAR;
using Editor;
using Xunit;

namespace ODVA_TAR.Tests
{
    public class PortLANControlTests
    {
        [Fact]
        public void ImplicitPort_LoadsAndSaves_AndMakeEDSOpensTheDialogForAllConnections()
        {
            DriverAPIs api;
            PortLANControl page = Host.Page<PortLANControl>("guiportlan", out api);
            api["[lan],implicitport"] = null;
            NumericUpDown port = Host.Get<NumericUpDown>(page, "udImplicitPort");

            // A null port is replaced by 2222 in both the store and the control on load.
            Assert.Equal(0u, page.UpdateData(false));
            Assert.Equal("2222", api["[lan],implicitport"]);
            Assert.Equal(2222m, port.Value);
            Assert.True(Host.Get<Button>(page, "btMakeEDS").Enabled);
            port.Value = 44818;
            Assert.Equal(0u, page.UpdateData(true));
            Assert.Equal("44818", api["[lan],implicitport"]);

            ExportEDSFile shown = null;
            // The dialog is closed inside the callback so the click can return.
            Host.Modal(() => Host.Click(page, "btMakeEDS_Click"), f =>
            {
                shown = f as ExportEDSFile;
                Host.Press(f, "btClose");
            });
            Assert.NotNull(shown);
            Assert.True(Host.Get<bool>(shown, "m_bExportAll"));
        }

        [Fact]
        public void ViewMode_DisablesMakeEDS()
        {
            DriverAPIs api;
            PortLANControl page = Host.Page<PortLANControl>("guiportlan", out api);
            api["@bool@editextfile"] = "False";

            page.UpdateData(false);

            Assert.False(Host.Get<Button>(page, "btMakeEDS").Enabled);
        }
    }
}
