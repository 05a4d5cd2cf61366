// Stand-in for the HMI editor's base-class library: the base of every driver settings page.
namespace BradeVel.BaseClasses.EditDriver
{
    using System;
    using System.Collections;
    using System.Windows.Forms;

    public class DriverControl : UserControl, IDriverControl
    {
        protected IDriverAPIs m_api;
        protected string m_strGroup;
        /// <summary>Summary titles by property key.</summary>
        protected Hashtable m_TitleTbl = new Hashtable();
        /// <summary>True while GetSummary runs the load.</summary>
        protected bool m_IsSummary;
        private ArrayList m_SummaryLines = new ArrayList();

        public IDriverAPIs DriverAPIs
        {
            get { return m_api; }
            set { m_api = value; }
        }

        public string Group
        {
            get { return m_strGroup; }
            set { m_strGroup = value; }
        }

        /// <summary>Moves data between the page and the store; 0 on success.</summary>
        public virtual uint DoDataExchange(bool bSave)
        {
            return 0;
        }

        public uint UpdateData(bool bSave)
        {
            return DoDataExchange(bSave);
        }

        public virtual uint SetDefaultValue()
        {
            return 0;
        }

        public uint SetDefaultValue(bool bUpdate)
        {
            return SetDefaultValue();
        }

        /// <summary>
        /// Save stores the control's text under the key. Load shows the stored value, storing the
        /// default first when the key is missing; a key with no default leaves the control as it is.
        /// </summary>
        protected void DDX_Text(bool bSave, Control ctl, string key)
        {
            if (bSave)
            {
                m_api[key] = ctl.Text;
                return;
            }
            if (m_api[key] == null)
            {
                string strDefault = "";
                m_api.GetDefaultProperty(key, ref strDefault);
                m_api[key] = strDefault;
            }
            if (m_api[key] == null)
                return;

            string strValue = m_api[key].ToString();
            ctl.Text = strValue;
            // Mono's NumericUpDown does not always take a new Text into its Value.
            NumericUpDown num = ctl as NumericUpDown;
            decimal value;
            if (num != null && decimal.TryParse(strValue, out value))
                num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, value));
            if (m_IsSummary && ctl.Visible)
                AddSummary(key, ctl.Text);
        }

        protected void AddSummary(string key, string text)
        {
            object title = m_TitleTbl[key];
            m_SummaryLines.Add(String.Format("{0}: {1}", title != null ? title : key, text));
        }

        /// <summary>The page's loaded values, one "title: value" line each.</summary>
        public object GetSummary()
        {
            m_SummaryLines.Clear();
            m_IsSummary = true;
            try
            {
                DoDataExchange(false);
            }
            finally
            {
                m_IsSummary = false;
            }
            return String.Join(Environment.NewLine, (string[])m_SummaryLines.ToArray(typeof(string)));
        }

        /// <summary>The child control of that name at any depth, or null.</summary>
        protected Control ControlGet(string name)
        {
            Control[] found = Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        protected void ControlShow(string name, bool show)
        {
            Control ctl = ControlGet(name);
            if (ctl != null)
                ctl.Visible = show;
        }

        protected void ControlEnable(string name, bool enable)
        {
            Control ctl = ControlGet(name);
            if (ctl != null)
                ctl.Enabled = enable;
        }
    }
}
