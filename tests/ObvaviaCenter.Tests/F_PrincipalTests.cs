/*
 * Drives the main window end to end: each test rewrites a device-ID file, then polls with Esperar
 * until the cards and labels match it. Conectar sets the whole list of connected IDs at once, so
 * calling it with no arguments means nothing is attached. Abrir must run first in each test,
 * because it shows the window and waits for the form's usbUtils to exist. The last test skips the
 * file and fills a separate UsbUtils list by hand to check how cards are assigned.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TelmeZo;
using Xunit;

namespace ObvaviaCenter.Tests
{
    // The real window, its load starting UsbUtils' polling thread, and the stand-in's device file
    // as the input. A polling thread never stops, so each test's window is only hidden at the end.
    public class F_PrincipalTests : IDisposable
    {
        /// <summary>
        /// Focus60A and Focus60B share one vendor and product pair and differ only in the last
        /// segment, so they should give two cards with the same name.
        /// </summary>
        const string Focus60A = @"USB\VID_1A2C&PID_2D23\A1", Focus60B = @"USB\VID_1A2C&PID_2D23\A2", Hikvision = @"USB\VID_2BDF&PID_0280\B1", C980 = @"USB\VID_1BCF&PID_0B26\C1";
        /// <summary>
        /// One file in the temp folder, shared by every test in the run.
        /// </summary>
        static readonly string arquivo = Path.Combine(Path.GetTempPath(), "obvavia-usb-devices.txt");
        readonly F_Principal form = new F_Principal();

        public F_PrincipalTests()
        {
            // Set before the first scan, and Conectar() with no IDs gives each test an empty
            // starting list.
            Environment.SetEnvironmentVariable("USB_DEVICES_FILE", arquivo);
            Conectar();
        }

        public void Dispose()
        {
            form.Hide();
        }

        // Replaces the file in one step, so that a scan never reads it half written.
        static void Conectar(params string[] ids)
        {
            File.WriteAllLines(arquivo + ".novo", ids);
            // File.Replace needs an existing target, so the first write of a run moves the new
            // file into place instead.
            if (File.Exists(arquivo)) File.Replace(arquivo + ".novo", arquivo, null); else File.Move(arquivo + ".novo", arquivo);
        }

        static bool Esperar(Func<bool> condicao, int ms = 10000)
        {
            // Pumps messages every 20 ms so UI work posted by the polling thread can run; the
            // final check lets a condition that turns true at the deadline still pass.
            for (var fim = DateTime.Now.AddMilliseconds(ms); !condicao() && DateTime.Now < fim; Thread.Sleep(20)) Application.DoEvents();
            return condicao();
        }

        Control[] Cartoes => new Control[] { form.materialCard1, form.materialCard2, form.materialCard3, form.materialCard4 };
        string[] Nomes => new[] { form.materialLabelProduto1, form.materialLabelProduto2, form.materialLabelProduto3, form.materialLabelProduto4 }.Select(l => l.Text).ToArray();

        void Abrir()
        {
            form.Show();
            Assert.True(Esperar(() => form.usbUtils != null));
        }

        [Fact]
        public void Inicio_SemDispositivo_MostraNaoConectadoENenhumCartao()
        {
            Abrir();
            // A fixed 1.5 s wait whose result is ignored, giving the scans time to run.
            Esperar(() => false, 1500);
            Assert.True(form.pictureBoxNaoConectado.Visible);
            Assert.DoesNotContain(Cartoes, c => c.Visible);
        }

        [Fact]
        public void Conectar_CadaCameraSuportadaGanhaUmCartaoEmOrdem_EAJanelaVemAFrente()
        {
            Abrir();
            form.WindowState = FormWindowState.Minimized;
            Assert.True(Esperar(() => form.WindowState == FormWindowState.Minimized));

            // The root hub ID sits between the cameras and only three cards are expected, so it
            // gets no card and does not shift the later ones.
            Conectar(Focus60A, @"USB\ROOT_HUB30\4&2F3E1C0&0&0", Focus60B, Hikvision);

            Assert.True(Esperar(() => Nomes[2] == "HIKVISION" && Form.ActiveForm == form));
            Assert.Equal(FormWindowState.Normal, form.WindowState);
            Assert.Equal(new[] { "BELNERO FOCUS 60", "BELNERO FOCUS 60", "HIKVISION" }, Nomes.Take(3));
            Assert.Equal(new[] { true, true, true, false }, Cartoes.Select(c => c.Visible));
            Assert.NotNull(form.pictureBoxProduto1.Image);
            Assert.NotNull(form.pictureBoxProduto3.Image);
            Assert.False(form.pictureBoxNaoConectado.Visible);
        }

        [Fact]
        public void Desconectar_CartoesSobem_NenhumMostraNaoConectado_EReconectarReusaAEntrada()
        {
            Abrir();
            Conectar(Focus60A, Focus60B, Hikvision, C980);
            Assert.True(Esperar(() => Nomes[3] == "C980"));

            Conectar(Focus60B, C980);
            // With Focus60A and Hikvision gone, Focus60B and C980 move up into cards 1 and 2.
            Assert.True(Esperar(() => Nomes[1] == "C980" && !form.materialCard3.Visible));
            Assert.Equal(new[] { true, true, false, false }, Cartoes.Select(c => c.Visible));
            Assert.Equal("BELNERO FOCUS 60", Nomes[0]);

            Conectar();
            Assert.True(Esperar(() => form.pictureBoxNaoConectado.Visible && !form.materialCard1.Visible));

            Conectar(Focus60A);
            Assert.True(Esperar(() => Nomes[0] == "BELNERO FOCUS 60" && form.materialCard1.Visible));
            // Four distinct IDs have been seen and the count stays 4 after reconnecting, so
            // Focus60A's earlier entry is reused.
            Assert.Equal(4, form.usbUtils.devices.Count);
        }

        [Fact]
        public void UpdateDeviceScreen_SoEntradasConectadasGanhamCartao_AteQuatro()
        {
            Abrir();
            var usb = new UsbUtils(form);
            // Six entries with the first not connected: five qualify but only four cards exist, so
            // the sixth gets none.
            foreach (var (id, status) in new[] { ("VID_1A2C&PID_2D23", false), ("VID_1BCF&PID_2CB4", true), ("VID_2BDF&PID_0280", true),
                ("VID_1D6C&PID_0103", true), ("VID_1BCF&PID_0B26", true), ("VID_09DA&PID_2704", true) })
            {
                usb.devices.Add(new USBDeviceInfo(id, id, "", status, id, status));
            }

            usb.updateDeviceScreen();

            Assert.Equal(new[] { "BELNERO FOCUS 200", "HIKVISION", "          FOCUS 30", "C980" }, Nomes);
            Assert.All(Cartoes, c => Assert.True(c.Visible));
            Assert.False(form.pictureBoxNaoConectado.Visible);
        }
    }
}
