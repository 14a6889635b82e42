using System;
using System.Windows.Forms;

namespace TelmeZo
{
    public partial class F_Principal : Form
    {
        public UsbUtils usbUtils;

        public F_Principal()
        {
            InitializeComponent();
        }

        private void F_Principal_Load(object sender, EventArgs e)
        {
            // The polling thread changes the cards through Invoke. Under Mono, Invoke on a control
            // without a window handle creates the handle on the polling thread, and that control
            // never paints, so every handle is created here, on the UI thread, before it starts.
            foreach (Control controle in Controls)
            {
                IntPtr handle = controle.Handle;
                foreach (Control filho in controle.Controls)
                {
                    handle = filho.Handle;
                }
            }
            usbUtils = new UsbUtils(this);
            usbUtils.startThread();
        }

        /// <summary>
        /// Called from the polling thread when a camera is plugged in or pulled out: brings the
        /// window into view.
        /// </summary>
        public void showCamera(bool mostrar)
        {
            this.Invoke((Action)(() =>
            {
                if (mostrar)
                {
                    if (this.WindowState == FormWindowState.Minimized)
                    {
                        this.WindowState = FormWindowState.Normal;
                    }
                    this.Activate();
                }
            }));
        }
    }
}
