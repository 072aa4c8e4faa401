/*
 * Runs a Windows Forms window that lives mostly in the system tray and moves order lines from a
 * SQL Server connection into files in a chosen folder. On load it restores saved settings through
 * Ayarlar and tests the stored connection. If settings were found and the checkbox is on, it
 * starts a WinForms timer whose ticks call VegaAktarimAsync, and the _vegaIslemDevamEdiyor flag
 * keeps those runs from overlapping. Minimizing or closing only hides the window, so the timer
 * keeps running until the tray menu's exit item is used. Every status line goes through LogYaz,
 * which writes to both the on-screen box and LogHelper.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace brateRia
{
    public class Form1 : Form
    {
        /// <summary>
        /// This is the System.Windows.Forms timer, so Tick runs on the UI thread. An awaiting tick
        /// therefore does not block the next one, and _vegaIslemDevamEdiyor is what stops
        /// overlapping runs.
        /// </summary>
        private readonly Timer _vegaTimer = new Timer();
        /// <summary>
        /// Set while code assigns checkbox values, so the CheckedChanged handlers return early
        /// instead of saving what was just loaded.
        /// </summary>
        private bool _ayarlarYukleniyor;
        /// <summary>
        /// Only the tray exit item sets this. Until then, Form1_FormClosing turns a user close into
        /// a hide.
        /// </summary>
        private bool _gercekKapatma;
        /// <summary>
        /// True between Start and Stop of the automatic loop. VegaAktarimAsync checks it before
        /// each order, so a stop takes effect between orders.
        /// </summary>
        private bool _vegaCalisiyor;
        /// <summary>
        /// True while a transfer run is awaiting. It blocks a second concurrent run and blocks the
        /// tray exit item.
        /// </summary>
        private bool _vegaIslemDevamEdiyor;

        private IContainer components;
        private GroupBox groupBoxServer;
        private Label labelFirmaAdi;
        private TextBox textBoxFirmaAdi;
        private Button buttonFirmaKaydet;
        private Button buttonBaglantiTest;
        private Label labelServerDurum;
        private TabControl tabControlEntegrasyonlar;
        private TabPage tabPageVega;
        private TabPage tabPageBayt;
        private CheckBox checkBoxVega;
        private Button buttonVegaBaslat;
        private NumericUpDown numericUpDownVegaSure;
        private Label labelKontrolSuresi;
        private Button buttonVegaKlasorSec;
        private TextBox textBoxVega;
        private Label labelVegaKlasor;
        private Button buttonVegaDurdur;
        private Button buttonVegaKaydet;
        private Label labelVegaDurum;
        private RichTextBox richTextBoxLog;
        private Panel panelLog;
        private Label labelLog;
        private CheckBox checkBoxOtomatikBaslat;
        private Button buttonLogKlasor;
        private Button buttonLogTemizle;
        private Panel panelLogBaslik;
        private NotifyIcon notifyIcon1;
        private Label labelSERVERsifre;
        private Label labelSERVERkullaniciAdi;
        private Label labelSERVERdbAdi;
        private Label labelSERVERyolu;
        private TextBox textBoxSERVERsifre;
        private TextBox textBoxSERVERkullaniciAdi;
        private TextBox textBoxSERVERdbAdi;
        private TextBox textBoxSERVERyolu;
        private Panel panelGizle;
        private Label labelGiris;
        private TextBox textBoxGiris;
        private Button buttonGiris;
        private Button buttonGizle;

        /// <summary>
        /// Events are wired after InitializeComponent because the controls and notifyIcon1 only
        /// exist after that call.
        /// </summary>
        public Form1()
        {
            InitializeComponent();

            Load += Form1_Load;
            _vegaTimer.Tick += VegaTimer_Tick;

            Resize += Form1_Resize;

            FormClosing += Form1_FormClosing;
            notifyIcon1.DoubleClick += NotifyIcon1_DoubleClick;

            // Reuses the form icon, which InitializeComponent loads from resources, so the tray
            // icon matches the window.
            notifyIcon1.Icon = this.Icon;

            SistemTepsisiMenuOlustur();

            // The window starts hidden in the tray. Shown fires after Load, so settings are
            // already restored and the loop may already be running.
            Shown += delegate
            {
                WindowState = FormWindowState.Minimized;
                ShowInTaskbar = false;
                Hide();
            };
        }

        /// <summary>
        /// The finally block runs on every path, including the early return when no connection
        /// string is saved. ayarlarHazir stays false in that case, so nothing starts. ayarlarHazir
        /// is set before the connection test, so a failed test still lets the loop start if the
        /// checkbox is on and a folder is set.
        /// </summary>
        private async void Form1_Load(object sender, EventArgs e)
        {
            bool ayarlarHazir = false;
            // The login panel is docked Fill inside groupBoxServer. It covers only the connection
            // fields until the correct password is entered.
            panelGizle.Visible = true;
            panelGizle.BringToFront();
            textBoxGiris.UseSystemPasswordChar = true;

            try
            {
                VegaAyarlariYukle();

                // Assigning Checked raises CheckedChanged. The flag keeps that handler from
                // writing the value back to the startup setting.
                _ayarlarYukleniyor = true;
                try { checkBoxOtomatikBaslat.Checked = OtomatikBaslat.AktifMi(); }
                finally { _ayarlarYukleniyor = false; }

                textBoxFirmaAdi.Text = Ayarlar.FirmaAdiOku();

                string connectionString = Ayarlar.ServerBaglantiOku();
                if (string.IsNullOrWhiteSpace(connectionString))
                    return;

                // Splits the saved connection string back into its parts so the four text boxes
                // show what is stored.
                SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(connectionString);
                textBoxSERVERyolu.Text = builder.DataSource;
                textBoxSERVERdbAdi.Text = builder.InitialCatalog;
                textBoxSERVERkullaniciAdi.Text = builder.UserID;
                textBoxSERVERsifre.Text = builder.Password;
                ayarlarHazir = true;

                labelServerDurum.Text = "Bağlanıyor...";
                labelServerDurum.ForeColor = Color.Yellow;

                await ConnectionHelper.BaglantiTestAsync(connectionString);

                labelServerDurum.Text = "Server Bağlandı";
                labelServerDurum.ForeColor = Color.Lime;
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Otomatik server bağlantısı başarılı." + Environment.NewLine);
            }
            catch (Exception hata)
            {
                labelServerDurum.Text = "Bağlantı Başarısız";
                labelServerDurum.ForeColor = Color.Red;
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - " + hata.Message + Environment.NewLine);
            }
            finally
            {
                if (ayarlarHazir && checkBoxVega.Checked && !string.IsNullOrWhiteSpace(textBoxVega.Text)) buttonVegaBaslat_Click(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Builds the tray menu. Its start and stop items call the same handlers as the buttons, so
        /// both paths share one set of rules.
        /// </summary>
        private void SistemTepsisiMenuOlustur()
        {
            ContextMenuStrip contextMenu = new ContextMenuStrip();
            contextMenu.Items.Add("Programı Aç", null, delegate { ProgramiGoster(); });
            contextMenu.Items.Add("Vega Başlat", null, delegate { buttonVegaBaslat_Click(null, EventArgs.Empty); });
            contextMenu.Items.Add("Vega Durdur", null, delegate { buttonVegaDurdur_Click(null, EventArgs.Empty); });
            contextMenu.Items.Add(new ToolStripSeparator());
            contextMenu.Items.Add("Programı Kapat", null, delegate
            {
                // Exiting mid-run could leave an order's file written but the server not yet
                // updated, so exit is refused while a run is in progress.
                if (_vegaIslemDevamEdiyor)
                {
                    MessageBox.Show("Aktarım devam ediyor. Lütfen işlemin bitmesini bekleyin.");
                    return;
                }

                _gercekKapatma = true;
                _vegaTimer.Stop();
                notifyIcon1.Visible = false;
                Application.Exit();
            });

            notifyIcon1.ContextMenuStrip = contextMenu;
            notifyIcon1.Visible = true;
        }

        private void ProgramiGoster()
        {
            Show();
            ShowInTaskbar = true;
            WindowState = FormWindowState.Normal;
            Activate();
        }

        private void NotifyIcon1_DoubleClick(object sender, EventArgs e)
        {
            ProgramiGoster();
        }

        /// <summary>
        /// Minimizing hides the window and removes it from the taskbar. Only the tray double-click
        /// or menu brings it back.
        /// </summary>
        private void Form1_Resize(object sender, EventArgs e)
        {
            if (WindowState == FormWindowState.Minimized)
            {
                Hide();
                ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// Only user-initiated closes are turned into a hide. Other close reasons, such as a
        /// Windows shutdown, or a close after _gercekKapatma is set, go through normally.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!_gercekKapatma && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
                ShowInTaskbar = false;
            }
        }

        /// <summary>
        /// The password is not required, but the other four fields are. Nothing is saved unless
        /// BaglantiTestAsync completes without throwing, so a failed test leaves the old settings
        /// untouched.
        /// </summary>
        private async void buttonFirmaKaydet_Click(object sender, EventArgs e)
        {
            buttonFirmaKaydet.Enabled = false;
            try
            {
                if (string.IsNullOrWhiteSpace(textBoxFirmaAdi.Text)
                    || string.IsNullOrWhiteSpace(textBoxSERVERyolu.Text)
                    || string.IsNullOrWhiteSpace(textBoxSERVERdbAdi.Text)
                    || string.IsNullOrWhiteSpace(textBoxSERVERkullaniciAdi.Text))
                {
                    MessageBox.Show("Bağlantı bilgilerini eksiksiz doldurun.");
                    return;
                }

                var connectionString = ConnectionHelper.ConnectionStringOlustur(
                    textBoxSERVERyolu.Text,
                    textBoxSERVERdbAdi.Text,
                    textBoxSERVERkullaniciAdi.Text,
                    textBoxSERVERsifre.Text);

                labelServerDurum.Text = "Bağlanıyor...";
                labelServerDurum.ForeColor = Color.Yellow;

                await ConnectionHelper.BaglantiTestAsync(connectionString);
                Ayarlar.FirmaAdiKaydet(textBoxFirmaAdi.Text);
                Ayarlar.ServerBaglantiKaydet(connectionString);

                labelServerDurum.Text = "Server Bağlandı";
                labelServerDurum.ForeColor = Color.Lime;
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Bağlantı ayarları kaydedildi." + Environment.NewLine);
                MessageBox.Show("Bağlantı ayarları başarıyla kaydedildi.");
            }
            catch (Exception hata)
            {
                labelServerDurum.Text = "İşlem Başarısız";
                labelServerDurum.ForeColor = Color.Red;
                MessageBox.Show(hata.Message);
            }
            finally
            {
                buttonFirmaKaydet.Enabled = true;
            }
        }

        /// <summary>
        /// Tests the values typed into the boxes without saving them. The saved connection string
        /// is unchanged whatever the result.
        /// </summary>
        private async void buttonBaglantiTest_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(textBoxSERVERyolu.Text)
                || string.IsNullOrWhiteSpace(textBoxSERVERdbAdi.Text)
                || string.IsNullOrWhiteSpace(textBoxSERVERkullaniciAdi.Text))
            {
                MessageBox.Show("Server bağlantı bilgilerini doldurun.");
                return;
            }

            buttonBaglantiTest.Enabled = false;
            labelServerDurum.Text = "Bağlanıyor...";
            labelServerDurum.ForeColor = Color.Yellow;

            try
            {
                await ConnectionHelper.BaglantiTestAsync(ConnectionHelper.ConnectionStringOlustur(
                    textBoxSERVERyolu.Text,
                    textBoxSERVERdbAdi.Text,
                    textBoxSERVERkullaniciAdi.Text,
                    textBoxSERVERsifre.Text));
                labelServerDurum.Text = "Server Bağlandı";
                labelServerDurum.ForeColor = Color.Lime;
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Server bağlantısı başarılı." + Environment.NewLine);
            }
            catch (Exception hata)
            {
                labelServerDurum.Text = "Bağlantı Başarısız";
                labelServerDurum.ForeColor = Color.Red;
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Bağlantı hatası: " + hata.Message + Environment.NewLine);
            }
            finally
            {
                buttonBaglantiTest.Enabled = true;
            }
        }

        private void buttonVegaKlasorSec_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.Description = "Vega sipariş aktarım klasörünü seçin.";
                // Starts the dialog at the current folder only if it exists. Otherwise the
                // dialog's default location is used.
                if (Directory.Exists(textBoxVega.Text))
                    dialog.SelectedPath = textBoxVega.Text;

                if (dialog.ShowDialog() == DialogResult.OK)
                    textBoxVega.Text = dialog.SelectedPath;
            }
        }

        private void buttonVegaKaydet_Click(object sender, EventArgs e)
        {
            try
            {
                string klasor = textBoxVega.Text.Trim();

                if (string.IsNullOrWhiteSpace(klasor))
                {
                    MessageBox.Show("Vega aktarım klasörünü seçin.");
                    return;
                }

                // Creates the folder if it is missing, so a typed path that does not exist yet is
                // accepted. The call does nothing if the folder already exists.
                Directory.CreateDirectory(klasor);
                // Saves three values in the order VegaAyarlariYukle reads them back: enabled flag,
                // folder, seconds.
                Ayarlar.VegaAyarKaydet(checkBoxVega.Checked, klasor, (int)numericUpDownVegaSure.Value);
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Vega ayarları kaydedildi." + Environment.NewLine);
                MessageBox.Show("Vega ayarları kaydedildi.");
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message);
            }
        }

        /// <summary>
        /// Expects at least three strings: a bool, a folder and a seconds value. Fewer than three
        /// leaves the designer defaults in place. A seconds value outside the NumericUpDown range
        /// is ignored rather than clamped. For example, "2" is below the minimum of 5, so the
        /// default of 15 stays.
        /// </summary>
        private void VegaAyarlariYukle()
        {
            _ayarlarYukleniyor = true;
            try
            {
                string[] ayarlar = Ayarlar.VegaAyarOku();
                if (ayarlar.Length < 3) return;

                bool vegaAktif;
                if (bool.TryParse(ayarlar[0], out vegaAktif))
                    checkBoxVega.Checked = vegaAktif;

                textBoxVega.Text = ayarlar[1];

                int saniye;
                if (int.TryParse(ayarlar[2], out saniye) && saniye >= numericUpDownVegaSure.Minimum && saniye <= numericUpDownVegaSure.Maximum)
                    numericUpDownVegaSure.Value = saniye;
            }
            finally
            {
                _ayarlarYukleniyor = false;
            }
        }

        /// <summary>
        /// Reads all lines once, groups them by SiparisNo and handles one group per order. For each
        /// order it writes a file only if AktarimKayit has no record of that company and order
        /// number. It calls SiparisTamamlaAsync in both cases, so an order whose file exists but
        /// whose server update failed earlier is finished on a later run. Any exception ends the
        /// whole run, and the still-running timer tries again on the next tick.
        /// </summary>
        private async Task VegaAktarimAsync()
        {
            if (!checkBoxVega.Checked)
            {
                MessageBox.Show("Vega entegrasyonunu aktif edin.");
                return;
            }

            buttonVegaBaslat.Enabled = false;

            try
            {
                labelVegaDurum.Text = "Siparişler kontrol ediliyor";
                labelVegaDurum.ForeColor = Color.Yellow;

                string connectionString = Ayarlar.ServerBaglantiOku();
                string klasor = textBoxVega.Text.Trim();

                if (string.IsNullOrWhiteSpace(connectionString))
                    throw new Exception("Server bağlantısı kaydedilmemiş.");

                if (string.IsNullOrWhiteSpace(klasor))
                    throw new Exception("Vega klasörü seçilmemiş.");

                List<VegaSiparisSatiri> satirlar = await VegaEntegrasyon.SiparisleriGetirAsync(connectionString);

                List<IGrouping<string, VegaSiparisSatiri>> gruplar = satirlar.GroupBy(x => x.SiparisNo).ToList();

                foreach (var grup in gruplar)
                {
                    // Checked before every order, so stopping or unchecking mid-run finishes the
                    // current order and skips the rest.
                    if (!_vegaCalisiyor || !checkBoxVega.Checked) break;

                    string siparisNo = grup.Key;
                    // Read again for each order, so a company name saved mid-run applies to the
                    // following orders.
                    string firma = Ayarlar.FirmaAdiOku();
                    var siparisSatirlari = grup.ToList();

                    // An order with any blank barcode is skipped entirely. No file is written and
                    // the server is not updated, so the order comes back on every run until the
                    // data is fixed.
                    if (siparisSatirlari.Any(x => string.IsNullOrWhiteSpace(x.Barkod)))
                    {
                        LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - HATA: " + siparisNo + " siparişinde eksik barkod var." + Environment.NewLine);
                        continue;
                    }

                    if (!AktarimKayit.AktarildiMi(firma, siparisNo))
                    {
                        // File creation runs on a thread-pool thread to keep the UI responsive.
                        // The record is saved only after the file path is returned.
                        string dosyaYolu = await Task.Run(() => VegaEntegrasyon.VegaDosyasiOlustur(klasor, siparisNo, siparisSatirlari));
                        AktarimKayit.Kaydet(firma, siparisNo, dosyaYolu);
                        LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Sipariş: " + siparisNo + " | Dosya oluşturuldu: " + dosyaYolu + Environment.NewLine);
                    }
                    else
                    {
                        LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Sipariş: " + siparisNo + " | Daha önce dosya oluşturulmuş. Sadece server güncellenecek." + Environment.NewLine);
                    }

                    int guncellenen = await VegaEntegrasyon.SiparisTamamlaAsync(connectionString, siparisNo);
                    LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Sipariş: " + siparisNo + " | Server güncellendi. | Güncellenen satır: " + guncellenen + Environment.NewLine);
                }

                // The total counts every order group, including ones skipped for missing barcodes
                // or left unprocessed after a stop.
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Toplam sipariş: " + gruplar.Count + Environment.NewLine);

                labelVegaDurum.Text = _vegaCalisiyor && checkBoxVega.Checked ? "Otomatik kontrol aktif" : "Durduruldu";
                labelVegaDurum.ForeColor = _vegaCalisiyor && checkBoxVega.Checked ? Color.Lime : Color.Orange;
            }
            catch (Exception hata)
            {
                labelVegaDurum.Text = "Hata";
                labelVegaDurum.ForeColor = Color.Red;
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - HATA: " + hata.Message + Environment.NewLine);
            }
            finally
            {
                buttonVegaBaslat.Enabled = true;
            }
        }

        /// <summary>
        /// Also called directly from buttonVegaBaslat_Click. Being async void, that call returns to
        /// the caller at the first await.
        /// </summary>
        private async void VegaTimer_Tick(object sender, EventArgs e)
        {
            if (!_vegaCalisiyor || !checkBoxVega.Checked || _vegaIslemDevamEdiyor)
                return;

            _vegaIslemDevamEdiyor = true;
            try
            {
                await VegaAktarimAsync();
            }
            finally
            {
                _vegaIslemDevamEdiyor = false;
            }
        }

        /// <summary>
        /// A second click while running does nothing. The interval is taken from the NumericUpDown
        /// at start time, so a later change only applies after Stop and Start. For example, 15
        /// gives 15,000 ms, and the allowed 5 to 3600 range gives 5,000 to 3,600,000 ms.
        /// </summary>
        private void buttonVegaBaslat_Click(object sender, EventArgs e)
        {
            if (!checkBoxVega.Checked)
            {
                MessageBox.Show("Vega entegrasyonunu aktif edin.");
                return;
            }

            if (_vegaCalisiyor)
                return;

            _vegaCalisiyor = true;
            _vegaTimer.Interval = (int)numericUpDownVegaSure.Value * 1000;
            _vegaTimer.Start();

            labelVegaDurum.Text = "Otomatik çalışma aktif";
            labelVegaDurum.ForeColor = Color.Lime;

            // Runs a transfer immediately instead of waiting one full interval for the first tick.
            VegaTimer_Tick(null, EventArgs.Empty);
        }

        /// <summary>
        /// Saves the current folder and seconds along with the flag, so toggling the checkbox also
        /// saves any unsaved edits in those fields.
        /// </summary>
        private void checkBoxVega_CheckedChanged(object sender, EventArgs e)
        {
            if (_ayarlarYukleniyor) return;
            try
            {
                Ayarlar.VegaAyarKaydet(checkBoxVega.Checked, textBoxVega.Text.Trim(), (int)numericUpDownVegaSure.Value);
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Vega entegrasyonu " + (checkBoxVega.Checked ? "aktif" : "pasif") + " olarak kaydedildi." + Environment.NewLine);
            }
            catch (Exception hata) { MessageBox.Show(hata.Message); }
        }

        /// <summary>
        /// Stopping does not cancel a run that is awaiting. It only makes that run stop before its
        /// next order.
        /// </summary>
        private void buttonVegaDurdur_Click(object sender, EventArgs e)
        {
            _vegaCalisiyor = false;
            _vegaTimer.Stop();

            labelVegaDurum.Text = "Durduruldu";
            labelVegaDurum.ForeColor = Color.Orange;
            LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Vega otomatik çalışma durduruldu." + Environment.NewLine);
        }

        /// <summary>
        /// Can be called from any thread. Off the UI thread, the call is re-posted with BeginInvoke
        /// so the RichTextBox is only touched on the thread that owns it.
        /// </summary>
        private void LogYaz(string mesaj)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<string>(LogYaz), mesaj);
                return;
            }

            richTextBoxLog.AppendText(mesaj);

            // A failure writing the log file is shown only on screen, so it never interrupts the
            // transfer that is logging.
            try { LogHelper.Yaz(mesaj); }
            catch (Exception hata) { richTextBoxLog.AppendText(DateTime.Now.ToString("HH:mm:ss") + " - Log dosyasına yazılamadı: " + hata.Message + Environment.NewLine); }

            // Keeps the on-screen log bounded by cutting the oldest text. For example, at 100,200
            // characters the first 25,200 are removed, leaving the last 75,000.
            if (richTextBoxLog.TextLength > 100000)
            {
                richTextBoxLog.Select(0, richTextBoxLog.TextLength - 75000);
                richTextBoxLog.SelectedText = "";
            }

            richTextBoxLog.SelectionStart = richTextBoxLog.TextLength;
            richTextBoxLog.ScrollToCaret();
        }

        /// <summary>
        /// If the change fails, the checkbox is reset from OtomatikBaslat.AktifMi so it shows the
        /// real state. The flag stops that reset from re-entering this handler.
        /// </summary>
        private void checkBoxOtomatikBaslat_CheckedChanged(object sender, EventArgs e)
        {
            if (_ayarlarYukleniyor) return;

            try
            {
                OtomatikBaslat.Ayarla(checkBoxOtomatikBaslat.Checked);
                LogYaz(DateTime.Now.ToString("HH:mm:ss") + " - Windows otomatik başlatma " + (checkBoxOtomatikBaslat.Checked ? "aktif edildi." : "pasif edildi.") + Environment.NewLine);
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message);
                _ayarlarYukleniyor = true;
                try { checkBoxOtomatikBaslat.Checked = OtomatikBaslat.AktifMi(); }
                finally { _ayarlarYukleniyor = false; }
            }
        }

        private void buttonLogTemizle_Click(object sender, EventArgs e)
        {
            richTextBoxLog.Clear();
        }

        private void buttonLogKlasor_Click(object sender, EventArgs e)
        {
            try
            {
                Directory.CreateDirectory(LogHelper.LogKlasoru);
                // The path is quoted so a folder path containing spaces reaches explorer.exe as
                // one argument.
                System.Diagnostics.Process.Start("explorer.exe", "\"" + LogHelper.LogKlasoru + "\"");
            }
            catch (Exception hata)
            {
                MessageBox.Show(hata.Message);
            }
        }

        /// <summary>
        /// The box is cleared on both success and failure, so a typed password does not stay in the
        /// control.
        /// </summary>
        private void buttonGiris_Click(object sender, EventArgs e)
        {
            if (textBoxGiris.Text == Ayarlar.YoneticiSifreOku())
            {
                panelGizle.Visible = false;
                textBoxGiris.Clear();
            }
            else
            {
                MessageBox.Show("Şifre hatalı!", "Yönetici Girişi", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textBoxGiris.Clear();
                textBoxGiris.Focus();
            }
        }

        /// <summary>
        /// Locks the connection fields again without affecting the running loop.
        /// </summary>
        private void buttonGizle_Click(object sender, EventArgs e)
        {
            panelGizle.Visible = true;
            panelGizle.BringToFront();
            textBoxGiris.Clear();
            textBoxGiris.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out every control. The interval NumericUpDown allows 5 to 3600 with a
        /// default of 15. The three top-level controls are docked in reverse of the order they are
        /// added: groupBoxServer at the top, the tab control below it, and panelLog filling the
        /// rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
            this.groupBoxServer = new GroupBox();
            this.labelSERVERsifre = new Label();
            this.labelSERVERkullaniciAdi = new Label();
            this.labelSERVERdbAdi = new Label();
            this.labelSERVERyolu = new Label();
            this.textBoxSERVERsifre = new TextBox();
            this.textBoxSERVERkullaniciAdi = new TextBox();
            this.textBoxSERVERdbAdi = new TextBox();
            this.textBoxSERVERyolu = new TextBox();
            this.labelServerDurum = new Label();
            this.buttonBaglantiTest = new Button();
            this.labelFirmaAdi = new Label();
            this.buttonFirmaKaydet = new Button();
            this.textBoxFirmaAdi = new TextBox();
            this.tabControlEntegrasyonlar = new TabControl();
            this.tabPageVega = new TabPage();
            this.labelVegaDurum = new Label();
            this.buttonVegaKaydet = new Button();
            this.buttonVegaDurdur = new Button();
            this.buttonVegaBaslat = new Button();
            this.numericUpDownVegaSure = new NumericUpDown();
            this.labelKontrolSuresi = new Label();
            this.buttonVegaKlasorSec = new Button();
            this.textBoxVega = new TextBox();
            this.labelVegaKlasor = new Label();
            this.checkBoxVega = new CheckBox();
            this.tabPageBayt = new TabPage();
            this.richTextBoxLog = new RichTextBox();
            this.panelLog = new Panel();
            this.panelLogBaslik = new Panel();
            this.buttonLogTemizle = new Button();
            this.checkBoxOtomatikBaslat = new CheckBox();
            this.buttonLogKlasor = new Button();
            this.labelLog = new Label();
            this.notifyIcon1 = new NotifyIcon(this.components);
            this.panelGizle = new Panel();
            this.textBoxGiris = new TextBox();
            this.labelGiris = new Label();
            this.buttonGiris = new Button();
            this.buttonGizle = new Button();
            this.groupBoxServer.SuspendLayout();
            this.tabControlEntegrasyonlar.SuspendLayout();
            this.tabPageVega.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDownVegaSure)).BeginInit();
            this.panelLog.SuspendLayout();
            this.panelLogBaslik.SuspendLayout();
            this.panelGizle.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxServer
            // 
            this.groupBoxServer.Controls.Add(this.panelGizle);
            this.groupBoxServer.Controls.Add(this.labelSERVERsifre);
            this.groupBoxServer.Controls.Add(this.labelSERVERkullaniciAdi);
            this.groupBoxServer.Controls.Add(this.labelSERVERdbAdi);
            this.groupBoxServer.Controls.Add(this.labelSERVERyolu);
            this.groupBoxServer.Controls.Add(this.textBoxSERVERsifre);
            this.groupBoxServer.Controls.Add(this.textBoxSERVERkullaniciAdi);
            this.groupBoxServer.Controls.Add(this.textBoxSERVERdbAdi);
            this.groupBoxServer.Controls.Add(this.textBoxSERVERyolu);
            this.groupBoxServer.Controls.Add(this.labelServerDurum);
            this.groupBoxServer.Controls.Add(this.buttonBaglantiTest);
            this.groupBoxServer.Controls.Add(this.labelFirmaAdi);
            this.groupBoxServer.Controls.Add(this.buttonFirmaKaydet);
            this.groupBoxServer.Controls.Add(this.textBoxFirmaAdi);
            this.groupBoxServer.Dock = DockStyle.Top;
            this.groupBoxServer.Location = new Point(0, 0);
            this.groupBoxServer.Name = "groupBoxServer";
            this.groupBoxServer.Size = new Size(882, 192);
            this.groupBoxServer.TabIndex = 0;
            this.groupBoxServer.TabStop = false;
            this.groupBoxServer.Text = "Server Bağlantı Ayarları";
            // 
            // labelSERVERsifre
            // 
            this.labelSERVERsifre.AutoSize = true;
            this.labelSERVERsifre.Location = new Point(208, 161);
            this.labelSERVERsifre.Name = "labelSERVERsifre";
            this.labelSERVERsifre.Size = new Size(42, 20);
            this.labelSERVERsifre.TabIndex = 13;
            this.labelSERVERsifre.Text = "Şifre:";
            // 
            // labelSERVERkullaniciAdi
            // 
            this.labelSERVERkullaniciAdi.AutoSize = true;
            this.labelSERVERkullaniciAdi.Location = new Point(158, 125);
            this.labelSERVERkullaniciAdi.Name = "labelSERVERkullaniciAdi";
            this.labelSERVERkullaniciAdi.Size = new Size(93, 20);
            this.labelSERVERkullaniciAdi.TabIndex = 12;
            this.labelSERVERkullaniciAdi.Text = "Kullanıcı adı:";
            // 
            // labelSERVERdbAdi
            // 
            this.labelSERVERdbAdi.AutoSize = true;
            this.labelSERVERdbAdi.Location = new Point(147, 91);
            this.labelSERVERdbAdi.Name = "labelSERVERdbAdi";
            this.labelSERVERdbAdi.Size = new Size(104, 20);
            this.labelSERVERdbAdi.TabIndex = 11;
            this.labelSERVERdbAdi.Text = "Veritabanı adı:";
            // 
            // labelSERVERyolu
            // 
            this.labelSERVERyolu.AutoSize = true;
            this.labelSERVERyolu.Location = new Point(154, 57);
            this.labelSERVERyolu.Name = "labelSERVERyolu";
            this.labelSERVERyolu.Size = new Size(97, 20);
            this.labelSERVERyolu.TabIndex = 10;
            this.labelSERVERyolu.Text = "Server adresi:";
            // 
            // textBoxSERVERsifre
            // 
            this.textBoxSERVERsifre.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSERVERsifre.Location = new Point(270, 158);
            this.textBoxSERVERsifre.Name = "textBoxSERVERsifre";
            this.textBoxSERVERsifre.Size = new Size(375, 25);
            this.textBoxSERVERsifre.TabIndex = 9;
            this.textBoxSERVERsifre.UseSystemPasswordChar = true;
            // 
            // textBoxSERVERkullaniciAdi
            // 
            this.textBoxSERVERkullaniciAdi.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSERVERkullaniciAdi.Location = new Point(270, 125);
            this.textBoxSERVERkullaniciAdi.Name = "textBoxSERVERkullaniciAdi";
            this.textBoxSERVERkullaniciAdi.Size = new Size(375, 25);
            this.textBoxSERVERkullaniciAdi.TabIndex = 8;
            // 
            // textBoxSERVERdbAdi
            // 
            this.textBoxSERVERdbAdi.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSERVERdbAdi.Location = new Point(270, 91);
            this.textBoxSERVERdbAdi.Name = "textBoxSERVERdbAdi";
            this.textBoxSERVERdbAdi.Size = new Size(375, 25);
            this.textBoxSERVERdbAdi.TabIndex = 7;
            // 
            // textBoxSERVERyolu
            // 
            this.textBoxSERVERyolu.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSERVERyolu.Location = new Point(270, 57);
            this.textBoxSERVERyolu.Name = "textBoxSERVERyolu";
            this.textBoxSERVERyolu.Size = new Size(375, 25);
            this.textBoxSERVERyolu.TabIndex = 6;
            // 
            // labelServerDurum
            // 
            this.labelServerDurum.AutoSize = true;
            this.labelServerDurum.BackColor = SystemColors.ActiveCaptionText;
            this.labelServerDurum.ForeColor = Color.Lime;
            this.labelServerDurum.Location = new Point(665, 125);
            this.labelServerDurum.Name = "labelServerDurum";
            this.labelServerDurum.Size = new Size(146, 20);
            this.labelServerDurum.TabIndex = 5;
            this.labelServerDurum.Text = "Bağlantı bekleniyor...";
            // 
            // buttonBaglantiTest
            // 
            this.buttonBaglantiTest.Location = new Point(763, 158);
            this.buttonBaglantiTest.Name = "buttonBaglantiTest";
            this.buttonBaglantiTest.Size = new Size(69, 27);
            this.buttonBaglantiTest.TabIndex = 4;
            this.buttonBaglantiTest.Text = "Test";
            this.buttonBaglantiTest.UseVisualStyleBackColor = true;
            this.buttonBaglantiTest.Click += new EventHandler(this.buttonBaglantiTest_Click);
            // 
            // labelFirmaAdi
            // 
            this.labelFirmaAdi.AutoSize = true;
            this.labelFirmaAdi.Location = new Point(174, 27);
            this.labelFirmaAdi.Name = "labelFirmaAdi";
            this.labelFirmaAdi.Size = new Size(76, 20);
            this.labelFirmaAdi.TabIndex = 1;
            this.labelFirmaAdi.Text = "Firma Adı:";
            // 
            // buttonFirmaKaydet
            // 
            this.buttonFirmaKaydet.Location = new Point(669, 158);
            this.buttonFirmaKaydet.Name = "buttonFirmaKaydet";
            this.buttonFirmaKaydet.Size = new Size(88, 27);
            this.buttonFirmaKaydet.TabIndex = 3;
            this.buttonFirmaKaydet.Text = "Kaydet";
            this.buttonFirmaKaydet.UseVisualStyleBackColor = true;
            this.buttonFirmaKaydet.Click += new EventHandler(this.buttonFirmaKaydet_Click);
            // 
            // textBoxFirmaAdi
            // 
            this.textBoxFirmaAdi.Font = new Font("Segoe UI", 7.8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.textBoxFirmaAdi.Location = new Point(270, 24);
            this.textBoxFirmaAdi.Name = "textBoxFirmaAdi";
            this.textBoxFirmaAdi.Size = new Size(375, 25);
            this.textBoxFirmaAdi.TabIndex = 2;
            // 
            // tabControlEntegrasyonlar
            // 
            this.tabControlEntegrasyonlar.Controls.Add(this.tabPageVega);
            this.tabControlEntegrasyonlar.Controls.Add(this.tabPageBayt);
            this.tabControlEntegrasyonlar.Dock = DockStyle.Top;
            this.tabControlEntegrasyonlar.Location = new Point(0, 192);
            this.tabControlEntegrasyonlar.Name = "tabControlEntegrasyonlar";
            this.tabControlEntegrasyonlar.SelectedIndex = 0;
            this.tabControlEntegrasyonlar.Size = new Size(882, 196);
            this.tabControlEntegrasyonlar.TabIndex = 1;
            // 
            // tabPageVega
            // 
            this.tabPageVega.Controls.Add(this.buttonGizle);
            this.tabPageVega.Controls.Add(this.labelVegaDurum);
            this.tabPageVega.Controls.Add(this.buttonVegaKaydet);
            this.tabPageVega.Controls.Add(this.buttonVegaDurdur);
            this.tabPageVega.Controls.Add(this.buttonVegaBaslat);
            this.tabPageVega.Controls.Add(this.numericUpDownVegaSure);
            this.tabPageVega.Controls.Add(this.labelKontrolSuresi);
            this.tabPageVega.Controls.Add(this.buttonVegaKlasorSec);
            this.tabPageVega.Controls.Add(this.textBoxVega);
            this.tabPageVega.Controls.Add(this.labelVegaKlasor);
            this.tabPageVega.Controls.Add(this.checkBoxVega);
            this.tabPageVega.Location = new Point(4, 29);
            this.tabPageVega.Name = "tabPageVega";
            this.tabPageVega.Padding = new Padding(3);
            this.tabPageVega.Size = new Size(874, 163);
            this.tabPageVega.TabIndex = 0;
            this.tabPageVega.Text = "Vega";
            this.tabPageVega.UseVisualStyleBackColor = true;
            // 
            // labelVegaDurum
            // 
            this.labelVegaDurum.AutoSize = true;
            this.labelVegaDurum.BackColor = Color.Black;
            this.labelVegaDurum.ForeColor = Color.Lime;
            this.labelVegaDurum.Location = new Point(669, 27);
            this.labelVegaDurum.Name = "labelVegaDurum";
            this.labelVegaDurum.Size = new Size(84, 20);
            this.labelVegaDurum.TabIndex = 10;
            this.labelVegaDurum.Text = "Durduruldu";
            // 
            // buttonVegaKaydet
            // 
            this.buttonVegaKaydet.Location = new Point(723, 122);
            this.buttonVegaKaydet.Name = "buttonVegaKaydet";
            this.buttonVegaKaydet.Size = new Size(138, 30);
            this.buttonVegaKaydet.TabIndex = 9;
            this.buttonVegaKaydet.Text = "Ayarları Kaydet";
            this.buttonVegaKaydet.UseVisualStyleBackColor = true;
            this.buttonVegaKaydet.Click += new EventHandler(this.buttonVegaKaydet_Click);
            // 
            // buttonVegaDurdur
            // 
            this.buttonVegaDurdur.Location = new Point(639, 123);
            this.buttonVegaDurdur.Name = "buttonVegaDurdur";
            this.buttonVegaDurdur.Size = new Size(78, 29);
            this.buttonVegaDurdur.TabIndex = 8;
            this.buttonVegaDurdur.Text = "Durdur";
            this.buttonVegaDurdur.UseVisualStyleBackColor = true;
            this.buttonVegaDurdur.Click += new EventHandler(this.buttonVegaDurdur_Click);
            // 
            // buttonVegaBaslat
            // 
            this.buttonVegaBaslat.Location = new Point(555, 122);
            this.buttonVegaBaslat.Name = "buttonVegaBaslat";
            this.buttonVegaBaslat.Size = new Size(78, 30);
            this.buttonVegaBaslat.TabIndex = 7;
            this.buttonVegaBaslat.Text = "Başlat";
            this.buttonVegaBaslat.UseVisualStyleBackColor = true;
            this.buttonVegaBaslat.Click += new EventHandler(this.buttonVegaBaslat_Click);
            // 
            // numericUpDownVegaSure
            // 
            this.numericUpDownVegaSure.Location = new Point(168, 125);
            this.numericUpDownVegaSure.Maximum = new decimal(new int[] { 3600, 0, 0, 0 });
            this.numericUpDownVegaSure.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
            this.numericUpDownVegaSure.Name = "numericUpDownVegaSure";
            this.numericUpDownVegaSure.Size = new Size(57, 27);
            this.numericUpDownVegaSure.TabIndex = 6;
            this.numericUpDownVegaSure.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // labelKontrolSuresi
            // 
            this.labelKontrolSuresi.AutoSize = true;
            this.labelKontrolSuresi.Location = new Point(18, 127);
            this.labelKontrolSuresi.Name = "labelKontrolSuresi";
            this.labelKontrolSuresi.Size = new Size(132, 20);
            this.labelKontrolSuresi.TabIndex = 5;
            this.labelKontrolSuresi.Text = "Kontrol Süresi (sn):";
            // 
            // buttonVegaKlasorSec
            // 
            this.buttonVegaKlasorSec.Location = new Point(614, 73);
            this.buttonVegaKlasorSec.Name = "buttonVegaKlasorSec";
            this.buttonVegaKlasorSec.Size = new Size(28, 27);
            this.buttonVegaKlasorSec.TabIndex = 4;
            this.buttonVegaKlasorSec.Text = "\t...";
            this.buttonVegaKlasorSec.UseVisualStyleBackColor = true;
            this.buttonVegaKlasorSec.Click += new EventHandler(this.buttonVegaKlasorSec_Click);
            // 
            // textBoxVega
            // 
            this.textBoxVega.Location = new Point(15, 73);
            this.textBoxVega.Name = "textBoxVega";
            this.textBoxVega.Size = new Size(593, 27);
            this.textBoxVega.TabIndex = 3;
            // 
            // labelVegaKlasor
            // 
            this.labelVegaKlasor.AutoSize = true;
            this.labelVegaKlasor.Location = new Point(8, 50);
            this.labelVegaKlasor.Name = "labelVegaKlasor";
            this.labelVegaKlasor.Size = new Size(154, 20);
            this.labelVegaKlasor.TabIndex = 2;
            this.labelVegaKlasor.Text = "\tVega Aktarım Klasörü:";
            // 
            // checkBoxVega
            // 
            this.checkBoxVega.AutoSize = true;
            this.checkBoxVega.Location = new Point(15, 23);
            this.checkBoxVega.Name = "checkBoxVega";
            this.checkBoxVega.Size = new Size(190, 24);
            this.checkBoxVega.TabIndex = 1;
            this.checkBoxVega.Text = "Vega entegrasyonu aktif";
            this.checkBoxVega.UseVisualStyleBackColor = true;
            this.checkBoxVega.CheckedChanged += new EventHandler(this.checkBoxVega_CheckedChanged);
            // 
            // tabPageBayt
            // 
            this.tabPageBayt.Location = new Point(4, 29);
            this.tabPageBayt.Name = "tabPageBayt";
            this.tabPageBayt.Padding = new Padding(3);
            this.tabPageBayt.Size = new Size(874, 163);
            this.tabPageBayt.TabIndex = 1;
            this.tabPageBayt.Text = "Bayt";
            this.tabPageBayt.UseVisualStyleBackColor = true;
            // 
            // richTextBoxLog
            // 
            this.richTextBoxLog.BackColor = Color.Black;
            this.richTextBoxLog.Dock = DockStyle.Fill;
            this.richTextBoxLog.Font = new Font("Consolas", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.richTextBoxLog.ForeColor = Color.Lime;
            this.richTextBoxLog.Location = new Point(0, 49);
            this.richTextBoxLog.Name = "richTextBoxLog";
            this.richTextBoxLog.ReadOnly = true;
            this.richTextBoxLog.Size = new Size(882, 317);
            this.richTextBoxLog.TabIndex = 2;
            this.richTextBoxLog.Text = "";
            this.richTextBoxLog.WordWrap = false;
            // 
            // panelLog
            // 
            this.panelLog.Controls.Add(this.richTextBoxLog);
            this.panelLog.Controls.Add(this.panelLogBaslik);
            this.panelLog.Dock = DockStyle.Fill;
            this.panelLog.Location = new Point(0, 388);
            this.panelLog.Name = "panelLog";
            this.panelLog.Size = new Size(882, 366);
            this.panelLog.TabIndex = 3;
            // 
            // panelLogBaslik
            // 
            this.panelLogBaslik.Controls.Add(this.buttonLogTemizle);
            this.panelLogBaslik.Controls.Add(this.checkBoxOtomatikBaslat);
            this.panelLogBaslik.Controls.Add(this.buttonLogKlasor);
            this.panelLogBaslik.Controls.Add(this.labelLog);
            this.panelLogBaslik.Dock = DockStyle.Top;
            this.panelLogBaslik.Location = new Point(0, 0);
            this.panelLogBaslik.Name = "panelLogBaslik";
            this.panelLogBaslik.Size = new Size(882, 49);
            this.panelLogBaslik.TabIndex = 7;
            // 
            // buttonLogTemizle
            // 
            this.buttonLogTemizle.Location = new Point(596, 8);
            this.buttonLogTemizle.Name = "buttonLogTemizle";
            this.buttonLogTemizle.Size = new Size(125, 31);
            this.buttonLogTemizle.TabIndex = 4;
            this.buttonLogTemizle.Text = "Ekranı Temizle";
            this.buttonLogTemizle.UseVisualStyleBackColor = true;
            this.buttonLogTemizle.Click += new EventHandler(this.buttonLogTemizle_Click);
            // 
            // checkBoxOtomatikBaslat
            // 
            this.checkBoxOtomatikBaslat.AutoSize = true;
            this.checkBoxOtomatikBaslat.Location = new Point(261, 12);
            this.checkBoxOtomatikBaslat.Name = "checkBoxOtomatikBaslat";
            this.checkBoxOtomatikBaslat.Size = new Size(278, 24);
            this.checkBoxOtomatikBaslat.TabIndex = 6;
            this.checkBoxOtomatikBaslat.Text = "Windows açıldığında otomatik başlat";
            this.checkBoxOtomatikBaslat.UseVisualStyleBackColor = true;
            this.checkBoxOtomatikBaslat.CheckedChanged += new EventHandler(this.checkBoxOtomatikBaslat_CheckedChanged);
            // 
            // buttonLogKlasor
            // 
            this.buttonLogKlasor.Location = new Point(727, 8);
            this.buttonLogKlasor.Name = "buttonLogKlasor";
            this.buttonLogKlasor.Size = new Size(143, 31);
            this.buttonLogKlasor.TabIndex = 5;
            this.buttonLogKlasor.Text = "Log Klasörünü Aç";
            this.buttonLogKlasor.UseVisualStyleBackColor = true;
            this.buttonLogKlasor.Click += new EventHandler(this.buttonLogKlasor_Click);
            // 
            // labelLog
            // 
            this.labelLog.AutoSize = true;
            this.labelLog.Location = new Point(22, 8);
            this.labelLog.Name = "labelLog";
            this.labelLog.Size = new Size(102, 20);
            this.labelLog.TabIndex = 3;
            this.labelLog.Text = "İşlem Kayıtları";
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.Text = "prinoVikPos Terminal";
            this.notifyIcon1.Visible = true;
            // 
            // panelGizle
            // 
            this.panelGizle.BackColor = Color.White;
            this.panelGizle.Controls.Add(this.buttonGiris);
            this.panelGizle.Controls.Add(this.labelGiris);
            this.panelGizle.Controls.Add(this.textBoxGiris);
            this.panelGizle.Dock = DockStyle.Fill;
            this.panelGizle.Location = new Point(3, 23);
            this.panelGizle.Name = "panelGizle";
            this.panelGizle.Size = new Size(876, 166);
            this.panelGizle.TabIndex = 14;
            // 
            // textBoxGiris
            // 
            this.textBoxGiris.Location = new Point(261, 65);
            this.textBoxGiris.Name = "textBoxGiris";
            this.textBoxGiris.Size = new Size(241, 27);
            this.textBoxGiris.TabIndex = 0;
            // 
            // labelGiris
            // 
            this.labelGiris.AutoSize = true;
            this.labelGiris.Location = new Point(298, 34);
            this.labelGiris.Name = "labelGiris";
            this.labelGiris.Size = new Size(157, 20);
            this.labelGiris.TabIndex = 1;
            this.labelGiris.Text = "Renrelix Yönetici Giriş";
            // 
            // buttonGiris
            // 
            this.buttonGiris.BackColor = Color.Salmon;
            this.buttonGiris.Location = new Point(508, 65);
            this.buttonGiris.Name = "buttonGiris";
            this.buttonGiris.Size = new Size(78, 27);
            this.buttonGiris.TabIndex = 8;
            this.buttonGiris.Text = "Giriş";
            this.buttonGiris.UseVisualStyleBackColor = false;
            this.buttonGiris.Click += new EventHandler(this.buttonGiris_Click);
            // 
            // buttonGizle
            // 
            this.buttonGizle.BackColor = Color.Lime;
            this.buttonGizle.Location = new Point(723, 73);
            this.buttonGizle.Name = "buttonGizle";
            this.buttonGizle.Size = new Size(138, 27);
            this.buttonGizle.TabIndex = 11;
            this.buttonGizle.Text = "Gizle";
            this.buttonGizle.UseVisualStyleBackColor = false;
            this.buttonGizle.Click += new EventHandler(this.buttonGizle_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new SizeF(8F, 20F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(882, 754);
            this.Controls.Add(this.panelLog);
            this.Controls.Add(this.tabControlEntegrasyonlar);
            this.Controls.Add(this.groupBoxServer);
            this.Font = new Font("Segoe UI", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "prinoVikPos Terminal - Renrelix";
            this.groupBoxServer.ResumeLayout(false);
            this.groupBoxServer.PerformLayout();
            this.tabControlEntegrasyonlar.ResumeLayout(false);
            this.tabPageVega.ResumeLayout(false);
            this.tabPageVega.PerformLayout();
            ((ISupportInitialize)(this.numericUpDownVegaSure)).EndInit();
            this.panelLog.ResumeLayout(false);
            this.panelLogBaslik.ResumeLayout(false);
            this.panelLogBaslik.PerformLayout();
            this.panelGizle.ResumeLayout(false);
            this.panelGizle.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
