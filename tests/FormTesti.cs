using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using brateRia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace brateRia.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/sqlserver.py) once for all tests, on a free loopback
    /// port, with the Vega database made from src/VegaSiparis.sql.
    /// </summary>
    public class Sunucu : IDisposable
    {
        public const string Sifre = "Vega.1234";
        public readonly string Adres;
        private readonly Process _islem;
        private readonly string _klasor = Path.Combine(Path.GetTempPath(), "brateRia-sunucu-" + Guid.NewGuid().ToString("N"));

        public Sunucu()
        {
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(kok, "stubs", "sqlserver.py")))
                kok = Path.GetDirectoryName(kok.TrimEnd('/'));

            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();

            _islem = Process.Start(new ProcessStartInfo("python3",
                string.Format("\"{0}\" {1} \"{2}\" --password {3} --create Vega \"{4}\"",
                    Path.Combine(kok, "stubs", "sqlserver.py"), port, _klasor, Sifre, Path.Combine(kok, "src", "VegaSiparis.sql")))
            { UseShellExecute = false, RedirectStandardOutput = true });
            _islem.StandardOutput.ReadLine();
            Adres = "127.0.0.1," + port;
        }

        public string BaglantiCumlesi(string sifre = Sifre)
        {
            return ConnectionHelper.ConnectionStringOlustur(Adres, "Vega", "sa", sifre);
        }

        public void Calistir(string sql)
        {
            using (SqlConnection baglanti = new SqlConnection(BaglantiCumlesi()))
            using (SqlCommand komut = new SqlCommand(sql, baglanti))
            {
                baglanti.Open();
                komut.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            _islem.Kill();
            _islem.WaitForExit();
            Directory.Delete(_klasor, true);
        }
    }

    [CollectionDefinition("Form1")]
    public class Form1Koleksiyonu : ICollectionFixture<Sunucu> { }

    /// <summary>
    /// Creates Form1 as Program does and drives it through its controls and tray menu. Modal
    /// dialogs are closed by a timer, and their captions are kept in Diyaloglar. Every test leaves
    /// no settings, log, transfer record, registry entry or folder behind.
    /// </summary>
    [Collection("Form1")]
    public abstract class FormTesti : IDisposable
    {
        protected static readonly string ProgramKlasoru = AppDomain.CurrentDomain.BaseDirectory;
        protected readonly Sunucu Sunucu;
        protected readonly Form1 Form;
        protected readonly string AktarimKlasoru = Path.Combine(Path.GetTempPath(), "brateRia-vega-" + Guid.NewGuid().ToString("N"));
        protected readonly List<string> Diyaloglar = new List<string>();
        private readonly List<Form> _kapatilanlar = new List<Form>();
        private readonly System.Windows.Forms.Timer _diyalogKapatici = new System.Windows.Forms.Timer { Interval = 100 };

        protected FormTesti(Sunucu sunucu)
        {
            Sunucu = sunucu;
            Temizle();
            Sunucu.Calistir("DELETE FROM VegaSiparis");
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new Form1();
            // A dialog is closed once it is shown; closing it earlier can leave its modal loop running.
            _diyalogKapatici.Tick += delegate
            {
                foreach (Form diyalog in Application.OpenForms.Cast<Form>().Where(x => x != Form && x.Visible).ToList())
                {
                    if (!_kapatilanlar.Contains(diyalog))
                    {
                        _kapatilanlar.Add(diyalog);
                        Diyaloglar.Add(diyalog.Text);
                    }
                    diyalog.DialogResult = DialogResult.Cancel;
                }
            };
            _diyalogKapatici.Start();
        }

        /// <summary>
        /// Starts the form as Application.Run does and waits until Shown has hidden it in the tray.
        /// </summary>
        protected void Baslat()
        {
            Form.Show();
            Bekle(() => !Form.Visible);
        }

        /// <summary>
        /// Opens the window from the tray. The window manager may still report the start's minimise
        /// after that, and Form1_Resize then hides the window again; so it is opened until it stays
        /// open for 300 ms.
        /// </summary>
        protected void ProgramiAc()
        {
            Baslat();
            Stopwatch acik = new Stopwatch();
            Bekle(() =>
            {
                if (!Form.Visible)
                {
                    Menu("Programı Aç");
                    acik.Restart();
                }
                return acik.ElapsedMilliseconds > 300;
            });
        }

        protected T Kontrol<T>(string ad)
        {
            return (T)typeof(Form1).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        protected void Menu(string yazi)
        {
            Kontrol<NotifyIcon>("notifyIcon1").ContextMenuStrip.Items.Cast<ToolStripItem>().Single(x => x.Text == yazi).PerformClick();
        }

        protected void Tikla(string dugme)
        {
            Kontrol<Button>(dugme).PerformClick();
        }

        protected void SunucuBilgileriniDoldur(string sifre)
        {
            Kontrol<TextBox>("textBoxFirmaAdi").Text = "Firma A";
            Kontrol<TextBox>("textBoxSERVERyolu").Text = Sunucu.Adres;
            Kontrol<TextBox>("textBoxSERVERdbAdi").Text = "Vega";
            Kontrol<TextBox>("textBoxSERVERkullaniciAdi").Text = "sa";
            Kontrol<TextBox>("textBoxSERVERsifre").Text = sifre;
        }

        protected string Ekran
        {
            get { return Kontrol<RichTextBox>("richTextBoxLog").Text; }
        }

        protected string LogDosyasi
        {
            get
            {
                string dosya = Path.Combine(LogHelper.LogKlasoru, DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
                return File.Exists(dosya) ? File.ReadAllText(dosya) : "";
            }
        }

        /// <summary>
        /// Pumps the form's messages, so awaited continuations and timers run, until the condition holds.
        /// </summary>
        protected void Bekle(Func<bool> kosul)
        {
            Stopwatch sure = Stopwatch.StartNew();
            while (!kosul())
            {
                if (sure.Elapsed.TotalSeconds > 30) throw new TimeoutException("Beklenen durum oluşmadı.");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        private void Temizle()
        {
            foreach (string dosya in new[] { "firma.txt", "server.txt", "vega.txt", "aktarimlar.txt" })
                File.Delete(Path.Combine(ProgramKlasoru, dosya));
            if (Directory.Exists(LogHelper.LogKlasoru)) Directory.Delete(LogHelper.LogKlasoru, true);
            if (Directory.Exists(AktarimKlasoru)) Directory.Delete(AktarimKlasoru, true);
            if (OtomatikBaslat.AktifMi()) OtomatikBaslat.Ayarla(false);
        }

        public void Dispose()
        {
            _diyalogKapatici.Dispose();
            // Disposing the form leaves its transfer timer running, so it is stopped first.
            Kontrol<System.Windows.Forms.Timer>("_vegaTimer").Dispose();
            Form.Dispose();
            Temizle();
        }
    }
}
