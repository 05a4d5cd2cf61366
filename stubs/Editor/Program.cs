// Stand-in for the HMI editor: loads the driver, hands it its IDriverAPIs and opens its pages.
// Editor.exe PROJECT COMMAND, where COMMAND is a property group (a settings page), "summary" or
// "delete N".
namespace Editor
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using BradeVel.BaseClasses.EditDriver;

    public static class Program
    {
        public const uint DriverID = 1;

        [STAThread]
        public static int Main(string[] args)
        {
            if (args.Length < 2 || (args[1] == "delete" && args.Length < 3))
            {
                Console.Error.WriteLine("usage: Editor PROJECT (GROUP | summary | delete N)");
                return 2;
            }
            string project = args[0];
            DriverAPIs api = new DriverAPIs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ODVA_TAR.ini"));
            if (File.Exists(project))
                api.Load(project);
            DriverProperty driver = new BradeVel.Drivers.ODVA_TAR.DriverProperty();
            driver.RegisterDriverAPIs(DriverID, api);

            if (args[1] == "summary")
            {
                Console.WriteLine(driver.GetPropertySummary(DriverID, "[node,summary]"));
                Console.WriteLine(driver.GetPropertySummary(DriverID, "[lan,summary]"));
                return 0;
            }
            if (args[1] == "delete")
            {
                Console.WriteLine(driver.NodeDeleted(DriverID, ushort.Parse(args[2])));
                api.Save(project);
                return 0;
            }

            DriverControl page = driver.NewGUI(DriverID, args[1]) as DriverControl;
            if (page == null)
            {
                Console.Error.WriteLine("unknown group: " + args[1]);
                return 2;
            }
            DeviceControl device = page as DeviceControl;
            if (device != null)
                device.ControlInitialize(args[1], Convert.ToUInt16(api["dev,model"]), (string)api["dev,address"]);
            return ShowPage(driver, page, () => api.Save(project)) == DialogResult.OK ? 0 : 1;
        }

        /// <summary>The page in a dialog with OK and Cancel; OK saves and closes only when the page accepts.</summary>
        static DialogResult ShowPage(DriverProperty driver, DriverControl page, Action save)
        {
            Form form = new Form();
            form.Text = String.Format("{0} ({1})", driver.GetPropertyName(DriverID), driver.GetPropertyMakerName(DriverID));
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.ClientSize = new Size(page.Width, page.Height + 40);
            form.Controls.Add(page);
            Button ok = new Button();
            ok.Text = "OK";
            ok.SetBounds(page.Width - 168, page.Height + 8, 75, 25);
            ok.Click += delegate
            {
                if (page.UpdateData(true) == 0)
                {
                    save();
                    form.DialogResult = DialogResult.OK;
                }
            };
            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(page.Width - 85, page.Height + 8, 75, 25);
            form.Controls.Add(ok);
            form.Controls.Add(cancel);
            form.CancelButton = cancel;
            page.UpdateData(false);
            return form.ShowDialog();
        }
    }
}
