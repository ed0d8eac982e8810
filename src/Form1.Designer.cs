namespace MultipleRuntimer
{
    partial class Form1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.deviceDropdown1 = new Visionscape.Display.Devices.DeviceDropdown();
            this.deviceDropdown2 = new Visionscape.Display.Devices.DeviceDropdown();
            this.bufferView1 = new Visionscape.Display.Image.BufferView();
            this.bufferView2 = new Visionscape.Display.Image.BufferView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.bufferView3 = new Visionscape.Display.Image.BufferView();
            this.deviceDropdown3 = new Visionscape.Display.Devices.DeviceDropdown();
            this.label4 = new System.Windows.Forms.Label();
            this.bufferView4 = new Visionscape.Display.Image.BufferView();
            this.deviceDropdown4 = new Visionscape.Display.Devices.DeviceDropdown();
            this.SuspendLayout();
            // 
            // deviceDropdown1
            // 
            this.deviceDropdown1.AutoConnect = false;
            this.deviceDropdown1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceDropdown1.Device = null;
            this.deviceDropdown1.GroupId = -1;
            this.deviceDropdown1.ListIndex = -1;
            this.deviceDropdown1.Location = new System.Drawing.Point(39, 33);
            this.deviceDropdown1.Name = "deviceDropdown1";
            this.deviceDropdown1.Size = new System.Drawing.Size(173, 21);
            this.deviceDropdown1.TabIndex = 0;
            this.deviceDropdown1.DeviceSelected += new Visionscape.Display.Devices.DeviceSelectedHandler(this.deviceDropdown1_DeviceSelected);
            // 
            // deviceDropdown2
            // 
            this.deviceDropdown2.AutoConnect = false;
            this.deviceDropdown2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceDropdown2.Device = null;
            this.deviceDropdown2.GroupId = -1;
            this.deviceDropdown2.ListIndex = -1;
            this.deviceDropdown2.Location = new System.Drawing.Point(458, 33);
            this.deviceDropdown2.Name = "deviceDropdown2";
            this.deviceDropdown2.Size = new System.Drawing.Size(173, 21);
            this.deviceDropdown2.TabIndex = 1;
            this.deviceDropdown2.DeviceSelected += new Visionscape.Display.Devices.DeviceSelectedHandler(this.deviceDropdown2_DeviceSelected);
            // 
            // bufferView1
            // 
            this.bufferView1.AutoZoom = true;
            this.bufferView1.Buffer = null;
            this.bufferView1.Location = new System.Drawing.Point(39, 76);
            this.bufferView1.Name = "bufferView1";
            this.bufferView1.ScrollPositionX = 0;
            this.bufferView1.ScrollPositionY = 0;
            this.bufferView1.ShowStatusBar = true;
            this.bufferView1.Size = new System.Drawing.Size(350, 276);
            this.bufferView1.TabIndex = 2;
            this.bufferView1.ZoomFactor = 0.58125;
            // 
            // bufferView2
            // 
            this.bufferView2.AutoZoom = true;
            this.bufferView2.Buffer = null;
            this.bufferView2.Location = new System.Drawing.Point(458, 72);
            this.bufferView2.Name = "bufferView2";
            this.bufferView2.ScrollPositionX = 0;
            this.bufferView2.ScrollPositionY = 0;
            this.bufferView2.ShowStatusBar = true;
            this.bufferView2.Size = new System.Drawing.Size(340, 280);
            this.bufferView2.TabIndex = 3;
            this.bufferView2.ZoomFactor = 0.58125;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Lime;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(285, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 39);
            this.label1.TabIndex = 4;
            this.label1.Text = "OK";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Lime;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(723, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 39);
            this.label2.TabIndex = 5;
            this.label2.Text = "OK";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Lime;
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(285, 408);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 39);
            this.label3.TabIndex = 8;
            this.label3.Text = "OK";
            // 
            // bufferView3
            // 
            this.bufferView3.AutoZoom = true;
            this.bufferView3.Buffer = null;
            this.bufferView3.Location = new System.Drawing.Point(39, 450);
            this.bufferView3.Name = "bufferView3";
            this.bufferView3.ScrollPositionX = 0;
            this.bufferView3.ScrollPositionY = 0;
            this.bufferView3.ShowStatusBar = true;
            this.bufferView3.Size = new System.Drawing.Size(340, 280);
            this.bufferView3.TabIndex = 7;
            this.bufferView3.ZoomFactor = 0.58125;
            // 
            // deviceDropdown3
            // 
            this.deviceDropdown3.AutoConnect = false;
            this.deviceDropdown3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceDropdown3.Device = null;
            this.deviceDropdown3.GroupId = -1;
            this.deviceDropdown3.ListIndex = -1;
            this.deviceDropdown3.Location = new System.Drawing.Point(39, 417);
            this.deviceDropdown3.Name = "deviceDropdown3";
            this.deviceDropdown3.Size = new System.Drawing.Size(173, 21);
            this.deviceDropdown3.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Lime;
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(723, 408);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 39);
            this.label4.TabIndex = 11;
            this.label4.Text = "OK";
            // 
            // bufferView4
            // 
            this.bufferView4.AutoZoom = true;
            this.bufferView4.Buffer = null;
            this.bufferView4.Location = new System.Drawing.Point(477, 450);
            this.bufferView4.Name = "bufferView4";
            this.bufferView4.ScrollPositionX = 0;
            this.bufferView4.ScrollPositionY = 0;
            this.bufferView4.ShowStatusBar = true;
            this.bufferView4.Size = new System.Drawing.Size(340, 280);
            this.bufferView4.TabIndex = 10;
            this.bufferView4.ZoomFactor = 0.58125;
            // 
            // deviceDropdown4
            // 
            this.deviceDropdown4.AutoConnect = false;
            this.deviceDropdown4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.deviceDropdown4.Device = null;
            this.deviceDropdown4.GroupId = -1;
            this.deviceDropdown4.ListIndex = -1;
            this.deviceDropdown4.Location = new System.Drawing.Point(477, 417);
            this.deviceDropdown4.Name = "deviceDropdown4";
            this.deviceDropdown4.Size = new System.Drawing.Size(173, 21);
            this.deviceDropdown4.TabIndex = 9;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(875, 756);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.bufferView4);
            this.Controls.Add(this.deviceDropdown4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.bufferView3);
            this.Controls.Add(this.deviceDropdown3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bufferView2);
            this.Controls.Add(this.bufferView1);
            this.Controls.Add(this.deviceDropdown2);
            this.Controls.Add(this.deviceDropdown1);
            this.Name = "Form1";
            this.Text = "Evsalix MultiView Display";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Visionscape.Display.Devices.DeviceDropdown deviceDropdown1;
        private Visionscape.Display.Devices.DeviceDropdown deviceDropdown2;
        private Visionscape.Display.Image.BufferView bufferView1;
        private Visionscape.Display.Image.BufferView bufferView2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Visionscape.Display.Image.BufferView bufferView3;
        private Visionscape.Display.Devices.DeviceDropdown deviceDropdown3;
        private System.Windows.Forms.Label label4;
        private Visionscape.Display.Image.BufferView bufferView4;
        private Visionscape.Display.Devices.DeviceDropdown deviceDropdown4;

    }
}
