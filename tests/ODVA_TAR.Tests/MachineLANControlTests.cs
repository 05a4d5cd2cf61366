/*
 * Drives the machine LAN page through a test host backed by a key-value store. Each test opens the
 * page on a node model, seeds connection slots, loads with UpdateData(false), edits the numeric
 * controls, and then saves with UpdateData(true) or clicks a button. It then checks the store and
 * the labels. Slot entries are ten-digit packed strings, so the tests build expected values with
 * the same packing.
 */
using System;
using System.Windows.Forms;
using BradeVel.Drivers.ODVA_TAR;
using Editor;
using Xunit;

namespace ODVA_TAR.Tests
{
    public class MachineLANControlTests
    {
        /// <summary>
        /// Config goes in bits 24 and up, output in 16-23, input in 8-15 and the number in 0-7.
        /// Packed(2, 30, 20, 10) is 167772160 + 1310720 + 7680 + 2 = 169090562, written
        /// "0169090562".
        /// </summary>
        static string Packed(int number, int input, int output, int config)
        {
            return (((long)config << 24) + (output << 16) + (input << 8) + number).ToString("D10");
        }

        /// <summary>
        /// Model "0" is a node with no slot yet. Any other model is appended to the key as is, so
        /// it must be two digits, and its own slot is seeded with 250 input, 250 output and no
        /// config.
        /// </summary>
        static MachineLANControl Open(string model, out DriverAPIs api)
        {
            MachineLANControl page = Host.Page<MachineLANControl>("guimachinelan", out api);
            api["[node],model"] = model;
            if (model != "0")
                api["[lan],connection" + model] = Packed(int.Parse(model), 250, 250, 0);
            return page;
        }

        static string Text(MachineLANControl page, string label)
        {
            return Host.Get<Label>(page, label).Text;
        }

        [Fact]
        public void FreshNode_TakesTheFirstFreeSlot_AndSavesThePackedEntry()
        {
            DriverAPIs api;
            MachineLANControl page = Open("0", out api);
            api["[lan],connection01"] = Packed(1, 1, 1, 1);

            // Slot 01 is taken, so loading picks 2, the first free number. The instance IDs are
            // the number, the number plus 100 and the number plus 200, and a zero config size
            // leaves the config range blank.
            Assert.Equal(0u, page.UpdateData(false));
            Assert.Equal(2m, page.udConnectionNo.Value);
            Assert.Equal(250m, page.udInputSize.Value);
            Assert.Equal("I000.00 - I249.15", Text(page, "lbInputRange"));
            Assert.Equal("", Text(page, "lbConfigRange"));
            Assert.Equal(new[] { 2m, 102m, 202m }, new[] { page.udInput.Value, page.udOutput.Value, page.udConfig.Value });
            Assert.False(Host.Get<Label>(page, "lbConnectionWarning").Visible);

            page.udInputSize.Value = 30;
            page.udOutputSize.Value = 20;
            page.udConfigSize.Value = 10;
            // Saving writes the slot back as the model and packs the sizes into connection02, as
            // traced at Packed.
            Assert.Equal(0u, page.UpdateData(true));
            Assert.Equal("02", api["[node],model"]);
            Assert.Equal("30", api["[node],inputsize"]);
            Assert.Equal("102", api["[node],outputassembly"]);
            Assert.Equal("0169090562", api["[lan],connection02"]);
            Assert.Equal(Packed(1, 1, 1, 1), api["[lan],connection01"]);
        }

        [Fact]
        public void SizeAndNumberChanges_UpdateRangesAndInstanceIDs()
        {
            DriverAPIs api;
            MachineLANControl page = Open("01", out api);
            page.UpdateData(false);

            // Each control change refreshes labels and IDs without a save: size 10 ends at word 9,
            // bit 15, and size zero blanks the label.
            page.udOutputSize.Value = 10;
            page.udInputSize.Value = 0;
            page.udConfigSize.Value = 200;
            page.udConnectionNo.Value = 64;

            Assert.Equal("O000.00 - O009.15", Text(page, "lbOutputRange"));
            Assert.Equal("", Text(page, "lbInputRange"));
            Assert.Equal("C000.00 - C199.15", Text(page, "lbConfigRange"));
            Assert.Equal(new[] { 64m, 164m, 264m }, new[] { page.udInput.Value, page.udOutput.Value, page.udConfig.Value });
        }

        [Fact]
        public void TakenSlotOrNoFreeSlot_ShowsTheWarningAndFails()
        {
            DriverAPIs api;
            MachineLANControl page = Open("01", out api);
            api["[lan],connection03"] = Packed(3, 1, 1, 0);
            page.UpdateData(false);
            // Slot 3 belongs to another entry, so the save returns UInt32.MaxValue, shows the
            // warning and leaves slot 01 unchanged.
            page.udConnectionNo.Value = 3;

            Assert.Equal(UInt32.MaxValue, page.UpdateData(true));
            Assert.True(Host.Get<Label>(page, "lbConnectionWarning").Visible);
            Assert.Equal(Packed(1, 250, 250, 0), api["[lan],connection01"]);

            // With all 64 slots taken, a fresh node gets number 0 and cannot be saved.
            page = Open("0", out api);
            for (int n = 1; n <= 64; n++)
                api[String.Format("[lan],connection{0:D2}", n)] = Packed(n, 1, 1, 0);
            page.UpdateData(false);

            Assert.Equal(0m, page.udConnectionNo.Value);
            Assert.Equal(UInt32.MaxValue, page.UpdateData(true));
            Assert.True(Host.Get<Label>(page, "lbConnectionWarning").Visible);
        }

        [Fact]
        public void Moving_FreesTheOldSlot()
        {
            DriverAPIs api;
            MachineLANControl page = Open("01", out api);
            page.UpdateData(false);
            // A move writes ten zeros into the old slot and writes the entry and model under the
            // new number.
            page.udConnectionNo.Value = 4;

            Assert.Equal(0u, page.UpdateData(true));
            Assert.Equal("0000000000", api["[lan],connection01"]);
            Assert.Equal(Packed(4, 250, 250, 0), api["[lan],connection04"]);
            Assert.Equal("04", api["[node],model"]);

            // Saved again without a reload, the page holds slot 4 and moves from it.
            Assert.Equal(0u, page.UpdateData(true));
            page.udConnectionNo.Value = 6;
            Assert.Equal(0u, page.UpdateData(true));
            Assert.Equal("0000000000", api["[lan],connection04"]);
            Assert.Equal(Packed(6, 250, 250, 0), api["[lan],connection06"]);
        }

        [Fact]
        public void Default_ResetsAllButLanTypeAndModel()
        {
            DriverAPIs api;
            MachineLANControl page = Open("05", out api);
            api["[lan],lantype"] = "1";
            api["[node],inputsize"] = "10";
            api["[node],inputassembly"] = "5";
            page.UpdateData(false);
            Assert.Equal(10m, page.udInputSize.Value);

            // Default rewrites the store and reloads the controls, but lantype and model keep
            // their earlier values.
            Host.Click(page, "bnDefault_Click");

            Assert.Equal("250", api["[node],inputsize"]);
            Assert.Equal("1", api["[node],inputassembly"]);
            Assert.Equal("1", api["[lan],lantype"]);
            Assert.Equal("05", api["[node],model"]);
            Assert.Equal(250m, page.udInputSize.Value);
        }

        [Fact]
        public void MakeEDS_ExportsTheUnsavedValues_AndRestoresTheStore()
        {
            DriverAPIs api;
            MachineLANControl page = Open("01", out api);
            page.UpdateData(false);
            page.udConnectionNo.Value = 7;
            page.udInputSize.Value = 10;
            string[] lines = null;
            int count = 0;

            // Host.Modal runs the click and hands the opened dialog to the callback, which closes
            // it. The export uses only this node's unsaved number 7 and input size 10, while the
            // store keeps model 01 and size 250.
            Host.Modal(() => Host.Click(page, "btMakeEDS_Click"), f =>
            {
                Assert.False(Host.Get<bool>(f, "m_bExportAll"));
                lines = Host.ConnectionInfo(f, out count);
                Host.Press(f, "btClose");
            });

            Assert.Equal(1, count);
            Assert.Equal(33, lines.Length);
            Assert.Equal("\tConnection7 =", lines[0]);
            Assert.Equal("\t\tParam400,20,Assem3,", lines[4]);
            Assert.Equal("01", api["[node],model"]);
            Assert.Equal("250", api["[node],inputsize"]);
        }
    }
}
