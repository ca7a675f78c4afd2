/*
 * UI behaviour tests for the main form, each run through Pencere. They cover loading a source file
 * and rejecting drops of an unsupported type or of more than one file. They also check that the
 * window is cleared when the loaded file disappears before compiling. Other tests check that
 * context menu items are enabled by the current path and selection, that copying reaches the
 * clipboard, and that the file's folder is handed to the desktop opener.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Derle.Tests
{
    public class PencereTests
    {
        [Fact]
        public void KodDosyasiYuklenince_DerleDugmesiAcilir()
        {
            using (var p = new Pencere())
            {
                string yol = p.Dosya("a.cs", "class A {}");
                p.Yukle(yol);
                // The path box shows the full path exactly as it was passed in.
                Assert.Equal(yol, p.Yol);
                Assert.True(p.DerleAktif);
                Assert.Equal("Kod dosyası seçildi.", p.Durum);
            }
        }

        [Fact]
        public void Birakma_DesteklenmeyenYaDaBirdenCokDosyayiYuklemez()
        {
            using (var p = new Pencere())
            {
                // A .txt drop is refused, and the status turns red.
                p.Birak(p.Dosya("a.txt", ""));
                Assert.StartsWith("Desteklenen dosya dosya uzantı türlerini sürükleyin", p.Durum);
                Assert.Equal(Color.Red, p.Alan<ToolStripStatusLabel>("tsslDurum").ForeColor);

                // Two supported files dropped at once are refused as well and nothing is loaded:
                // the path box stays empty and compile stays disabled.
                p.Birak(p.Dosya("a.cs", ""), p.Dosya("b.cs", ""));
                Assert.Equal("1. den çok dosya sürükleyemezsiniz!", p.Durum);
                Assert.Equal("", p.Yol);
                Assert.False(p.DerleAktif);
            }
        }

        [Fact]
        public void SilinmisDosyaDerlenince_PencereTemizlenir()
        {
            using (var p = new Pencere())
            {
                string yol = p.Dosya("a.cs", "class A {}");
                p.Yukle(yol);
                // The file is deleted after a successful load, so the missing file is only noticed
                // when compile is pressed.
                File.Delete(yol);
                // Text is put in the output box first, so the later check shows that the box is
                // actually cleared.
                p.Alan<RichTextBox>("rtxCikisBilgileri").Text = "eski çıktı";

                p.Derle();

                Assert.StartsWith("Seçilen proje dosyası bulunamadı.", p.Durum);
                Assert.Equal(Color.Red, p.Alan<ToolStripStatusLabel>("tsslDurum").ForeColor);
                Assert.Equal("", p.Yol);
                Assert.Equal("", p.Cikis);
                Assert.False(p.DerleAktif);
            }
        }

        [Fact]
        public void BaglamMenuleri_SecimeGoreAcilirVeKopyalar()
        {
            using (var p = new Pencere())
            {
                var konumAc = p.Alan<ToolStripMenuItem>("cmsKonumAc");
                var kopyala = p.Alan<ToolStripMenuItem>("cmsKopyala");
                var cikisKopyala = p.Alan<ToolStripMenuItem>("cmsKopyala_YaziAlani");

                // With nothing loaded, both path menu items start out disabled.
                p.Olay("cmsYol_Opening", new CancelEventArgs());
                Assert.False(konumAc.Enabled);
                Assert.False(kopyala.Enabled);

                string yol = p.Dosya("a.cs", "");
                p.Yukle(yol);
                // After a load, open location becomes enabled, but copy still needs a selection.
                p.Olay("cmsYol_Opening", new CancelEventArgs());
                Assert.True(konumAc.Enabled);
                Assert.False(kopyala.Enabled);

                // Selecting the whole path box enables copy, which puts the full path on the
                // clipboard.
                p.Alan<TextBox>("ustuntxtYol").SelectAll();
                p.Olay("cmsYol_Opening", new CancelEventArgs());
                Assert.True(kopyala.Enabled);
                p.Olay("cmsKopyala_Click", EventArgs.Empty);
                Assert.Equal(yol, Clipboard.GetText());

                var cikis = p.Alan<RichTextBox>("rtxCikisBilgileri");
                cikis.Text = "derleme çıktısı";
                // The output box menu also enables copy only when there is a selection, and
                // Select(0, 7) picks out "derleme".
                p.Olay("cmsBuyukYaziAlani_Opening", new CancelEventArgs());
                Assert.False(cikisKopyala.Enabled);
                cikis.Select(0, 7);
                p.Olay("cmsBuyukYaziAlani_Opening", new CancelEventArgs());
                Assert.True(cikisKopyala.Enabled);
                p.Olay("cmsKopyala_YaziAlani_Click", EventArgs.Empty);
                Assert.Equal("derleme", Clipboard.GetText());
            }
        }

        [Fact]
        public void KonumuAc_KlasoruMasaustununAcicisinaVerir()
        {
            using (var p = new Pencere())
            {
                string kayit = Path.Combine(p.Klasor, "acilan.txt");
                string bin = Path.Combine(p.Klasor, "bin");
                Directory.CreateDirectory(bin);
                // A shell script named xdg-open writes its first argument to acilan.txt, so the
                // test can see what the form asked to open.
                File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + kayit + "\"\n");
                // The script has to be made executable, or the form's launch of it would fail.
                System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
                string path = Environment.GetEnvironmentVariable("PATH");
                Environment.SetEnvironmentVariable("PATH", bin + Path.PathSeparator + path);
                try
                {
                    p.Yukle(p.Dosya("a.cs", ""));
                    p.Olay("cmsKonumAc_Click", EventArgs.Empty);
                    // The opener runs as a separate process, so the test polls for the record file
                    // up to 250 times at 20 ms, about five seconds.
                    for (int i = 0; i < 250 && !File.Exists(kayit); i++) Thread.Sleep(20);
                    // The recorded argument must be the folder that holds a.cs, not the file
                    // itself.
                    Assert.Equal(p.Klasor, File.ReadAllText(kayit).Trim());
                }
                finally
                {
                    // PATH is restored even when an assertion fails, because later tests share it.
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }
    }
}
