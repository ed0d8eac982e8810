// Stand-in for the device SDK's devices, written from the calls in src/. A device is a text file in
// the folder that VS_DEVICES names: each line is one inspection, "pass" or "fail", then optionally a
// space and an image file relative to that folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Visionscape.Communications;

namespace Visionscape.Devices
{
    public interface VsCoordinator
    {
    }

    public class VsCoordinatorClass : VsCoordinator
    {
        /// <summary>
        /// The devices that the last coordinator found. The dropdowns list them and the report
        /// connections look them up by name.
        /// </summary>
        internal static List<VsDevice> s_Devices = new List<VsDevice>();

        public VsCoordinatorClass()
        {
            List<VsDevice> devices = new List<VsDevice>();
            string folder = Environment.GetEnvironmentVariable("VS_DEVICES");
            if (!string.IsNullOrEmpty(folder))
            {
                string[] files = Directory.GetFiles(folder, "*.txt");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string file in files)
                {
                    devices.Add(new VsDevice(file));
                }
            }
            s_Devices = devices;
        }
    }

    public class VsDevice
    {
        string m_File;
        Timer m_Timer;
        internal List<ReportConnection> m_Connections = new List<ReportConnection>();

        internal VsDevice(string file)
        {
            m_File = file;
            Name = Path.GetFileNameWithoutExtension(file);
        }

        public string Name { get; private set; }

        public bool IsConnected { get; private set; }

        /// <summary>
        /// The folder that the device's snap buffers are read from; null until QueryNamespace.
        /// </summary>
        public string Namespace { get; private set; }

        public void QueryNamespace()
        {
            IsConnected = true;
            Namespace = Path.GetDirectoryName(m_File);
        }

        public void Disconnect()
        {
            Stop();
            IsConnected = false;
        }

        /// <summary>
        /// Plays the file once, one inspection about every 200 ms, on the UI thread. A started
        /// device stays started until it is stopped.
        /// </summary>
        internal void Start()
        {
            if (m_Timer != null)
            {
                return;
            }
            Queue<string> lines = new Queue<string>(File.ReadAllLines(m_File));
            m_Timer = new Timer();
            m_Timer.Interval = 200;
            m_Timer.Tick += delegate
            {
                if (lines.Count == 0)
                {
                    m_Timer.Stop();
                    return;
                }
                string[] words = lines.Dequeue().Trim().Split(new char[] { ' ' }, 2);
                foreach (ReportConnection connection in m_Connections.ToArray())
                {
                    connection.Deliver(words[0] == "pass", words.Length > 1 ? words[1] : null);
                }
            };
            m_Timer.Start();
        }

        internal void Stop()
        {
            if (m_Timer != null)
            {
                m_Timer.Dispose();
                m_Timer = null;
            }
        }
    }

    public static class DeviceHelper
    {
        public static void StartAll(VsDevice dev)
        {
            dev.Start();
        }

        public static void StopAll(VsDevice dev)
        {
            dev.Stop();
        }
    }
}
