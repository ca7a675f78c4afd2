/*
 * Loads a C# or VB project, a solution or a single C# or VB source file, builds it on a background
 * worker and shows the outcome in the status bar and output box. DosyaYukle is the single entry
 * for a chosen path (browse dialog or drag and drop): it prepares the MSBuild state that matches
 * the extension and enables the build button. btnDerle_Click attaches a file logger and starts
 * bwDerle with a DerlemeTuru value. The worker returns that kind with its result, which
 * RunWorkerCompleted routes to DurumBildirme before showing and deleting the log file.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Build;
using Microsoft.Build.Evaluation;
using System.IO;

using Microsoft.Build.Logging;
using System.CodeDom.Compiler;
using Microsoft.Build.Execution;
using System.Diagnostics;

#endregion

namespace Derle
{
    
    public partial class frmAnaPencere : Form
    {
        /// <summary>
        /// Set to the global MSBuild collection when a project loads; its loggers are registered
        /// per build and all removed once the build completes.
        /// </summary>
        private ProjectCollection col;
        private Project proje;
        /// <summary>
        /// Global properties for solution builds; only Configuration is set, to Debug.
        /// </summary>
        private Dictionary<string, string> props = new Dictionary<string, string>();
        /// <summary>
        /// Build parameters for the solution path; their Loggers are set to the logger list just
        /// before each solution build.
        /// </summary>
        private BuildParameters parms;
        /// <summary>
        /// Replaced with a new FileLogger on every build click, so each run writes its own log
        /// file.
        /// </summary>
        private FileLogger log = new FileLogger();
        /// <summary>
        /// Holds exactly one logger during a solution build, so DoWork can shut it down through
        /// index 0.
        /// </summary>
        private List<FileLogger> logger = new List<FileLogger>();
        private StreamReader sr;
        /// <summary>
        /// Full path of the current build's log file, set in btnDerle_Click and read and deleted in
        /// RunWorkerCompleted.
        /// </summary>
        private string LogYolu = "";
        /// <summary>
        /// Request that builds the "Build" target of the chosen .sln; created in DosyaYukle.
        /// </summary>
        BuildRequestData Solution;
        public frmAnaPencere()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Compiles one .cs or .vb file to an executable in the same folder through CodeDom and
        /// returns its errors; an empty collection means success.
        /// </summary>
        public static CompilerErrorCollection CompileExecutable(string sourceName)
        {
            FileInfo sourceFile = new FileInfo(sourceName);
            CodeDomProvider provider = null;
            CompilerResults results = null;
            // The extension is upper-cased with the invariant culture, so ".Cs" or ".cs" both
            // select the C# provider.
            if (sourceFile.Extension.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == ".CS")
                provider = CodeDomProvider.CreateProvider("CSharp");
            else if (sourceFile.Extension.ToUpper(System.Globalization.CultureInfo.InvariantCulture) == ".VB")
                provider = CodeDomProvider.CreateProvider("VisualBasic");
            if (provider != null)
            {
                // Every dot in the file name becomes an underscore: "Hello.cs" in C:\src gives
                // C:\src\Hello_cs.exe.
                string exeFile = Path.Combine(sourceFile.DirectoryName, sourceFile.Name.Replace(".", "_") + ".exe");
                CompilerParameters cp = new CompilerParameters();
                cp.GenerateExecutable = true;
                cp.OutputAssembly = exeFile;
                // The assembly is written to disk rather than kept in memory, so the .exe remains
                // after the build.
                cp.GenerateInMemory = false;
                cp.TreatWarningsAsErrors = false;
                results = provider.CompileAssemblyFromFile(cp, sourceName);
            }
            return results.Errors;
        }
        /// <summary>
        /// Prepares build state for the given path and updates the status bar; any exception from
        /// loading turns into an error status and keeps the build button disabled.
        /// </summary>
        private void DosyaYukle(string DosyaYolu) 
        {
            // Also stored in the dialog's FileName, because btnDerle_Click and the worker read the
            // path from there, including for dragged files.
            ustuntxtYol.Text = ofdProjeDosyasi.FileName = DosyaYolu;

            string Uzanti = Path.GetExtension(DosyaYolu).ToLower();

            try
            {
                if (Uzanti == ".csproj" || Uzanti == ".vbproj")
                {
                    col = ProjectCollection.GlobalProjectCollection;
                    //Önceden yüklenmiş proje bellekte kalırsa LoadProject dosyayı diskten yeniden okumuyor
                    col.UnloadAllProjects();
                    // Loading happens here rather than at build time, so an invalid project is
                    // reported as soon as it is chosen.
                    proje = col.LoadProject(DosyaYolu);

                    //Derle düğmesini yeniden aktif edelim
                    btnDerle.Enabled = true;
                    tsslDurum.Text = "Proje başarıyla yüklendi.";
                    tsslDurum.ForeColor = Color.LimeGreen;
                }
                else if (Uzanti == ".sln")
                {
                    props["Configuration"] = "Debug";
                    // The solution is not opened here, only described as a request; errors in the
                    // .sln show up when the build runs.
                    Solution = new BuildRequestData(DosyaYolu, props, null, new string[] { "Build" }, null);
                    parms = new BuildParameters();

                    btnDerle.Enabled = true;
                    tsslDurum.Text = "Solution seçildi.";
                    tsslDurum.ForeColor = Color.LimeGreen;
                }
                else if (Uzanti == ".cs" || Uzanti == ".vb")
                {
                    btnDerle.Enabled = true;
                    tsslDurum.Text = "Kod dosyası seçildi.";
                    tsslDurum.ForeColor = Color.LimeGreen;
                }
                // Plays on success and also for unsupported extensions, which fall through every
                // branch without changing state.
                System.Media.SystemSounds.Asterisk.Play();
            }
            catch (Exception ex)
            {
                rtxCikisBilgileri.Text = ex.Message;
                if (Uzanti == ".csproj" || Uzanti == ".vbproj")
                    tsslDurum.Text = "Projeyi yükleme işlemi başarısız oldu, lütfen projenizi doğruluğunu kontrol ettikden sonra tekrar deneyin.";
                else if (Uzanti == ".sln")
                    tsslDurum.Text = "Solution'unuzu yükleme işlemi başarısız oldu, lütfen sln dosyasının içeriğinin kontrolünüm doğruluğunu kontrol ettikden sonra tekrar deneyin."; 
                
                btnDerle.Enabled = false;
                System.Media.SystemSounds.Exclamation.Play();
                tsslDurum.ForeColor = Color.Red;
            }
        }
        /// <summary>
        /// The filter limits the dialog to the five extensions DosyaYukle handles.
        /// </summary>
        private void btnGozat_Click(object sender, EventArgs e)
        {
            ofdProjeDosyasi.Filter = "Desteklenen Tüm Dosya Türleri|*.csproj;*.vbproj;*.vb;*.cs;*.sln|C# Proje Dosyaları|*.csproj|Vb Proje Dosyaları|*.vbproj|Visual Studio Solution Dosyaları|*.sln|C# kod dosyaları|*.cs|VB kod dosyaları|*.vb";
            if (ofdProjeDosyasi.ShowDialog() == DialogResult.OK) DosyaYukle(ofdProjeDosyasi.FileName);
        }
        private void btnDerle_Click(object sender, EventArgs e)
        {
            // RunWorkerAsync would throw if a build were still running, so a second click during a
            // build is ignored.
            if (bwDerle.IsBusy) return;
            // Checks the path again because the file may have been moved or deleted since it was
            // loaded.
            if (File.Exists(ustuntxtYol.Text))
            {
                log = new FileLogger();
                // The log goes next to the chosen file: C:\p\a.csproj logs to
                // "C:\p/log_a.csproj.txt".
                log.Parameters = "logfile=" + (LogYolu = Path.GetDirectoryName(ofdProjeDosyasi.FileName) + "/log_" + ofdProjeDosyasi.SafeFileName + ".txt");

                string Uzanti = Path.GetExtension(ofdProjeDosyasi.FileName).ToLower();

                if (Uzanti == ".csproj" || Uzanti == ".vbproj")
                {
                    tsslDurum.Text = "Derleme işlemi sürüyor...";
                    tsslDurum.ForeColor = Color.Black;
                    
                    // Registered on the collection, so it is attached to proje.Build();
                    // RunWorkerCompleted unregisters it afterwards.
                    col.RegisterLogger(log);
                    bwDerle.RunWorkerAsync(DerlemeTuru.Proje);
                }
                else if (Uzanti == ".sln")
                {
                    tsslDurum.Text = "Derleme işlemi sürüyor...";
                    tsslDurum.ForeColor = Color.Black;

                    parms.Loggers = logger;
                    // Cleared before adding so that logger[0] is always this run's logger.
                    logger.Clear();
                    logger.Add(log);

                    bwDerle.RunWorkerAsync(DerlemeTuru.Solution);
                }
                else if (Uzanti == ".cs" || Uzanti == ".vb")
                {
                    tsslDurum.Text = "Derleme işlemi sürüyor...";
                    tsslDurum.ForeColor = Color.Black;

                    bwDerle.RunWorkerAsync(DerlemeTuru.KodDosyasi);
                }
            }
            else 
            {
                tsslDurum.Text = "Seçilen proje dosyası bulunamadı. Dosyanın varlığını kontrol edin lütfen.";
                System.Media.SystemSounds.Exclamation.Play();
                tsslDurum.ForeColor = Color.Red;
                btnDerle.Enabled = false;
                ustuntxtYol.Text = "";
                rtxCikisBilgileri.Text = "";
            }
        }
        /// <summary>
        /// Shows a finished build's outcome on the UI thread; Durum must be a bool for Proje, a
        /// BuildResultCode for Solution and a CompilerErrorCollection for KodDosyasi, or the casts
        /// throw.
        /// </summary>
        private string DurumBildirme(DerlemeTuru Tur, object Durum) 
        {
            string Sonuc = "";
            if (Tur == DerlemeTuru.Proje) 
            {
                tsslDurum.Text = (bool)Durum ? "Derleme işlemi başarıyla tamamlandı." : "Derleme işlemi başarısız. Projenizde ki kodlarınızda hata olmadığını doğruladıkdan sonra tekrar deneyin.";
                tsslDurum.ForeColor = (bool)Durum ? Color.LimeGreen : Color.Red;
                if ((bool)Durum)
                    System.Media.SystemSounds.Asterisk.Play();
                else System.Media.SystemSounds.Exclamation.Play();
            }
            else if (Tur == DerlemeTuru.Solution)
            {
                // Only a solution failure produces text, which the caller shows in a message box
                // after the log is displayed.
                if ((BuildResultCode)Durum == BuildResultCode.Failure)
                    Sonuc = "Projenizde ki kodları kontrol edin doğruluğundan emin oldukdan sonra tekrar deneyebilirsiniz NOT: Solution'unuzda eğer öncelikli olarak derlenmesi gereken proje varsa onu derleyin daha sonra Solution derleme işlemi yapın. ( Eğer hata çıkdısında .dll yada herhangi bir Assembly'nin bulunamadığını söylüyorsa bunu yapın ).";

                if ((BuildResultCode)Durum == BuildResultCode.Success)
                {
                    tsslDurum.Text = "Derleme işlemi başarıyla tamamlandı.";
                    tsslDurum.ForeColor = Color.LimeGreen;
                    System.Media.SystemSounds.Asterisk.Play();
                }
                else
                {
                    // Any code other than Success, including Failure, lands here.
                    tsslDurum.Text = "Derleme işlemi başarısız.";
                    tsslDurum.ForeColor = Color.Red;
                }
            }
            else if (Tur == DerlemeTuru.KodDosyasi)
            {
                // Cleared first, because each error is appended to the existing text.
                rtxCikisBilgileri.Clear();

                CompilerErrorCollection Hatalar = (CompilerErrorCollection)Durum;
                if (Hatalar.Count > 0)
                {
                    foreach (CompilerError Hata in Hatalar)
                        rtxCikisBilgileri.Text += Hata.ToString() + "\n";
                    tsslDurum.Text = "Derleme işlemi başarısız.";
                    tsslDurum.ForeColor = Color.Red;
                    System.Media.SystemSounds.Exclamation.Play();
                }
                else 
                {
                    tsslDurum.Text = "Derleme işlemi başarıyla tamamlandı.";
                    tsslDurum.ForeColor = Color.LimeGreen;
                    System.Media.SystemSounds.Asterisk.Play();
                }
            }

            // Empty unless a solution build failed.
            return Sonuc;
        }
        /// <summary>
        /// Runs off the UI thread and returns an object array holding the build kind followed by
        /// its outcome; an exception thrown here reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void bwDerle_DoWork(object sender, DoWorkEventArgs e)
        {
            if (e.Argument is DerlemeTuru) 
            {
                if ((DerlemeTuru)e.Argument == DerlemeTuru.Proje)
                    e.Result = new object[] { e.Argument, proje.Build() };
                else if ((DerlemeTuru)e.Argument == DerlemeTuru.Solution)
                {
                    e.Result = new object[] { e.Argument, BuildManager.DefaultBuildManager.Build(parms, Solution).OverallResult };
                    // Shuts down the file logger once the solution build ends.
                    logger[0].Shutdown();
                }
                else if ((DerlemeTuru)e.Argument == DerlemeTuru.KodDosyasi)
                    e.Result = new object[] { e.Argument, CompileExecutable(ofdProjeDosyasi.FileName) };
            }
        }
        /// <summary>
        /// Runs on the UI thread; it dispatches on the type of the outcome in element 1, then shows
        /// the log file in place of any earlier output.
        /// </summary>
        private void bwDerle_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            string DerlemeSonucu = "";
            // A build that threw has no usable Result, so only the exception message is shown.
            if (e.Error != null)
            {
                rtxCikisBilgileri.Text = e.Error.Message;
                tsslDurum.Text = "Derleme işlemi başarısız.";
                tsslDurum.ForeColor = Color.Red;
                System.Media.SystemSounds.Exclamation.Play();
            }
            else if (((object[])e.Result)[1] is bool)
                DurumBildirme((DerlemeTuru)((object[])e.Result)[0], ((object[])e.Result)[1]);
            else if (((object[])e.Result)[1] is BuildResultCode)
                DerlemeSonucu = DurumBildirme((DerlemeTuru)((object[])e.Result)[0], ((object[])e.Result)[1]);
            else if (((object[])e.Result)[1] is CompilerErrorCollection)
                DurumBildirme((DerlemeTuru)((object[])e.Result)[0], ((object[])e.Result)[1]);

            // Removes this run's project logger so the next build can register a fresh one.
            if (col != null)
                col.UnregisterAllLoggers();

            if (System.IO.File.Exists(LogYolu)) 
            {
                // Reads the log with code page 1254.
                sr = new System.IO.StreamReader(LogYolu, System.Text.Encoding.GetEncoding(1254));
                rtxCikisBilgileri.Text = sr.ReadToEnd();
                sr.Close();
                sr.Dispose();

                // Deleted after reading, so a later build never shows a stale log.
                System.IO.File.Delete(LogYolu);
            }

            // Shown last, so the log is already visible behind the message box.
            if (DerlemeSonucu != "") MessageBox.Show(DerlemeSonucu, "HATA", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void ustuntxtYol_KeyUp(object sender, KeyEventArgs e)
        {
            // The box is read-only; Ctrl+A selects the whole path.
            if (e.Control && e.KeyCode == Keys.A) ustuntxtYol.SelectAll();
        }
        /// <summary>
        /// Open Location needs any path; Copy needs a selection, since it copies only the selected
        /// text.
        /// </summary>
        private void cmsYol_Opening(object sender, CancelEventArgs e)
        {
            if (ustuntxtYol.Text != "")
            {
                cmsKonumAc.Enabled = true;
                cmsKopyala.Enabled = ustuntxtYol.SelectedText != "" ? true : false;
            }
            else
            {
                cmsKonumAc.Enabled = false;
                cmsKopyala.Enabled = false;
            }
        }
        private void cmsKonumAc_Click(object sender, EventArgs e)
        {
            //Mono klasörü masaüstünün açıcısına kendisi vermiyor, xdg-open'a biz verelim
            string Klasor = Path.GetDirectoryName(ustuntxtYol.Text);
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + Klasor + "\"");
            else System.Diagnostics.Process.Start(Klasor);
        }
        private void cmsKopyala_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(ustuntxtYol.SelectedText);
        }

        private void cmsKopyala_YaziAlani_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(rtxCikisBilgileri.SelectedText);
        }

        /// <summary>
        /// Copy is enabled only while output text is selected.
        /// </summary>
        private void cmsBuyukYaziAlani_Opening(object sender, CancelEventArgs e)
        {
            cmsKopyala_YaziAlani.Enabled = rtxCikisBilgileri.SelectedText != "" ? true : false;
        }

        /// <summary>
        /// Accepts exactly one dropped file with a supported extension and loads it through
        /// DosyaYukle; anything else leaves the loaded state unchanged and shows a red message.
        /// </summary>
        private void ustuntxtYol_DragDrop(object sender, DragEventArgs e)
        {
            string[] dosyalar = (string[])e.Data.GetData(DataFormats.FileDrop);
            string DurumBilgisi = "";

            if (dosyalar != null)
            {
                // True only for a single file; an empty array matches neither branch and changes
                // nothing.
                if (dosyalar.Length > 0 && dosyalar.Length < 2)
                {
                    string Uzanti = Path.GetExtension(dosyalar[0]).ToLower();

                    if (Uzanti == ".csproj" || Uzanti == ".vbproj" || Uzanti == ".sln" || Uzanti == ".cs" || Uzanti == ".vb")
                        DosyaYukle(dosyalar[0]);
                    else
                    {
                        DurumBilgisi = "Desteklenen dosya dosya uzantı türlerini sürükleyin lütfen. Desteklenen uzantılar: vbproj, csproj, sln, cs, vb";
                        System.Media.SystemSounds.Exclamation.Play();
                    }
                }
                else if (dosyalar.Length > 1)
                {
                    DurumBilgisi = "1. den çok dosya sürükleyemezsiniz!";
                    System.Media.SystemSounds.Exclamation.Play();
                }
            }

            // Status text and color change here only for a rejected drop; an accepted drop has
            // already set them in DosyaYukle.
            tsslDurum.Text = DurumBilgisi != string.Empty ? DurumBilgisi : tsslDurum.Text;
            tsslDurum.ForeColor = DurumBilgisi != string.Empty ? Color.Red : tsslDurum.ForeColor;
        }

        /// <summary>
        /// Every drag is allowed here, so filtering by count and extension happens only on drop.
        /// </summary>
        private void ustuntxtYol_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.All;
        }
    }
}
