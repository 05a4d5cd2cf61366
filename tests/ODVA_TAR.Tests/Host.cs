/*
 * Reflection reaches fields and methods of the driver's classes whatever their access, and Modal
 * drives modal windows: a Windows Forms timer polls the open forms while the dialog's own message
 * loop runs, handing each new form to a callback that uses SaveAs or Press. Tests must not run in
 * parallel, since Application.OpenForms is shared by the whole process and one test's poll would
 * answer another test's windows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BradeVel.BaseClasses.EditDriver;
using Editor;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ODVA_TAR.Tests
{
    /// <summary>
    /// Joins the driver to the editor stand-in's store as the editor does, and answers the windows
    /// that the driver opens as a user would.
    /// </summary>
    static class Host
    {
        public const uint DriverID = 1;
        /// <summary>
        /// Instance members of any access; a private field declared in a base class is not found
        /// this way, and Get then throws.
        /// </summary>
        const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        public static DriverProperty NewDriver(out DriverAPIs api)
        {
            api = new DriverAPIs(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ODVA_TAR.ini"));
            DriverProperty driver = new BradeVel.Drivers.ODVA_TAR.DriverProperty();
            driver.RegisterDriverAPIs(DriverID, api);
            return driver;
        }

        public static T Page<T>(string group, out DriverAPIs api) where T : class
        {
            return NewDriver(out api).NewGUI(DriverID, group) as T;
        }

        public static T Get<T>(object owner, string field)
        {
            // Throws NullReferenceException when the object's class has no field of that name.
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            // GetMethod by name alone throws when the method is overloaded.
            return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
        }

        public static void Click(object owner, string handler)
        {
            // The handler gets a null sender, so it must not rely on it.
            Call(owner, handler, null, EventArgs.Empty);
        }

        /// <summary>The lines GetConnectionInfo makes, and its count.</summary>
        public static string[] ConnectionInfo(object exportDialog, out int count)
        {
            object[] args = new object[1];
            // Invoke writes the out argument back into args, so args[0] holds the lines after the
            // call; null becomes an empty array.
            count = (int)Call(exportDialog, "GetConnectionInfo", args);
            return (string[])args[0] ?? new string[0];
        }

        /// <summary>
        /// Runs open; each window that then appears is handed once to answer, except message boxes,
        /// which are closed and whose texts are returned. A window left open for 10 s is closed.
        /// </summary>
        public static List<string> Modal(Action open, Action<Form> answer)
        {
            List<string> messages = new List<string>();
            HashSet<Form> seen = new HashSet<Form>();
            int ticks = 0;
            using (Timer timer = new Timer())
            {
                timer.Interval = 50;
                timer.Tick += delegate
                {
                    List<Form> shown = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    // 200 ticks of 50 ms make 10 s; from then on every visible form is closed on
                    // each tick.
                    if (++ticks > 200)
                        shown.ForEach(f => f.Close());
                    // seen.Add is true only the first time, so each form is handled once.
                    foreach (Form form in shown.Where(f => seen.Add(f)))
                    {
                        Form f = form;
                        // A form with a msgbox_text field is taken to be a message box: its text
                        // is recorded and it is closed.
                        FieldInfo text = f.GetType().GetField("msgbox_text", Members);
                        if (text != null)
                            messages.Add((string)text.GetValue(f));
                        // BeginInvoke lets this loop over the new forms finish before an answer
                        // that opens and waits on another dialog runs.
                        f.BeginInvoke((Action)(() => { if (text != null) f.Close(); else answer(f); }));
                    }
                };
                timer.Start();
                open();
            }
            return messages;
        }

        /// <summary>Answers the file dialog with a file name.</summary>
        public static void SaveAs(Form fileDialog, string path)
        {
            List<Control> all = Descendants(fileDialog).ToList();
            // The file name box is the first editable combo anywhere in the dialog, which needs a
            // file dialog built as a Form from Windows Forms controls.
            all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            all.OfType<Button>().First(b => b.Text == "Save").PerformClick();
        }

        public static void Press(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }

        static IEnumerable<Control> Descendants(Control parent)
        {
            // Depth first, each control before its children.
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandchild in Descendants(child))
                    yield return grandchild;
            }
        }
    }
}
