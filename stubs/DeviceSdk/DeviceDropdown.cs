// Stand-in for the device SDK's device dropdown, written from the calls in src/ and the designer: a
// drop-down list of one empty entry and the devices that the coordinator found.
using System;
using System.Windows.Forms;
using Visionscape.Devices;

namespace Visionscape.Display.Devices
{
    public delegate void DeviceSelectedHandler(VsDevice dev);

    public class DeviceDropdown : UserControl
    {
        ComboBox m_List = new ComboBox();
        bool m_Filling;

        /// <summary>
        /// Raised with the picked device, or null for the empty entry.
        /// </summary>
        public event DeviceSelectedHandler DeviceSelected;

        public DeviceDropdown()
        {
            m_List.DropDownStyle = ComboBoxStyle.DropDownList;
            m_List.DisplayMember = "Name";
            m_List.Dock = DockStyle.Fill;
            m_List.Items.Add("");
            m_List.SelectedIndex = 0;
            // The coordinator is made after the dropdowns, so the list is filled when it is used.
            m_List.Enter += delegate { Fill(); };
            m_List.DropDown += delegate { Fill(); };
            m_List.SelectedIndexChanged += delegate
            {
                if (!m_Filling && DeviceSelected != null)
                {
                    DeviceSelected(Device);
                }
            };
            Controls.Add(m_List);
        }

        public bool AutoConnect { get; set; }

        public int GroupId { get; set; }

        public VsDevice Device
        {
            get { return m_List.SelectedItem as VsDevice; }
            set { ListIndex = VsCoordinatorClass.s_Devices.IndexOf(value); }
        }

        /// <summary>
        /// The index into the devices, -1 for none.
        /// </summary>
        public int ListIndex
        {
            get { return m_List.SelectedIndex - 1; }
            set
            {
                Fill();
                m_List.SelectedIndex = value + 1;
            }
        }

        void Fill()
        {
            m_Filling = true;
            object current = m_List.SelectedItem;
            m_List.Items.Clear();
            m_List.Items.Add("");
            m_List.Items.AddRange(VsCoordinatorClass.s_Devices.ToArray());
            m_List.SelectedIndex = Math.Max(0, m_List.Items.IndexOf(current));
            m_Filling = false;
        }
    }
}
