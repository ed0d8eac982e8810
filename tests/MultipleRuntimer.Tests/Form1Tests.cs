/*
 * Runs Form1 against devices described by text files that each test writes into its own temporary
 * folder, then picks devices in the slots' dropdowns as a user would. Windows Forms timers tick
 * only while messages are pumped, so each test calls Pump or Watch to let inspections happen.
 * Watch adds a report connection of the test's own, which reads a slot's label or view right after
 * the form has handled the same report. The constructor sets VS_DEVICES before any form exists,
 * and Dispose closes the form and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Visionscape.Communications;
using Visionscape.Devices;
using Visionscape.Display.Devices;
using Visionscape.Display.Image;
using Xunit;

// Mono's Windows Forms wants one UI thread.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MultipleRuntimer.Tests
{
    /// <summary>
    /// Drives Form1 as Program makes it, with stand-in devices played from files in a temporary
    /// folder that VS_DEVICES names.
    /// </summary>
    public class Form1Tests : IDisposable
    {
        string m_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Form1 m_Form;

        public Form1Tests()
        {
            Directory.CreateDirectory(m_Folder);
            // Set before ShowForm, because a new VsCoordinatorClass reads its devices from the
            // folder this variable names.
            Environment.SetEnvironmentVariable("VS_DEVICES", m_Folder);
        }

        public void Dispose()
        {
            if (m_Form != null && !m_Form.IsDisposed)
            {
                m_Form.Close();
            }
            Directory.Delete(m_Folder, true);
        }

        void WriteDevice(string name, params string[] inspections)
        {
            // Each string becomes one line, so one inspection. The file name, without ".txt", is
            // the device's name, and names sort into the dropdown's entries.
            File.WriteAllLines(Path.Combine(m_Folder, name + ".txt"), inspections);
        }

        void WriteImage(string name, int width)
        {
            // Only the width varies, so tests tell images apart by Bitmap.Width. The height is
            // fixed at 8.
            using (Bitmap image = new Bitmap(width, 8))
            {
                image.Save(Path.Combine(m_Folder, name));
            }
        }

        void ShowForm()
        {
            m_Form = new Form1();
            m_Form.Show();
            Application.DoEvents();
        }

        T Find<T>(string name) where T : Control
        {
            // Single throws if the name matches no control, or more than one, anywhere in the
            // form.
            return (T)m_Form.Controls.Find(name, true).Single();
        }

        /// <summary>
        /// Drops the slot's list down and picks the entry of the device (0 is the empty entry, then
        /// the device files in order of name), as a user does.
        /// </summary>
        DeviceDropdown Pick(int slot, int entry)
        {
            DeviceDropdown dropdown = Find<DeviceDropdown>("deviceDropdown" + slot);
            // The inner ComboBox is the only child a DeviceDropdown adds.
            ComboBox list = (ComboBox)dropdown.Controls[0];
            // Dropping the list down raises DropDown, which refills it from the devices, so entry
            // numbers exist before SelectedIndex is set.
            list.DroppedDown = true;
            list.SelectedIndex = entry;
            list.DroppedDown = false;
            return dropdown;
        }

        static void Pump(Func<bool> done, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            // The loop stops when done() holds or the deadline passes. A timeout doesn't throw;
            // the asserts after it fail instead.
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Reads the slot's state after each report of the device: a connection of the test's own,
        /// made after the form's, gets each report after the form has shown it.
        /// </summary>
        static List<T> Watch<T>(string device, int reports, Func<T> state)
        {
            List<T> seen = new List<T>();
            ReportConnection watcher = new ReportConnection();
            watcher.NewReport += delegate { seen.Add(state()); };
            // Pick does not pump, so no tick runs between the form's connection and this one, and
            // the watcher sees every report from the first.
            watcher.Connect(device, 1, ReportConnection.ConnectOptions.Done);
            // About 200 ms per report plus slack: 11 reports give 6400 ms.
            Pump(() => seen.Count >= reports, 400 * reports + 2000);
            // Disconnected so later reports don't call state() after the test has moved on.
            watcher.Disconnect();
            return seen;
        }

        [Fact]
        public void StartOpensForm1WithItsFourSlots()
        {
            string[] missing = null;
            EventHandler idle = null;
            idle = delegate
            {
                // Removed at once, so the check runs only on the first idle.
                Application.Idle -= idle;
                Form form = Application.OpenForms.Cast<Form>().Single();
                missing = Enumerable.Range(1, 4)
                    .SelectMany(slot => new[] { "deviceDropdown" + slot, "label" + slot, "bufferView" + slot })
                    .Where(name => form.Controls.Find(name, true).Length != 1).ToArray();
                // Closing the only form ends the message loop, so the Invoke below returns.
                form.Close();
            };
            Application.Idle += idle;
            // Runs the program's entry point. The folder is empty, so the slots get no devices.
            typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
            Assert.Empty(missing);
        }

        [Fact]
        public void EachOfTheFourSlotsFollowsItsOwnDevice()
        {
            for (int slot = 1; slot <= 4; slot++)
            {
                // Widths 10, 20, 30 and 40 show which slot got which device's image.
                WriteImage("image" + slot + ".png", 10 * slot);
                WriteDevice("device" + slot, "fail image" + slot + ".png");
            }
            ShowForm();
            for (int slot = 1; slot <= 4; slot++)
            {
                // Devices sort as device1..device4, so entry n is device n and goes to slot n.
                Pick(slot, slot);
            }
            Func<int, Label> label = slot => Find<Label>("label" + slot);
            Func<int, BufferView> view = slot => Find<BufferView>("bufferView" + slot);
            Pump(() => Enumerable.Range(1, 4).All(slot => view(slot).Buffer != null), 3000);
            for (int slot = 1; slot <= 4; slot++)
            {
                Assert.Equal("NG", label(slot).Text);
                Assert.Equal(Color.Yellow, label(slot).BackColor);
                Assert.Equal(10 * slot, view(slot).Buffer.Bitmap.Width);
            }
        }

        [Fact]
        public void FailsInARowTurnTheLabelRedFromTheFifthUntilAPassOrAnotherDevice()
        {
            WriteDevice("a", "fail", "fail", "fail", "fail", "fail", "fail", "pass", "fail", "fail", "fail", "fail");
            WriteDevice("b", "fail");
            ShowForm();
            Label label = Find<Label>("label1");
            Func<string> state = () => label.Text + " " + label.BackColor.Name;
            Pick(1, 1);
            // The fifth fail in a row turns red. The pass resets the count, so the next four fails
            // stay yellow.
            Assert.Equal(new[] {
                "NG Yellow", "NG Yellow", "NG Yellow", "NG Yellow", "NG Red", "NG Red",
                "OK Lime", "NG Yellow", "NG Yellow", "NG Yellow", "NG Yellow" }, Watch("a", 11, state));
            Pick(1, 2);
            // One fail after four in a row on device a is still yellow, so changing device
            // restarts the count.
            Assert.Equal(new[] { "NG Yellow" }, Watch("b", 1, state));
        }

        [Fact]
        public void AReportWithoutAnImageLeavesTheLastOneInTheView()
        {
            WriteImage("narrow.png", 10);
            WriteImage("wide.png", 30);
            WriteDevice("camera", "pass narrow.png", "fail", "pass wide.png", "pass");
            ShowForm();
            BufferView view = Find<BufferView>("bufferView2");
            Pick(2, 1);
            // The fail and the last pass carry no image, so the width stays 10, then 30.
            Assert.Equal(new[] { 10, 10, 30, 30 }, Watch("camera", 4, () => view.Buffer.Bitmap.Width));
        }

        [Fact]
        public void ClearingASlotDisconnectsItsDevice()
        {
            WriteDevice("camera", "pass");
            ShowForm();
            DeviceDropdown dropdown = Pick(3, 1);
            VsDevice device = dropdown.Device;
            Assert.True(device.IsConnected);
            // Entry 0 is the empty entry, which selects no device.
            Pick(3, 0);
            Assert.False(device.IsConnected);
        }

        [Fact]
        public void ClosingStopsTheInspectionsAndDisconnectsTheDevices()
        {
            // 50 reports at about 200 ms each keep both devices playing while the form closes.
            WriteDevice("left", Enumerable.Repeat("pass", 50).ToArray());
            WriteDevice("right", Enumerable.Repeat("fail", 50).ToArray());
            ShowForm();
            VsDevice left = Pick(2, 1).Device;
            // "right" sorts after "left", so it is entry 2.
            VsDevice right = Pick(4, 2).Device;
            Assert.Single(Watch("right", 1, () => 0));
            m_Form.Close();
            Assert.False(left.IsConnected);
            Assert.False(right.IsConnected);
            // No report within 2400 ms shows that the device's timer has stopped.
            Assert.Empty(Watch("left", 1, () => 0));
        }
    }
}
