/*
 * Tests Form1 end to end against the server process that the Sunucu fixture starts. Each test gets
 * a fresh form through FormTesti and seeds setting files or server rows. It then presses buttons
 * or tray items, found by name through reflection, and pumps messages with Bekle until the log or
 * a label shows the expected state. Finally it checks files, settings, the registry and the
 * server's waiting rows. Tests never answer dialogs: FormTesti's timer closes them and records
 * their captions in Diyaloglar, so counting captions is how a test sees that a warning appeared.
 */
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace brateRia.Tests
{
    /// <summary>
    /// Form1's jobs, driven through its controls and tray menu, and the rules they rest on.
    /// </summary>
    public class Form1Testleri : FormTesti
    {
        /// <summary>
        /// The Sunucu argument is the Form1 collection fixture instance, passed on to FormTesti.
        /// </summary>
        public Form1Testleri(Sunucu sunucu) : base(sunucu) { }

        [Fact]
        public void Baslangic_GizliBaslarSistemTepsisindeSimgeVeMenuVar()
        {
            // Baslat only shows the form and waits for it to hide itself, so the assertions see
            // the state that start-up leaves.
            Baslat();

            NotifyIcon simge = Kontrol<NotifyIcon>("notifyIcon1");
            Assert.False(Form.ShowInTaskbar);
            Assert.True(simge.Visible);
            Assert.NotNull(simge.Icon);
            // A separator's Text is null, and the ?? turns it into "", so the expected list has
            // five entries with "" in the separator's place.
            Assert.Equal(new[] { "Programı Aç", "Vega Başlat", "Vega Durdur", "", "Programı Kapat" },
                simge.ContextMenuStrip.Items.Cast<ToolStripItem>().Select(x => x.Text ?? ""));
        }

        [Fact]
        public void SistemTepsisi_AcilirKucultmeVeKapatmaGizler()
        {
            ProgramiAc();
            Assert.True(Form.Visible && Form.ShowInTaskbar);

            // Minimising is expected to hide the window to the tray; the resize handling runs only
            // through pumped messages, so the test waits rather than checking at once.
            Form.WindowState = FormWindowState.Minimized;
            Bekle(() => !Form.Visible);

            Menu("Programı Aç");
            // Close is expected to become a hide: the form stays undisposed so the tray can open
            // it again.
            Form.Close();
            Assert.False(Form.Visible);
            Assert.False(Form.IsDisposed);
        }

        [Fact]
        public void ProgramiKapat_ProgramdanCikar()
        {
            // Runs as Program does; if the exit does not end the message loop, the timer does.
            Timer sinir = new Timer { Interval = 30000 };
            // ExitThread ends Application.Run if the menu item fails to, and Stop leaves Enabled
            // false, which the assertion below tells apart from a real exit.
            sinir.Tick += delegate { sinir.Stop(); Application.ExitThread(); };
            // Shown fires once the loop is running, so the click happens inside the real message
            // loop; starting the timer first bounds the wait.
            Form.Shown += delegate { sinir.Start(); Menu("Programı Kapat"); };

            Application.Run(Form);

            // Enabled still true means the loop ended before the 30-second timer fired, so the
            // menu item itself ended the program.
            Assert.True(sinir.Enabled);
            // Exiting is expected to hide the tray icon.
            Assert.False(Kontrol<NotifyIcon>("notifyIcon1").Visible);
        }

        [Fact]
        public void ProgramiKapat_AktarimSurerkenReddedilir()
        {
            // No order is waiting, so the run awaits only the server: under Mono a file write in
            // flight while the refusal's dialog runs its modal loop can block the UI thread.
            AktarimiHazirla();

            Menu("Vega Başlat");
            // The flag is read right after the click: the run has started and is awaiting the
            // server, so it is still set when the close item is pressed.
            Assert.True(Kontrol<bool>("_vegaIslemDevamEdiyor"));
            Menu("Programı Kapat");
            // Waiting for the run's summary line means the assertions below are made after the run
            // has ended.
            Bekle(() => Ekran.Contains("Toplam sipariş"));

            // The only dialog is the refusal; with no order waiting, the run itself shows none.
            Assert.Single(Diyaloglar);
            // A visible icon and an undisposed form show that the exit did not go ahead.
            Assert.True(Kontrol<NotifyIcon>("notifyIcon1").Visible);
            Assert.False(Form.IsDisposed);
        }

        [Fact]
        public void YoneticiGirisi_DogruSifreAcarYanlisUyarirGizleKapatir()
        {
            ProgramiAc();
            Panel panel = Kontrol<Panel>("panelGizle");
            TextBox giris = Kontrol<TextBox>("textBoxGiris");

            // A wrong password gives one dialog captioned Yönetici Girişi, clears the box and
            // leaves panelGizle visible.
            giris.Text = "1234";
            Tikla("buttonGiris");
            Assert.Equal(new[] { "Yönetici Girişi" }, Diyaloglar);
            Assert.Equal("", giris.Text);
            Assert.True(panel.Visible);

            // The password shipped in yonetici.txt hides the panel, and buttonGizle shows it
            // again.
            giris.Text = "02092013";
            Tikla("buttonGiris");
            Assert.False(panel.Visible);

            Tikla("buttonGizle");
            Assert.True(panel.Visible);

            // The password is the setting in yonetici.txt, not a value fixed in the program.
            string dosya = Path.Combine(ProgramKlasoru, "yonetici.txt");
            // The file is restored in finally because Temizle does not touch yonetici.txt, and
            // later tests rely on the shipped password.
            string eski = File.ReadAllText(dosya);
            File.WriteAllText(dosya, "1234");
            try
            {
                // Nothing is restarted between writing the file and clicking, which shows the file
                // is read on each login attempt.
                giris.Text = "1234";
                Tikla("buttonGiris");
                Assert.False(panel.Visible);
            }
            finally { File.WriteAllText(dosya, eski); }
        }

        [Fact]
        public void BaglantiTest_EksikBilgiUyarirYanlisSifreHatayiDogruGirisBaglantiyiLoglar()
        {
            ProgramiAc();
            // With every box empty the button gives up before connecting, so its one dialog is the
            // warning.
            Tikla("buttonBaglantiTest");
            Assert.Single(Diyaloglar);

            Label durum = Kontrol<Label>("labelServerDurum");
            SunucuBilgileriniDoldur("yanlis");
            Tikla("buttonBaglantiTest");
            // The test runs asynchronously; Bekle pumps messages until the label leaves its
            // Bağlanıyor... state.
            Bekle(() => durum.Text != "Bağlanıyor...");

            Assert.Equal("Bağlantı Başarısız", durum.Text);
            // The server's own error text reaches the log as the exception message.
            Assert.Contains("Bağlantı hatası: Login failed for user 'sa'.", Ekran);

            // Only the password changes; the other boxes keep what SunucuBilgileriniDoldur set.
            Kontrol<TextBox>("textBoxSERVERsifre").Text = Sunucu.Sifre;
            Tikla("buttonBaglantiTest");
            Bekle(() => durum.Text != "Bağlanıyor...");

            Assert.Equal("Server Bağlandı", durum.Text);
            Assert.Contains("Server bağlantısı başarılı.", Ekran);
        }

        [Fact]
        public void FirmaKaydet_SadeceBasariliTesttenSonraKaydeder()
        {
            ProgramiAc();
            SunucuBilgileriniDoldur("yanlis");
            Tikla("buttonFirmaKaydet");
            // A failed connection test raises one dialog, and waiting on the count is how the test
            // knows the async save has finished.
            Bekle(() => Diyaloglar.Count == 1);

            Assert.Equal("İşlem Başarısız", Kontrol<Label>("labelServerDurum").Text);
            // Neither setting file was written, so both readers return empty strings.
            Assert.Equal("", Ayarlar.FirmaAdiOku());
            Assert.Equal("", Ayarlar.ServerBaglantiOku());

            SunucuBilgileriniDoldur(Sunucu.Sifre);
            Tikla("buttonFirmaKaydet");
            // The second dialog marks the successful save.
            Bekle(() => Diyaloglar.Count == 2);

            Assert.Equal("Firma A", Ayarlar.FirmaAdiOku());
            SqlConnectionStringBuilder kayitli = new SqlConnectionStringBuilder(Ayarlar.ServerBaglantiOku());
            // The saved string is parsed back and compared field by field, which checks the four
            // values passed to ConnectionStringOlustur.
            Assert.Equal(new[] { Sunucu.Adres, "Vega", "sa", Sunucu.Sifre }, new[] { kayitli.DataSource, kayitli.InitialCatalog, kayitli.UserID, kayitli.Password });
        }

        [Fact]
        public void Acilis_ProgramKayitliBaglantiyiTestEderVeAktarimiKendiBaslatir()
        {
            // One waiting order, saved settings and transfer switched on should make the program
            // transfer without any click.
            Siparisler("('S1', '8690001', 2)");
            Ayarlar.FirmaAdiKaydet("Firma A");
            Ayarlar.ServerBaglantiKaydet(Sunucu.BaglantiCumlesi());
            Ayarlar.VegaAyarKaydet(true, AktarimKlasoru, 60);
            Directory.CreateDirectory(AktarimKlasoru);

            // The built program runs in its own mono process from the test's program folder, so it
            // reads the same setting files and writes the same log.
            using (Process program = Process.Start(new ProcessStartInfo("mono", "\"" + Path.Combine(ProgramKlasoru, "brateRia.exe") + "\"") { UseShellExecute = false }))
            {
                // Kill in finally ends the program even if the wait times out; the log line for
                // one updated row marks the completed transfer of S1.
                try { Bekle(() => LogDosyasi.Contains("Güncellenen satır: 1")); }
                finally { program.Kill(); program.WaitForExit(); }
            }

            Assert.Contains("Otomatik server bağlantısı başarılı.", LogDosyasi);
            Assert.True(File.Exists(Path.Combine(AktarimKlasoru, "S1.txt")));
        }

        [Fact]
        public void Acilis_KayitliAyarlariYukler()
        {
            Ayarlar.FirmaAdiKaydet("Firma A");
            Ayarlar.VegaAyarKaydet(true, AktarimKlasoru, 30);

            // The settings are loaded during start-up, before any window is opened from the tray.
            Baslat();

            Assert.Equal("Firma A", Kontrol<TextBox>("textBoxFirmaAdi").Text);
            Assert.True(Kontrol<CheckBox>("checkBoxVega").Checked);
            Assert.Equal(AktarimKlasoru, Kontrol<TextBox>("textBoxVega").Text);
            Assert.Equal(30, Kontrol<NumericUpDown>("numericUpDownVegaSure").Value);
        }

        [Fact]
        public void VegaKaydet_KlasoruOlusturupAyarlariKaydeder()
        {
            ProgramiAc();
            Kontrol<TextBox>("textBoxVega").Text = AktarimKlasoru;
            Kontrol<NumericUpDown>("numericUpDownVegaSure").Value = 30;

            // The folder does not exist before the click, so the save must create it.
            Tikla("buttonVegaKaydet");

            Assert.True(Directory.Exists(AktarimKlasoru));
            // Vega was never checked, so the first line is False; the lines follow the order in
            // which VegaAyarKaydet writes them.
            Assert.Equal(new[] { "False", AktarimKlasoru, "30" }, Ayarlar.VegaAyarOku());
        }

        [Fact]
        public void VegaKaydet_KlasorYoksaUyarirVeKaydetmez()
        {
            ProgramiAc();

            // textBoxVega is left empty, so the save warns and writes no vega.txt.
            Tikla("buttonVegaKaydet");

            Assert.Single(Diyaloglar);
            // VegaAyarOku returns an empty array when vega.txt is missing.
            Assert.Empty(Ayarlar.VegaAyarOku());
        }

        [Fact]
        public void VegaKutusu_DegisinceHemenKaydeder()
        {
            ProgramiAc();
            Kontrol<TextBox>("textBoxVega").Text = AktarimKlasoru;

            // Checking the box saves without a button press; 15 is the seconds box's untouched
            // value.
            Kontrol<CheckBox>("checkBoxVega").Checked = true;

            Assert.Equal(new[] { "True", AktarimKlasoru, "15" }, Ayarlar.VegaAyarOku());
        }

        [Fact]
        public void Aktarim_SiparisBasinaDosyaYazarKaydederVeSunucudaTamamlar()
        {
            // Three rows make two orders: S1 with two lines and S2 with one, so there is one file
            // per order.
            Siparisler("('S1', '8690001', 2), ('S1', '8690002', 5), ('S2', '8690003', 1)");
            AktarimiHazirla();

            Tikla("buttonVegaBaslat");
            Bekle(() => Ekran.Contains("Toplam sipariş"));

            Assert.Equal(new[] { "8690001;2", "8690002;5" }, File.ReadAllLines(Path.Combine(AktarimKlasoru, "S1.txt")));
            Assert.Equal(new[] { "8690003;1" }, File.ReadAllLines(Path.Combine(AktarimKlasoru, "S2.txt")));
            // Güncellenen satır counts server rows, so S1 reports 2 and S2 reports 1.
            Assert.Contains("Sipariş: S1 | Server güncellendi. | Güncellenen satır: 2", Ekran);
            Assert.Contains("Sipariş: S2 | Server güncellendi. | Güncellenen satır: 1", Ekran);
            Assert.True(AktarimKayit.AktarildiMi("Firma A", "S1") && AktarimKayit.AktarildiMi("Firma A", "S2"));
            // No row is left with Aktarildi = 0.
            Assert.Empty(Bekleyenler());
        }

        [Fact]
        public void Aktarim_EksikBarkodluSiparisAtlanirVeHerCalismadaLoglanir()
        {
            // The NULL barcode arrives as a blank string; that one blank line should skip all of
            // S3, while S1 still goes through.
            Siparisler("('S1', '8690001', 2), ('S3', NULL, 1), ('S3', '8690004', 1)");
            AktarimiHazirla();
            // Five seconds lets the timer run a second time well inside Bekle's 30-second limit.
            Kontrol<NumericUpDown>("numericUpDownVegaSure").Value = 5;

            Tikla("buttonVegaBaslat");
            // The second "eksik barkod" line comes from the timer's next run.
            Bekle(() => Ekran.Split('\n').Count(x => x.Contains("HATA: S3 siparişinde eksik barkod var.")) == 2);

            Assert.False(File.Exists(Path.Combine(AktarimKlasoru, "S3.txt")));
            Assert.False(AktarimKayit.AktarildiMi("Firma A", "S3"));
            // Both S3 rows stay waiting and S1 is gone, so skipping S3 did not hold S1 back.
            Assert.Equal(new[] { "S3", "S3" }, Bekleyenler());
        }

        [Fact]
        public void Aktarim_DahaOnceKaydedilenSiparisSadeceSunucuyuGunceller()
        {
            Siparisler("('S1', '8690001', 2)");
            // A record line for S1 is written up front with no file behind it, so the run treats
            // the order as already transferred.
            AktarimKayit.Kaydet("Firma A", "S1", Path.Combine(AktarimKlasoru, "S1.txt"));
            AktarimiHazirla();

            Tikla("buttonVegaBaslat");
            Bekle(() => Ekran.Contains("Toplam sipariş"));

            Assert.Contains("Sipariş: S1 | Daha önce dosya oluşturulmuş. Sadece server güncellenecek.", Ekran);
            // No file appears, so the run did not write it again, yet the server row is still
            // marked done.
            Assert.False(File.Exists(Path.Combine(AktarimKlasoru, "S1.txt")));
            Assert.Empty(Bekleyenler());
        }

        [Fact]
        public void Durdur_OtomatikCalismayiKeser()
        {
            AktarimiHazirla();
            Tikla("buttonVegaBaslat");
            Bekle(() => Ekran.Contains("Toplam sipariş"));

            Menu("Vega Durdur");

            // The tray's stop item disables the timer that drives the repeated runs.
            Assert.False(Kontrol<Timer>("_vegaTimer").Enabled);
            Assert.Equal("Durduruldu", Kontrol<Label>("labelVegaDurum").Text);
        }

        [Fact]
        public void OtomatikBaslat_KutuRunKaydiniYazarVeSiler()
        {
            ProgramiAc();
            CheckBox kutu = Kontrol<CheckBox>("checkBoxOtomatikBaslat");

            // Setting Checked writes the Run value at once: the quoted assembly path under the
            // name brateRia.
            kutu.Checked = true;
            using (RegistryKey run = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Run"))
                Assert.Equal("\"" + typeof(Form1).Assembly.Location + "\"", run.GetValue("brateRia"));

            kutu.Checked = false;
            Assert.False(OtomatikBaslat.AktifMi());
        }

        [Fact]
        public void Log_EkranaVeDosyayaYazarTemizleSadeceEkraniSilerKlasorAcilir()
        {
            ProgramiAc();
            // Stopping writes a log line that goes both to the on-screen box and to today's log
            // file.
            Menu("Vega Durdur");
            Assert.Contains("Vega otomatik çalışma durduruldu.", Ekran);
            Assert.Contains("Vega otomatik çalışma durduruldu.", LogDosyasi);

            // Clearing empties only the box; the file keeps the line.
            Tikla("buttonLogTemizle");
            Assert.Equal("", Ekran);
            Assert.Contains("Vega otomatik çalışma durduruldu.", LogDosyasi);

            // Without Explorer (stubs/explorer.exe here) Process.Start throws and a dialog shows.
            Tikla("buttonLogKlasor");
            Assert.Empty(Diyaloglar);
        }

        private void Siparisler(string satirlar)
        {
            // The argument is pasted in as the VALUES list, so callers pass SQL tuples such as
            // ('S1', '8690001', 2).
            Sunucu.Calistir("INSERT INTO VegaSiparis (SiparisNo, Barkod, Miktar) VALUES " + satirlar);
        }

        /// <summary>
        /// Returns one entry per waiting row, so an order appears once for each of its line items.
        /// </summary>
        private string[] Bekleyenler()
        {
            // Run on the pool: blocking on the form's synchronization context would deadlock.
            return Task.Run(() => VegaEntegrasyon.SiparisleriGetirAsync(Sunucu.BaglantiCumlesi())).Result.Select(x => x.SiparisNo).ToArray();
        }

        /// <summary>
        /// A saved company and connection, the window open, the folder chosen and Vega checked.
        /// </summary>
        private void AktarimiHazirla()
        {
            Ayarlar.FirmaAdiKaydet("Firma A");
            Ayarlar.ServerBaglantiKaydet(Sunucu.BaglantiCumlesi());
            Directory.CreateDirectory(AktarimKlasoru);
            // The company and connection are saved before the window opens, so the form can load
            // them at start-up.
            ProgramiAc();
            Kontrol<TextBox>("textBoxVega").Text = AktarimKlasoru;
            // Checking Vega last saves the folder typed just before it, as
            // VegaKutusu_DegisinceHemenKaydeder shows.
            Kontrol<CheckBox>("checkBoxVega").Checked = true;
        }
    }
}
