/*
 * Runs the EDS export dialog as a user would and reads back the file it writes. With exportAll
 * set, the dialog makes connection entries from the [lan],connectionNN slots; without it, the
 * tests set the node's [node],model and [node],inputsize keys instead. Each slot holds ten decimal
 * digits packing, from high byte to low, the config, output and input sizes in words and the
 * connection number. One entry is made per checked connection type, so connection 1 gives
 * Connection1, Connection101 and Connection201 for exclusive owner, input only and listen only,
 * and connections with sizes or numbers out of range are left out.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BradeVel.Drivers.ODVA_TAR;
using Editor;
using Xunit;

namespace ODVA_TAR.Tests
{
    public class ExportEDSFileTests
    {
        static ExportEDSFile Dialog(bool exportAll, out DriverAPIs api)
        {
            Host.NewDriver(out api);
            return new ExportEDSFile(api, exportAll);
        }

        static void Check(ExportEDSFile dialog, bool exclusiveOwner, bool inputOnly, bool listenOnly)
        {
            Host.Get<CheckBox>(dialog, "chExclusiveOwner").Checked = exclusiveOwner;
            Host.Get<CheckBox>(dialog, "chInputOnly").Checked = inputOnly;
            Host.Get<CheckBox>(dialog, "chListenOnly").Checked = listenOnly;
        }

        static string[] Export(ExportEDSFile dialog, string path, out string[] messages)
        {
            // Pressing Export opens a save dialog, which Modal hands back here to get the path;
            // Close then ends the export dialog, and message box texts come back in messages.
            messages = Host.Modal(() => dialog.ShowDialog(), f =>
            {
                if (f == dialog)
                {
                    Host.Press(f, "btExport");
                    Host.Press(f, "btClose");
                }
                else
                    Host.SaveAs(f, path);
            }).ToArray();
            if (!File.Exists(path))
                return null;
            // Code page 932 must carry the Japanese product name through the file; the split
            // leaves an empty element after the final newline, which Reverse, Skip(1), Reverse
            // drops.
            using (StreamReader reader = new StreamReader(path, Encoding.GetEncoding(932), false))
                return reader.ReadToEnd().Split(new[] { Environment.NewLine }, StringSplitOptions.None).Reverse().Skip(1).Reverse().ToArray();
        }

        static string TempFile()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eds");
        }

        [Fact]
        public void Export_WritesTheSectionsAndAnEntryPerConnectionAndType_InCodePage932()
        {
            DriverAPIs api;
            ExportEDSFile dialog = Dialog(true, out api);
            api["[lan],connection01"] = "0084546561"; // config 5, output 10, input 20 words, connection 1
            Check(dialog, true, true, false);
            Host.Get<TextBox>(dialog, "tbProductName").Text = "表示器";
            string path = TempFile();
            string[] messages;

            string[] lines = Export(dialog, path, out messages);
            File.Delete(path);

            Assert.Equal(new[] { "EDS File created successfully." }, messages);
            Assert.Equal("$ Pro-EX Generated Electronic Data Sheet", lines[0]);
            Assert.Contains("\tProdName = \"表示器\";", lines);
            int manager = Array.IndexOf(lines, "[Connection Manager]");
            Assert.True(Array.IndexOf(lines, "[Params]") < Array.IndexOf(lines, "[Assembly]") && Array.IndexOf(lines, "[Assembly]") < manager);
            // After the section header come four lines, then two eleven-line entries, one per
            // checked type: 4 + 22.
            Assert.Equal(manager + 4 + 22, lines.Length);
            // The sizes 20, 40 and 10 are bytes, twice the output, input and config word counts
            // 10, 20 and 5. The path is CIP logical segments: 20 04 for class 4, 24 C9 for
            // instance 201, then connection points 2C 65 (101) and 2C 01 (1).
            Assert.Equal(new[] {
                "\tConnection1 =", "\t\t0x04010002,", "\t\t0x44640405,", "\t\tParam400,20,Assem4,", "\t\tParam400,40,Assem3,",
                "\t\t,,", "\t\t10,,", "\t\t\"Connection No.1 - exclusive owner\",", "\t\t\"\",", "\t\t\"20 04 24 C9 2C 65 2C 01\";", "" },
                lines.Skip(manager + 4).Take(11));
            Assert.Equal("\tConnection101 =", lines[manager + 15]);
            // The input-only entry's path differs in its first connection point, C6 (198) instead
            // of 65.
            Assert.Equal("\t\t\"20 04 24 C9 2C C6 2C 01\";", lines[manager + 24]);
        }

        [Fact]
        public void Export_WarnsWhenNoConnectionIsValid_OrTheFileCannotBeWritten()
        {
            DriverAPIs api;
            ExportEDSFile dialog = Dialog(true, out api);
            string[] messages;

            Assert.Null(Export(dialog, TempFile(), out messages));
            Assert.Equal(new[] { "EDS File not created. No valid connections were found." }, messages);

            // Connection 1 with all sizes zero is valid, so this run gets as far as writing and
            // fails on the missing directory.
            api["[lan],connection01"] = "0000000001";
            Assert.Null(Export(dialog, "/nonexistent/dir/file.eds", out messages));
            Assert.Equal(new[] { "EDS File not created. Error during writing of file." }, messages);
        }

        [Fact]
        public void NoCheckedType_DisablesExport_AndGivesNoLines()
        {
            DriverAPIs api;
            ExportEDSFile dialog = Dialog(true, out api);
            api["[lan],connection01"] = "0000000001";
            int count;

            // With no type checked the button is disabled and nothing is counted; listen only
            // alone enables it.
            Check(dialog, false, false, false);
            Assert.False(Host.Get<Button>(dialog, "btExport").Enabled);
            Assert.Empty(Host.ConnectionInfo(dialog, out count));
            Assert.Equal(0, count);

            Check(dialog, false, false, true);
            Assert.True(Host.Get<Button>(dialog, "btExport").Enabled);
            Assert.Equal("\tConnection201 =", Host.ConnectionInfo(dialog, out count)[0]);
        }

        [Fact]
        public void Paths_UseTheTwoByteFormFromInstance256()
        {
            DriverAPIs api;
            ExportEDSFile dialog = Dialog(true, out api);
            api["[lan],connection01"] = "0000000055";
            api["[lan],connection02"] = "0000000060";
            Check(dialog, true, false, false);
            int count;

            string[] lines = Host.ConnectionInfo(dialog, out count);

            Assert.Equal(2, count);
            // Connection 55 gets instance 255, which still fits the one-byte 24 segment, and
            // connection points 155 and 55.
            Assert.Equal("\t\t\"20 04 24 FF 2C 9B 2C 37\";", lines[9]);
            // Connection 60 gets instance 260, past one byte, so the path uses 25 00 and the
            // little-endian pair 04 01, then connection points 160 and 60.
            Assert.Equal("\t\t\"20 04 25 00 04 01 2C A0 2C 3C\";", lines[20]);
        }

        [Fact]
        public void OversizeAndOutOfRangeConnections_AreSkipped()
        {
            DriverAPIs api;
            ExportEDSFile dialog = Dialog(true, out api);
            api["[lan],connection01"] = ((ulong)251 << 8 | 1).ToString("D10");
            api["[lan],connection02"] = ((ulong)201 << 24 | 2).ToString("D10");
            api["[lan],connection03"] = "0000000065";
            api["[lan],connection04"] = ((ulong)250 << 16 | 250 << 8 | 4).ToString("D10");
            int count;

            string[] lines = Host.ConnectionInfo(dialog, out count);

            // Slot 1 with input 251, slot 2 with config 201 and connection 65 are skipped; slot 4,
            // with input and output both 250, is kept.
            Assert.Equal(1, count);
            Assert.Equal("\tConnection4 =", lines[0]);

            ExportEDSFile node = Dialog(false, out api);
            api["[node],model"] = "3";
            api["[node],inputsize"] = "251";
            // The node path skips the same way: input 251 with model 3, then model 65 with input
            // 250.
            Host.ConnectionInfo(node, out count);
            Assert.Equal(0, count);
            api["[node],inputsize"] = "250";
            api["[node],model"] = "65";
            Host.ConnectionInfo(node, out count);
            Assert.Equal(0, count);
        }
    }
}
