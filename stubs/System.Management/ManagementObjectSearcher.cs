// Stand-in for WMI and the USB devices of a Windows host, which these machines lack.
// Win32_USBHub: one object per non-empty line of the file named by USB_DEVICES_FILE, its DeviceID
// that line (USB\VID_xxxx&PID_yyyy\instance). The file is read again at every query, so editing
// it while the program runs plugs or unplugs a device. No variable, or no file: no devices.
// Win32_ComputerSystem: one object whose UserName is this machine's user.
// Nothing here holds a WMI resource: Dispose only empties a collection.
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class ManagementObjectSearcher : IDisposable
    {
        private readonly string consulta;

        public ManagementObjectSearcher(string query)
        {
            this.consulta = query;
        }

        public ManagementObjectCollection Get()
        {
            var objetos = new List<ManagementObject>();
            if (consulta.IndexOf("Win32_USBHub", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                string arquivo = Environment.GetEnvironmentVariable("USB_DEVICES_FILE");
                if (!string.IsNullOrEmpty(arquivo) && File.Exists(arquivo))
                {
                    foreach (string linha in File.ReadAllLines(arquivo))
                    {
                        if (linha.Trim().Length > 0)
                        {
                            objetos.Add(new ManagementObject("DeviceID", linha.Trim()));
                        }
                    }
                }
            }
            else if (consulta.IndexOf("Win32_ComputerSystem", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                objetos.Add(new ManagementObject("UserName", Environment.UserDomainName + "\\" + Environment.UserName));
            }
            return new ManagementObjectCollection(objetos);
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IDisposable
    {
        private readonly List<ManagementObject> objetos;

        internal ManagementObjectCollection(List<ManagementObject> objetos)
        {
            this.objetos = objetos;
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return objetos.GetEnumerator();
        }

        public void Dispose()
        {
            objetos.Clear();
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly string propriedade;
        private readonly object valor;

        internal ManagementObject(string propriedade, object valor)
        {
            this.propriedade = propriedade;
            this.valor = valor;
        }

        public object GetPropertyValue(string propertyName)
        {
            if (propertyName != propriedade)
            {
                throw new ArgumentException("Not found: " + propertyName);
            }
            return valor;
        }

        public void Dispose()
        {
        }
    }
}
