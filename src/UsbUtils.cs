/*
 * Watches the USB bus for a fixed set of known cameras and mirrors their connection state on the
 * main form. The constructor fills a catalogue that maps vendor/product IDs to a display name and
 * an image resource name. startThread then runs ThreadTask on a background thread, which queries
 * Win32_USBHub once per second. It keeps one USBDeviceInfo per serial number it has seen, and
 * calls updateDeviceScreen to redraw up to four product cards whenever a device connects or
 * disconnects. All control changes are marshalled to the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ObvaviaCenter.Properties;

namespace TelmeZo
{
    public class UsbUtils
    {

        //Variáveis 
        private Thread trd;
        private DateTime dataHoraConectada;
        private DateTime dataHoraDesconecao;
        private DateTime ultimaAtualizacao;
        /// <summary>
        /// Catalogue of recognised hardware, keyed by the VID/PID segment of a WMI DeviceID.
        /// ThreadTask uses it to filter devices and updateDeviceScreen uses it to look up names and
        /// images, so each USBDeviceInfo.DeviceID must be one of these keys.
        /// </summary>
        private Dictionary<string, BDUsb> _tiposEquipamentos = new Dictionary<string, BDUsb>();
        /// <summary>
        /// One entry per distinct serial number ever detected. Entries are added by the polling
        /// thread and are never removed, so an unplugged camera stays here with Status false.
        /// </summary>
        public List<USBDeviceInfo> devices = new List<USBDeviceInfo>();
        private string deviceIdAlvo = "";
        private bool cameraConectada = false;
        private bool ultimoStatus = false;
        private F_Principal frm = null;
        ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT UserName FROM Win32_ComputerSystem");
        /// <summary>
        /// The form reference is needed by both the polling loop and updateDeviceScreen. Keys must
        /// be unique, because Dictionary.Add throws on a duplicate key. Two keys may share a
        /// display name and image.
        /// </summary>
        public UsbUtils(F_Principal f)
        {
            this.frm = f;
            ManagementObjectCollection collection = searcher.Get();


            _tiposEquipamentos.Add("VID_1A2C&PID_2D23", new BDUsb("VID_1A2C&PID_2D23", "BELNERO FOCUS 60", "focus602", "webcam"));
            _tiposEquipamentos.Add("VID_1BCF&PID_2CB4", new BDUsb("VID_1BCF&PID_2CB4", "BELNERO FOCUS 200", "focus200", "webcam"));
            _tiposEquipamentos.Add("VID_09DA&PID_2704", new BDUsb("VID_09DA&PID_2704", "BELNERO FOCUS 200", "focus200", "webcam"));
            _tiposEquipamentos.Add("VID_2BDF&PID_0280", new BDUsb("VID_2BDF&PID_0280", "HIKVISION", "HK2000", "webcam"));
            _tiposEquipamentos.Add("VID_1D6C&PID_0103", new BDUsb("VID_1D6C&PID_0103", "          FOCUS 30", "theia2", "webcam"));
            _tiposEquipamentos.Add("VID_1BCF&PID_0B26", new BDUsb("VID_1BCF&PID_0B26", "C980", "theia2", "webcam"));

        }

        /// <summary>
        /// Resolves the machine's own host name through DNS and returns the first IPv4 address,
        /// skipping IPv6 entries. If no IPv4 address is found, it throws instead of returning null.
        /// </summary>
        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (var ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    return ip.ToString();
                }
            }
            throw new Exception("No network adapters with an IPv4 address in the system!");
        }

        /// <summary>
        /// Polling loop that never returns; it ends only when the process exits, since the thread
        /// is a background thread. Each pass uses a mark-and-sweep scheme: it clears every
        /// StatusTemporario flag, marks the devices seen in this scan, and then treats a device
        /// still marked connected but not seen as unplugged.
        /// </summary>
        private void ThreadTask()
        {
            bool dispositivoConhecido = false;
            while (true)
            {
                var statusAlterado = false;
                // A new searcher and collection are created on each pass and disposed at its end,
                // so every iteration sees a fresh snapshot of the hubs.
                ManagementObjectSearcher usbSearcher = new ManagementObjectSearcher("Select * From Win32_USBHub");
                ManagementObjectCollection usbDevices = usbSearcher.Get();
                cameraConectada = false;
                dispositivoConhecido = false;

                foreach (USBDeviceInfo dev in devices)
                {
                    dev.StatusTemporario = false;
                }

                foreach (var device in usbDevices)
                {
                    // Relies on DeviceID having the form prefix\VID_xxxx&PID_xxxx\instance. For
                    // example, "USB\VID_1A2C&PID_2D23\ABC123" gives id "VID_1A2C&PID_2D23" here
                    // and serial "ABC123" at index 2.
                    var id = device.GetPropertyValue("DeviceID").ToString().Split(new[] { '\\' })[1];
                    if (_tiposEquipamentos.ContainsKey(id))
                    {
                        string numeroSerie = device.GetPropertyValue("DeviceID").ToString().Split(new[] { '\\' })[2];
                        // Reset for each matched device, so the flag only reflects whether this
                        // particular serial is already in the list.
                        dispositivoConhecido = false;
                        foreach (var dev in devices)
                        {
                            if (numeroSerie == dev.SerialNumber)
                            {
                                dev.StatusTemporario = true;
                                dispositivoConhecido = true;
                                // A device that was unplugged earlier and is seen again is
                                // reconnected in place, so its list position and slot order are
                                // kept.
                                if (dev.Status == false)
                                {
                                    statusAlterado = true;
                                    dev.Status = true;
                                    frm.showCamera(true);

                                }
                                break;
                            }
                        }

                        // First sighting of this serial. It is added already connected and already
                        // marked as seen, so the sweep below leaves it alone.
                        if (dispositivoConhecido == false)
                        {
                            USBDeviceInfo deviceInfo = new USBDeviceInfo(id, id, _tiposEquipamentos[id].Nome, true, numeroSerie, true);
                            statusAlterado = true;
                            devices.Add(deviceInfo);
                            frm.showCamera(true);

                        }
                    }
                    device.Dispose();
                }
                usbDevices.Dispose();
                usbSearcher.Dispose();

                foreach (var device in devices)
                {
                    // The flags can only differ when Status is true and the device was not seen in
                    // this pass. A device already disconnected has both flags false, and one seen
                    // in this pass has both true. As a result, each unplug is handled once.
                    if (device.StatusTemporario != device.Status)
                    {
                        frm.showCamera(true);
                        device.Status = false;
                        statusAlterado = true;
                        // Chooses which card to hide from the total number of tracked devices, not
                        // from the position of the device that vanished. updateDeviceScreen then
                        // rebuilds all cards anyway, because statusAlterado is set. All three
                        // branches marshal through materialCard1.
                        if (devices.Count == 1)
                        {
                            frm.materialCard1.Invoke((Action)(() =>
                            {
                                frm.materialCard1.Visible = false;
                            }));

                            frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                            {
                               frm.pictureBoxNaoConectado.Visible = true;
                            }));
                        }
                        else if (devices.Count == 2)
                        {
                            frm.materialCard1.Invoke((Action)(() =>
                            {
                                frm.materialCard2.Visible = false;
                            }));

                            frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                            {
                                frm.pictureBoxNaoConectado.Visible = true;
                            }));
                        }
                        else if (devices.Count >= 3)
                        {
                            frm.materialCard1.Invoke((Action)(() =>
                            {
                                frm.materialCard3.Visible = false;
                            }));

                            frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                            {
                                frm.pictureBoxNaoConectado.Visible = true;
                            }));
                        }
 
                    }
                }
                // Redraws only on a connect or disconnect, so an unchanged bus causes no UI calls.
                if (statusAlterado == true)
                {
                    updateDeviceScreen();
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Rebuilds the product cards from scratch. It first hides all four cards, then fills slots
        /// 1 to 4 in list order with the devices whose Status is true, skipping disconnected ones.
        /// For example, with devices [A off, B on, C on], B goes to card 1 and C to card 2. A fifth
        /// connected device gets no slot. The "not connected" picture is hidden whenever a slot is
        /// filled and is not touched when none is.
        /// </summary>
        public void updateDeviceScreen()
        {
            frm.Invoke((Action)(() =>
            {
                frm.materialCard1.Visible = false;
                frm.materialCard2.Visible = false;
                frm.materialCard3.Visible = false;
                frm.materialCard4.Visible = false;
            }));
            int posicao = 0;
            foreach (var dev in devices)
            {
                if (dev.Status == true)
                {
                    posicao++;
                    if(posicao==1)
                    {
                        frm.pictureBoxProduto1.Invoke((Action)(() =>
                        {
                            // Looks up the resource by the catalogue's image name. GetObject
                            // returns null for a name with no matching resource, which would leave
                            // the picture box empty.
                            frm.pictureBoxProduto1.Image = (Image)Resources.ResourceManager.GetObject(_tiposEquipamentos[dev.DeviceID].Imagem);
                            frm.materialCard1.Visible = true;
                        }));

                        frm.materialLabelProduto1.Invoke((Action)(() =>
                        {
                            frm.materialLabelProduto1.Text = _tiposEquipamentos[dev.DeviceID].Nome;
                            frm.materialCard1.Visible = true;
                        }));
                        frm.materialCard1.Invoke((Action)(() =>
                        {
                            frm.materialCard1.Visible = true;
                        }));
                        frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                        {
                            frm.pictureBoxNaoConectado.Visible = false;
                        }));
                    }
                    else if(posicao == 2)
                    {
                        frm.pictureBoxProduto2.Invoke((Action)(() =>
                        {
                            frm.pictureBoxProduto2.Image = (Image)Resources.ResourceManager.GetObject(_tiposEquipamentos[dev.DeviceID].Imagem);
                            frm.materialCard2.Visible = true;
                        }));
                        frm.materialLabelProduto2.Invoke((Action)(() =>
                        {
                            frm.materialLabelProduto2.Text = _tiposEquipamentos[dev.DeviceID].Nome;
                            frm.materialCard2.Visible = true;
                        }));
                        frm.materialCard2.Invoke((Action)(() =>
                        {
                            frm.materialCard2.Visible = true;
                        }));
                        frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                        {
                            frm.pictureBoxNaoConectado.Visible = false;
                        }));
                    }
                    else if(posicao == 3)
                    {
                        frm.pictureBoxProduto3.Invoke((Action)(() =>
                        {
                            frm.pictureBoxProduto3.Image = (Image)Resources.ResourceManager.GetObject(_tiposEquipamentos[dev.DeviceID].Imagem);
                            frm.materialCard3.Visible = true;
                        }));
                        frm.materialLabelProduto3.Invoke((Action)(() =>
                        {
                            frm.materialLabelProduto3.Text = _tiposEquipamentos[dev.DeviceID].Nome;
                            frm.materialCard3.Visible = true;
                        }));
                        frm.materialCard3.Invoke((Action)(() =>
                        {
                            frm.materialCard3.Visible = true;
                        }));
                        frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                        {
                            frm.pictureBoxNaoConectado.Visible = false;
                        }));
                    }
                    else if (posicao == 4)
                    {
                        frm.pictureBoxProduto4.Invoke((Action)(() =>
                        {
                            frm.pictureBoxProduto4.Image = (Image)Resources.ResourceManager.GetObject(_tiposEquipamentos[dev.DeviceID].Imagem);
                            frm.materialCard4.Visible = true;
                        }));
                        frm.materialLabelProduto4.Invoke((Action)(() =>
                        {
                            frm.materialLabelProduto4.Text = _tiposEquipamentos[dev.DeviceID].Nome;
                            frm.materialCard4.Visible = true;
                        }));
                        frm.materialCard4.Invoke((Action)(() =>
                        {
                            frm.materialCard4.Visible = true;
                        }));
                        frm.pictureBoxNaoConectado.Invoke((Action)(() =>
                        {
                            frm.pictureBoxNaoConectado.Visible = false;
                        }));
                    }
        
                }
            }

        }
        /// <summary>
        /// Starts the polling loop. IsBackground lets the application exit without stopping the
        /// loop. Each call starts another independent loop over the same device list, so it is
        /// meant to be called once.
        /// </summary>
        public void startThread()
        {
            trd = new Thread(ThreadTask);
            trd.IsBackground = true;
            trd.Start();
        }
    }

    /// <summary>
    /// Immutable catalogue entry: the VID/PID key, the display name, the resource image name and a
    /// device type string.
    /// </summary>
    public class BDUsb
    {
        public BDUsb(string deviceID, string nome, string imagem, string tipo)
        {
            this.DeviceID = deviceID;
            this.Nome = nome;
            this.Imagem = imagem;
            this.Tipo = tipo;
        }
        public string DeviceID { get; private set; }
        public string Nome { get; private set; }
        public string Imagem { get; private set; }
        public string Tipo { get; private set; }
    }
    /// <summary>
    /// Per-serial tracking record. DeviceID holds the catalogue key, and ThreadTask sets
    /// PnpDeviceID to the same value.
    /// </summary>
    public class USBDeviceInfo
    {
        public USBDeviceInfo(string deviceID, string pnpDeviceID, string description, bool status, string sn, bool statusTemporario)
        {
            this.DeviceID = deviceID;
            this.PnpDeviceID = pnpDeviceID;
            this.Description = description;
            this.SerialNumber = sn;
            this.Status = status;
            this.StatusTemporario = statusTemporario;

        }
        public string DeviceID { get; private set; }
        public string PnpDeviceID { get; private set; }
        public string Description { get; private set; }
        public string SerialNumber { get; private set; }
        /// <summary>
        /// Connection state as last shown on screen. It is changed only by the polling loop.
        /// </summary>
        public bool Status { get; set; }
        /// <summary>
        /// Marks whether the device was seen during the current scan pass. It is cleared at the
        /// start of each pass and compared with Status at the end.
        /// </summary>
        public bool StatusTemporario { get; set; }
    }
}
