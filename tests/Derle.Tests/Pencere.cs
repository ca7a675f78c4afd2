/*
 * Test harness that opens the main form as the program would and drives it through reflection.
 * Private fields expose the status label, output box, compile button and path box, and private
 * handlers are invoked with the form as sender. Each instance creates its own temp folder in the
 * constructor and deletes it with all its contents on Dispose. The static constructor sets
 * process-wide environment once. Test parallelization is turned off for the assembly, since tests
 * change PATH and other process-wide state.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Derle.Tests
{
    /// <summary>
    /// frmAnaPencere'yi Program gibi açar; düğmelerin ve menülerin olaylarını kullanıcı gibi tetikler.
    /// </summary>
    public sealed class Pencere : IDisposable
    {
        /// <summary>
        /// The stubs folder lies five levels above the test binaries. It is put first on PATH, so
        /// programs in it are found before system ones.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs"));
        public readonly frmAnaPencere Form;
        public readonly string Klasor = Path.Combine(Path.GetTempPath(), "derle_" + Guid.NewGuid().ToString("N"));

        static Pencere()
        {
            // MSBuild reads environment variables as properties, so this keeps builds from using
            // the shared compiler server.
            Environment.SetEnvironmentVariable("UseSharedCompilation", "false");
            // Ses kartı yoksa Mono'nun her sistem sesi bir iş parçacığını hiç bitmeden meşgul eder; ALSA'ya boş çıkış verelim
            string alsa = Path.Combine(Path.GetTempPath(), "derle_alsa.conf");
            File.WriteAllText(alsa, "pcm.!default { type null }\n");
            Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
            // Prepended rather than replaced, so every other tool on the existing PATH stays
            // reachable.
            Environment.SetEnvironmentVariable("PATH", Stubs + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        public Pencere()
        {
            Directory.CreateDirectory(Klasor);
            // The WinForms synchronization context is installed before the form is created.
            // BackgroundWorker then posts its completion events back to this thread, where they
            // run during Application.DoEvents in Derle.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Form = new frmAnaPencere();
            Form.Show();
        }

        /// <summary>
        /// Reads a private instance field of the form by name. A wrong name yields a null FieldInfo
        /// and a NullReferenceException, and a wrong type yields an InvalidCastException.
        /// </summary>
        public T Alan<T>(string ad) => (T)typeof(frmAnaPencere).GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>
        /// Invokes a private event handler with the form as sender. Any exception thrown inside
        /// arrives wrapped in a TargetInvocationException.
        /// </summary>
        public void Olay(string ad, EventArgs e) =>
            typeof(frmAnaPencere).GetMethod(ad, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Form, e });

        public string Durum => Alan<ToolStripStatusLabel>("tsslDurum").Text;
        public string Cikis => Alan<RichTextBox>("rtxCikisBilgileri").Text;
        public bool DerleAktif => Alan<Button>("btnDerle").Enabled;
        public string Yol => Alan<TextBox>("ustuntxtYol").Text;

        public string Dosya(string ad, string icerik)
        {
            string yol = Path.Combine(Klasor, ad);
            File.WriteAllText(yol, icerik);
            return yol;
        }

        /// <summary>
        /// Calls the form's private DosyaYukle with the path directly, so no file dialog is
        /// involved.
        /// </summary>
        public void Yukle(string yol) =>
            typeof(frmAnaPencere).GetMethod("DosyaYukle", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { yol });

        /// <summary>
        /// Simulates a drop: a DataObject that carries the paths in FileDrop format goes to the
        /// path box's DragDrop handler.
        /// </summary>
        public void Birak(params string[] dosyalar) =>
            Olay("ustuntxtYol_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, dosyalar), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));

        /// <summary>"Şimdi Derle"ye basar (derleme sürerken bir kez daha, istenirse) ve derleme bitip sonucu pencereye yansıyana kadar bekler.</summary>
        public void Derle(bool ikiKez = false)
        {
            Olay("btnDerle_Click", EventArgs.Empty);
            // The second click comes immediately, while the worker is most likely still busy.
            if (ikiKez) Olay("btnDerle_Click", EventArgs.Empty);
            var bw = Alan<System.ComponentModel.BackgroundWorker>("bwDerle");
            var sure = Stopwatch.StartNew();
            // Messages are pumped every 20 ms so the worker's handlers can run on this thread.
            // After three minutes the loop gives up, and the assertion below fails.
            while (bw.IsBusy && sure.Elapsed < TimeSpan.FromMinutes(3))
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.False(bw.IsBusy, "derleme bitmedi");
        }

        public void Dispose()
        {
            Form.Dispose();
            // The recursive delete removes everything the tests wrote, including build outputs.
            Directory.Delete(Klasor, true);
        }
    }
}
