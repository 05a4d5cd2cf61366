// Stand-in for the HMI editor's base-class library: the driver's entry point, which the editor
// creates and calls.
namespace BradeVel.BaseClasses.EditDriver
{
    using System;
    using System.Collections;

    public class DriverProperty
    {
        private Hashtable m_APIs = new Hashtable();

        /// <summary>The editor registers the api of each driver ID before calling the driver.</summary>
        public void RegisterDriverAPIs(uint DriverID, IDriverAPIs api)
        {
            m_APIs[DriverID] = api;
        }

        /// <summary>The api registered for the ID, or null.</summary>
        public IDriverAPIs DriverAPIs(uint DriverID)
        {
            return (IDriverAPIs)m_APIs[DriverID];
        }

        public virtual IDriverControl NewGUI(uint DriverID, string Group)
        {
            return null;
        }

        public virtual uint InQuiry(uint DriverID, string Key)
        {
            return 0;
        }

        public virtual Object GetPropertySummary(uint DriverID, string strKey)
        {
            return null;
        }

        public virtual Object GetPropertyName(uint DriverID)
        {
            return null;
        }

        public virtual Object GetPropertyMakerName(uint DriverID)
        {
            return null;
        }

        public virtual uint NodeDeleted(uint DriverID, ushort Model)
        {
            return 0;
        }
    }
}
