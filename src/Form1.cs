/*
 * Drives up to four vision devices side by side, with each slot kept in its own numbered set of
 * fields and controls: a dropdown, a report connection, an image view, a status label and a fail
 * counter. Picking a device in a slot's dropdown connects that slot's report connection, adds snap
 * buffers from the device namespace and starts all inspections. Clearing the dropdown stops and
 * disconnects the device. Each incoming report sets the slot's label from pass or fail and shows
 * the report's first image. Form1_Load must run before any dropdown handler, because it creates
 * the report connections those handlers use.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Visionscape.Devices;
using Visionscape.Communications;

namespace MultipleRuntimer
{
    public partial class Form1 : Form
    {
        
        VsCoordinator m_Coord;
        /// <summary>
        /// Each m_DevN holds the device picked in dropdown N, or null when none is held; the clear
        /// branch and FormClosing treat null as nothing to stop or disconnect.
        /// </summary>
        VsDevice m_Dev1 = null;
        VsDevice m_Dev2 = null;
        VsDevice m_Dev3 = null;
        VsDevice m_Dev4 = null;
        /// <summary>
        /// Report connection N raises NewReport into m_RepConN_NewReport, which paints labelN and
        /// bufferViewN.
        /// </summary>
        ReportConnection m_RepCon1;
        ReportConnection m_RepCon2;
        ReportConnection m_RepCon3;
        ReportConnection m_RepCon4;
        /// <summary>
        /// failCountN counts consecutive failed reports for slot N; a passing report or a newly
        /// selected device resets it to zero.
        /// </summary>
        long failCount1;
        long failCount2;
        long failCount3;
        long failCount4;
        public Form1()
        {
            InitializeComponent();
        }
        private void Form1_Load(object sender, EventArgs e)
        {
            failCount1 = 0;
            failCount2 = 0;
            failCount3 = 0;
            failCount4 = 0;
            m_Coord = new VsCoordinatorClass();
            m_RepCon1 = new ReportConnection();
            m_RepCon2 = new ReportConnection();
            m_RepCon3 = new ReportConnection();
            m_RepCon4 = new ReportConnection();
            // Subscribing here, before any Connect call in the dropdown handlers, means reports
            // are handled from the first one after StartAll.
            m_RepCon1.NewReport += new EventHandler<ReportConnectionEventArgs>(m_RepCon1_NewReport);
            m_RepCon2.NewReport += new EventHandler<ReportConnectionEventArgs>(m_RepCon2_NewReport);
            m_RepCon3.NewReport += new EventHandler<ReportConnectionEventArgs>(m_RepCon3_NewReport);
            m_RepCon4.NewReport += new EventHandler<ReportConnectionEventArgs>(m_RepCon4_NewReport);
            // Only dropdowns 1 and 2 are wired in InitializeComponent, so 3 and 4 are wired here,
            // after the report connections their handlers call have been created.
            deviceDropdown3.DeviceSelected += new Visionscape.Display.Devices.DeviceSelectedHandler(deviceDropdown3_DeviceSelected);
            deviceDropdown4.DeviceSelected += new Visionscape.Display.Devices.DeviceSelectedHandler(deviceDropdown4_DeviceSelected);
        }

        private void deviceDropdown1_DeviceSelected(Visionscape.Devices.VsDevice dev)
        {
            // A null device means the selection was cleared; teardown runs only when a device is
            // held and still connected, otherwise m_Dev1 keeps its current value.
            if (dev == null)
            {
                if (m_Dev1 != null && m_Dev1.IsConnected == true)
                {
                    // Inspections are stopped first, then the report stream is dropped, and only
                    // then is the device connection closed.
                    Visionscape.Devices.DeviceHelper.StopAll(m_Dev1);
                    m_RepCon1.Disconnect();
                    m_Dev1.Disconnect();
                    m_Dev1 = null;
                }
            }
            else
            {
                m_Dev1 = dev;
                // The report connection is opened by device name with the Done and
                // DontBlockInDoneStep options; it must be connected before snap buffers are added
                // to it.
                m_RepCon1.Connect(m_Dev1.Name, 1, ReportConnection.ConnectOptions.Done | ReportConnection.ConnectOptions.DontBlockInDoneStep);
                // QueryNamespace runs before Namespace is read, so AddSnapBuffers receives the
                // device's current namespace.
                m_Dev1.QueryNamespace();
                m_RepCon1.AddSnapBuffers(m_Dev1.Namespace);
                // Resetting here stops a fail streak from the previous device counting toward the
                // new device's red threshold.
                failCount1 = 0;
               // Inspections start last, once the report connection and its buffers are in place.
               Visionscape.Devices.DeviceHelper.StartAll(m_Dev1);
            }
        }
        
        /// <summary>
        /// Same connect and teardown sequence as slot 1, applied to slot 2's fields.
        /// </summary>
        private void deviceDropdown2_DeviceSelected(Visionscape.Devices.VsDevice dev)
        {
            if (dev == null)
            {
                if (m_Dev2 != null && m_Dev2.IsConnected == true)
                {
                    Visionscape.Devices.DeviceHelper.StopAll(m_Dev2);
                    m_RepCon2.Disconnect();
                    m_Dev2.Disconnect();
                    m_Dev2 = null;
                }
            }
            else
            {
                m_Dev2 = dev;
                m_RepCon2.Connect(m_Dev2.Name, 1, ReportConnection.ConnectOptions.Done | ReportConnection.ConnectOptions.DontBlockInDoneStep);
                m_Dev2.QueryNamespace();
                m_RepCon2.AddSnapBuffers(m_Dev2.Namespace);
                failCount2 = 0;
                Visionscape.Devices.DeviceHelper.StartAll(m_Dev2);
            }
        }
        /// <summary>
        /// Same sequence as slot 1, for slot 3; this handler is subscribed in Form1_Load.
        /// </summary>
        private void deviceDropdown3_DeviceSelected(Visionscape.Devices.VsDevice dev)
        {
            if (dev == null)
            {
                if (m_Dev3 != null && m_Dev3.IsConnected == true)
                {
                    Visionscape.Devices.DeviceHelper.StopAll(m_Dev3);
                    m_RepCon3.Disconnect();
                    m_Dev3.Disconnect();
                    m_Dev3 = null;
                }
            }
            else
            {
                m_Dev3 = dev;
                m_RepCon3.Connect(m_Dev3.Name, 1, ReportConnection.ConnectOptions.Done | ReportConnection.ConnectOptions.DontBlockInDoneStep);
                m_Dev3.QueryNamespace();
                m_RepCon3.AddSnapBuffers(m_Dev3.Namespace);
                failCount3 = 0;
                
                Visionscape.Devices.DeviceHelper.StartAll(m_Dev3);
            }
        }
        /// <summary>
        /// Same sequence as slot 1, for slot 4; this handler is subscribed in Form1_Load.
        /// </summary>
        private void deviceDropdown4_DeviceSelected(Visionscape.Devices.VsDevice dev)
        {
            if (dev == null)
            {
                if (m_Dev4 != null && m_Dev4.IsConnected == true)
                {
                    Visionscape.Devices.DeviceHelper.StopAll(m_Dev4);
                    m_RepCon4.Disconnect();
                    m_Dev4.Disconnect();
                    m_Dev4 = null;
                }
            }
            else
            {
                m_Dev4 = dev;
                m_RepCon4.Connect(m_Dev4.Name, 1, ReportConnection.ConnectOptions.Done | ReportConnection.ConnectOptions.DontBlockInDoneStep);
                m_Dev4.QueryNamespace();
                m_RepCon4.AddSnapBuffers(m_Dev4.Namespace);
                failCount4 = 0;
                
                Visionscape.Devices.DeviceHelper.StartAll(m_Dev4);
            }
        }

        private void m_RepCon1_NewReport(object sender, ReportConnectionEventArgs e)
        {
            // Example: four failures in a row give counts 1 to 4 and a yellow NG; the fifth gives
            // count 5 and red; further failures stay red; one pass returns the count to 0 and the
            // label to green OK.
            if (e.Report.InspectionStats.Passed)
            {
                failCount1 = 0;
                label1.Text = "OK";
                label1.BackColor = Color.Lime;
            }
            else
            {
                failCount1++;
                label1.Text = "NG";

                if (failCount1 >= 5)
                {
                   
                    label1.BackColor = Color.Red;
                }
                else
                {
                    label1.BackColor = Color.Yellow;
                }
            }

            // Only the first image is shown; a report with no images leaves the previous picture
            // in the view.
            if (e.Report.Images.Count > 0)
            {
                bufferView1.Buffer = e.Report.Images[0];
            }

            // A full garbage collection runs after every report on every slot, so its cost grows
            // with the combined report rate.
            GC.Collect();
        }

        /// <summary>
        /// Slot 2 copy of the report handling, with the same five-failure red threshold.
        /// </summary>
        private void m_RepCon2_NewReport(object sender, ReportConnectionEventArgs e)
        {
            if (e.Report.InspectionStats.Passed)
            {
                failCount2 = 0;
                label2.Text = "OK";
                label2.BackColor = Color.Lime;
            }
            else
            {
                failCount2++;
                label2.Text = "NG";

                if (failCount2 >= 5)
                {
                   
                    label2.BackColor = Color.Red;
                }
                else
                {
                    label2.BackColor = Color.Yellow;
                }
            }

            if (e.Report.Images.Count > 0)
            {
                bufferView2.Buffer = e.Report.Images[0];
            }

            GC.Collect();
        }
        /// <summary>
        /// Slot 3 copy of the report handling, with the same five-failure red threshold.
        /// </summary>
        private void m_RepCon3_NewReport(object sender, ReportConnectionEventArgs e)
        {
            if (e.Report.InspectionStats.Passed)
            {
                failCount3 = 0;
                label3.Text = "OK";
                label3.BackColor = Color.Lime;
            }
            else
            {
                failCount3++;
                label3.Text = "NG";

                if (failCount3 >= 5)
                {
                   
                    label3.BackColor = Color.Red;
                }
                else
                {
                    label3.BackColor = Color.Yellow;
                }
            }

            if (e.Report.Images.Count > 0)
            {
                bufferView3.Buffer = e.Report.Images[0];
            }

            GC.Collect();
        }
        /// <summary>
        /// Slot 4 copy of the report handling, with the same five-failure red threshold.
        /// </summary>
        private void m_RepCon4_NewReport(object sender, ReportConnectionEventArgs e)
        {
            if (e.Report.InspectionStats.Passed)
            {
                failCount4 = 0;
                label4.Text = "OK";
                label4.BackColor = Color.Lime;
            }
            else
            {
                failCount4++;
                label4.Text = "NG";

                if (failCount4 >= 5)
                {

                    label4.BackColor = Color.Red;
                }
                else
                {
                    label4.BackColor = Color.Yellow;
                }
            }

            if (e.Report.Images.Count > 0)
            {
                bufferView4.Buffer = e.Report.Images[0];
            }

            GC.Collect();
        }
        /// <summary>
        /// Shutdown runs in three passes over all slots: stop inspections, then disconnect report
        /// connections, then disconnect devices, so no device is disconnected while its report
        /// stream is still open.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_Dev1 != null)
              Visionscape.Devices.DeviceHelper.StopAll(m_Dev1);
            if (m_Dev2 != null)
              Visionscape.Devices.DeviceHelper.StopAll(m_Dev2);
            if (m_Dev3 != null)
                Visionscape.Devices.DeviceHelper.StopAll(m_Dev3);
            if (m_Dev4 != null)
                Visionscape.Devices.DeviceHelper.StopAll(m_Dev4);
            // The report connections are non-null once Form1_Load has run, so they are
            // disconnected even for slots where no device was chosen.
            if (m_RepCon1 != null)
              m_RepCon1.Disconnect();
            m_RepCon1 = null;
            if (m_RepCon2 != null)
              m_RepCon2.Disconnect();
            m_RepCon2 = null;
            if (m_RepCon3 != null)
                m_RepCon3.Disconnect();
            m_RepCon3 = null;
            if (m_RepCon4 != null)
                m_RepCon4.Disconnect();
            m_RepCon4 = null;
            // Devices are disconnected without the IsConnected check used in the dropdown
            // handlers; every field ends as null.
            if (m_Dev1 != null)
                m_Dev1.Disconnect();
            m_Dev1 = null;
            if (m_Dev2 != null)
                m_Dev2.Disconnect();
            m_Dev2 = null;
            if (m_Dev3 != null)
                m_Dev3.Disconnect();
            m_Dev3 = null;
            if (m_Dev4 != null)
                m_Dev4.Disconnect();
            m_Dev4 = null;
            
        }
        

    }
}
