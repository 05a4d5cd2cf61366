// Stand-in for the HMI editor's base-class library: the device address page with its device type
// combo, address box and keypad.
namespace BradeVel.BaseClasses.EditDriver
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public class DeviceControl : DriverControl
    {
        /// <summary>Device type code to the prefix offered in ComboDeviceType.</summary>
        protected Hashtable m_Tbl;
        private string m_strSeparator = "";
        private TextBox m_EditAddress;

        public DeviceControl()
        {
            ComboBox combo = new ComboBox();
            combo.Name = "ComboDeviceType";
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.SetBounds(8, 8, 48, 21);
            Controls.Add(combo);

            m_EditAddress = new TextBox();
            m_EditAddress.Name = "EditAddress";
            m_EditAddress.SetBounds(64, 8, 120, 21);
            Controls.Add(m_EditAddress);

            string[] keys = { "7", "8", "9", "A", "B", "C", "4", "5", "6", "D", "E", "F",
                              "1", "2", "3", "0", "Sep", "Back", "Clr" };
            for (int i = 0; i < keys.Length; i++)
            {
                Button key = new Button();
                key.Name = "Btn" + keys[i];
                key.Text = keys[i] == "Sep" ? "." : keys[i] == "Back" ? "BS" : keys[i];
                key.SetBounds(8 + (i % 6) * 30, 36 + (i / 6) * 28, 28, 26);
                key.Click += new EventHandler(Key_Click);
                Controls.Add(key);
            }
        }

        public virtual void ControlInitialize(string group, ushort model, string address)
        {
        }

        /// <summary>The text that the separator key types.</summary>
        protected void SetSeparator(string separator)
        {
            m_strSeparator = separator;
        }

        private void Key_Click(object sender, EventArgs e)
        {
            string key = ((Control)sender).Name.Substring(3);
            string text = m_EditAddress.Text;
            if (key == "Back")
                m_EditAddress.Text = text.Length > 0 ? text.Substring(0, text.Length - 1) : text;
            else if (key == "Clr")
                m_EditAddress.Text = "";
            else
                m_EditAddress.Text = text + (key == "Sep" ? m_strSeparator : key);
        }
    }
}
