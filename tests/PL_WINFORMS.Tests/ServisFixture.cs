using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MELVEREX;
using Newtonsoft.Json;
using PL_WINFORMS;
using PL_WINFORMS.classes;
using Xunit;

namespace PL_WINFORMS.Tests
{
    // Starts the program's Service form once, as a run here does: the firm's files where constrDoldur looks
    // (AppFiles/Firma/FirmaBilgi beside the program, "c:\M320\<firma>\config" in the working folder), the firm database
    // on the SQL Server stand-in, then the printer service button (ports 3001, 3003, 3004).
    public class ServisFixture : IDisposable
    {
        public const string Veritabani = "PLW_TEST";

        private readonly Thread arayuz;
        private readonly string calisma;
        private readonly System.Threading.Timer kutuKapatici;

        public Service Form { get; private set; }

        // Texts of the message boxes the form showed (they are closed so that a run does not stop on them).
        public ConcurrentQueue<string> Mesajlar { get; } = new ConcurrentQueue<string>();

        // Answers a dialog the form opens (run on the dialog's thread); false leaves it to be recorded and closed.
        public Func<Form, bool> Yanitlayici { get; set; }

        public ServisFixture()
        {
            // Each run gets a fresh working folder, and the config written below lands under it.
            calisma = Path.Combine(Path.GetTempPath(), "plw_test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(calisma);
            Environment.CurrentDirectory = calisma;
            string firmaBilgi = File.ReadAllText(AppDomain.CurrentDomain.BaseDirectory + "/AppFiles/Firma/FirmaBilgi");
            // The firm code names the folder of the config file.
            string firma = JsonConvert.DeserializeObject<OBVOTIX.Entities.FirmaConfig.FirmaBilgi>(firmaBilgi).FirmaKodu;
            string parametre = JsonConvert.SerializeObject(new OBVOTIX.Entities.FirmaConfig.Parametre
            {
                VeritabaniAdresi = "standin;Schema Script=Gorunumler.sql", VeritabaniAdi = Veritabani, VeritabaniKullaniciAdi = "sa", VeritabaniSifre = "", FirmaNo = "001", DonemNo = "01"
            });
            File.WriteAllText("c:\\M320\\" + firma + "\\config", new DalCrypto().EncryptString(parametre));

            // Every 500 ms, after a first wait of 500 ms, open boxes are answered or closed.
            kutuKapatici = new System.Threading.Timer(_ => MesajKutulariniKapat(), null, 500, 500);
            var hazir = new ManualResetEventSlim();
            // The form runs its own message loop on an STA thread. The thread is a background one,
            // so a hung form does not keep the test process alive.
            arayuz = new Thread(() =>
            {
                Form = new Service();
                Form.Shown += (s, e) => hazir.Set();
                Application.Run(Form);
            });
            arayuz.SetApartmentState(ApartmentState.STA);
            arayuz.IsBackground = true;
            arayuz.Start();
            // Waits up to 60 s for the form's Shown event.
            Assert.True(hazir.Wait(60000), "Service açılmadı");
            // the waybill design is picked in its combo before the printer service starts (Y05I prints the invoice model)
            Arayuzde(() => Alan<ComboBox>("cmbIrsaliyeTasarimlari").SelectedItem = "IrsaliyeFatura.repx");
            Tikla("btnYaziciBaslat");
        }

        public T Alan<T>(string ad)
        {
            // Reads a designer field by name. A wrong name makes GetField return null, and this
            // call then throws a NullReferenceException.
            return (T)typeof(Service).GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Static).GetValue(Form);
        }

        public void Arayuzde(Action is_)
        {
            // Runs synchronously on the form's thread, the only thread where its controls may be
            // touched.
            Form.Invoke(is_);
        }

        public void Tikla(string dugme)
        {
            Arayuzde(() =>
            {
                Button b = Alan<Button>(dugme);
                // Every tab page around the button is selected first, from the inside out, so the
                // button is on screen when clicked.
                for (Control c = b; c != null; c = c.Parent)
                    if (c is TabPage)
                        ((TabControl)c.Parent).SelectedTab = (TabPage)c;
                b.PerformClick();
            });
        }

        /// <summary>
        /// Holds the forms already handed on, and also serves as the lock between overlapping timer
        /// ticks.
        /// </summary>
        private readonly HashSet<Form> islenen = new HashSet<Form>();

        private void MesajKutulariniKapat()
        {
            // A tick that finds the previous one still running, for example waiting in Invoke, is
            // skipped rather than queued.
            if (!Monitor.TryEnter(islenen))
                return;
            try
            {
                // Works on a copy of OpenForms, since closing forms changes it. islenen.Add lets
                // each form through only once.
                List<Form> acik = Application.OpenForms.Cast<Form>().ToList().Where(f => f != Form && islenen.Add(f)).ToList();
                foreach (Form f in acik)
                {
                    // Read once, so a test clearing the handler mid-tick cannot leave a null to
                    // call.
                    Func<Form, bool> yanit = Yanitlayici;
                    if (yanit != null && (bool)f.Invoke(yanit, f))
                        continue;
                    Mesajlar.Enqueue(f.Text + ": " + MesajMetni(f));
                    // Posted, so the timer thread does not wait on the box's modal loop.
                    f.BeginInvoke(new Action(f.Close));
                }
            }
            catch (InvalidOperationException)
            {
            }
            finally
            {
                Monitor.Exit(islenen);
            }
        }

        // The text of a message box (Mono keeps it in a field, not in a control).
        public static string MesajMetni(Form f)
        {
            FieldInfo metin = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return metin != null ? (string)metin.GetValue(f) : string.Join(" ", f.Controls.Cast<Control>().Select(c => c.Text));
        }

        public void Dispose()
        {
            kutuKapatici.Dispose();
            // Close is posted to the UI thread. Without a handle there is no window to close.
            if (Form != null && Form.IsHandleCreated)
                Form.BeginInvoke(new Action(Form.Close));
            arayuz.Join(10000);
            try
            {
                // Files still held open can make deletion fail, and the folder is then left
                // behind.
                Directory.Delete(calisma, true);
            }
            catch (IOException)
            {
            }
        }
    }

    /// <summary>
    /// Every class in the "Servis" collection shares this one fixture, and xUnit runs them one
    /// after another.
    /// </summary>
    [CollectionDefinition("Servis")]
    public class ServisKoleksiyonu : ICollectionFixture<ServisFixture>
    {
    }
}
