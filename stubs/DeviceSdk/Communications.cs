// Stand-in for the device SDK's report connections, written from the calls in src/: a connection
// gets one report for each inspection of the device that it is connected to.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Visionscape.Devices;

namespace Visionscape.Communications
{
    public class ReportConnection
    {
        [Flags]
        public enum ConnectOptions
        {
            Done = 1,
            DontBlockInDoneStep = 2
        }

        VsDevice m_Device;
        string m_SnapFolder;

        public event EventHandler<ReportConnectionEventArgs> NewReport;

        public void Connect(string deviceName, int inspection, ConnectOptions options)
        {
            Disconnect();
            m_Device = VsCoordinatorClass.s_Devices.First(d => d.Name == deviceName);
            m_Device.m_Connections.Add(this);
        }

        /// <summary>
        /// From now on the reports carry the inspection's image, read from the namespace's folder.
        /// </summary>
        public void AddSnapBuffers(string ns)
        {
            m_SnapFolder = ns;
        }

        public void Disconnect()
        {
            if (m_Device != null)
            {
                m_Device.m_Connections.Remove(this);
            }
            m_Device = null;
            m_SnapFolder = null;
        }

        internal void Deliver(bool passed, string image)
        {
            Report report = new Report(passed);
            if (image != null && m_SnapFolder != null)
            {
                report.Images.Add(new ImageBuffer(new Bitmap(Path.Combine(m_SnapFolder, image))));
            }
            if (NewReport != null)
            {
                NewReport(this, new ReportConnectionEventArgs(report));
            }
        }
    }

    public class ReportConnectionEventArgs : EventArgs
    {
        internal ReportConnectionEventArgs(Report report)
        {
            Report = report;
        }

        public Report Report { get; private set; }
    }

    public class Report
    {
        internal Report(bool passed)
        {
            InspectionStats = new InspectionStats(passed);
            Images = new List<ImageBuffer>();
        }

        public InspectionStats InspectionStats { get; private set; }

        public List<ImageBuffer> Images { get; private set; }
    }

    public class InspectionStats
    {
        internal InspectionStats(bool passed)
        {
            Passed = passed;
        }

        public bool Passed { get; private set; }
    }

    /// <summary>
    /// One image of a report, as a BufferView shows it.
    /// </summary>
    public class ImageBuffer
    {
        internal ImageBuffer(Bitmap bitmap)
        {
            Bitmap = bitmap;
        }

        public Bitmap Bitmap { get; private set; }
    }
}
