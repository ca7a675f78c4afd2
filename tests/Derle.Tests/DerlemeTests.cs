/*
 * End-to-end compile tests that drive the main form through Pencere. Each test writes project,
 * solution or source files into the helper's temp folder and loads one through the form. Most then
 * press compile and check the status label text, the output box and which executables appear on
 * disk. Proje builds a minimal MSBuild project whose Exe output goes to bin next to the test
 * files.
 */
using System;
using System.IO;
using Xunit;

namespace Derle.Tests
{
    public class DerlemeTests
    {
        /// <summary>
        /// The status shown after a successful compile is compared exactly, so any change to the
        /// form's wording breaks every success assertion.
        /// </summary>
        const string Basari = "Derleme işlemi başarıyla tamamlandı.";

        /// <summary>
        /// Builds a minimal MSBuild project: dil picks the imported targets file (CSharp or
        /// VisualBasic) and kod is the single Compile item, with output in bin. For example, saved
        /// as Merhaba.csproj, Proje("CSharp", "Program.cs") compiles Program.cs to bin/Merhaba.exe,
        /// because the assembly name follows the project file name.
        /// </summary>
        static string Proje(string dil, string kod) =>
            "<Project ToolsVersion=\"15.0\" xmlns=\"http://schemas.microsoft.com/developer/msbuild/2003\">\n" +
            "  <PropertyGroup><OutputType>Exe</OutputType><TargetFrameworkVersion>v4.5</TargetFrameworkVersion><OutputPath>bin</OutputPath></PropertyGroup>\n" +
            "  <ItemGroup><Reference Include=\"System\" /><Compile Include=\"" + kod + "\" /></ItemGroup>\n" +
            "  <Import Project=\"$(MSBuildToolsPath)/Microsoft." + dil + ".targets\" />\n" +
            "</Project>\n";

        [Fact]
        public void Proje_DerlenirVeHatasiGunluktedir()
        {
            using (var p = new Pencere())
            {
                string kod = p.Dosya("Program.cs", "class P { static void Main() {} }");
                string yol = p.Dosya("Merhaba.csproj", Proje("CSharp", "Program.cs"));
                p.Yukle(yol);
                Assert.Equal("Proje başarıyla yüklendi.", p.Durum);

                // The second press arrives right after the first, while the build may still be
                // running. The test only requires that the final status is success and that the
                // exe exists.
                p.Derle(ikiKez: true);
                Assert.Equal(Basari, p.Durum);
                Assert.True(File.Exists(Path.Combine(p.Klasor, "bin", "Merhaba.exe")));
                // The output box must carry the build log, which names the produced exe.
                Assert.Contains("Merhaba.exe", p.Cikis);

                // An undefined call makes the compiler report CS0103. The status only has to start
                // with the failure text, since details may follow it.
                File.WriteAllText(kod, "class P { static void Main() { tanimsiz(); } }");
                p.Derle();
                Assert.StartsWith("Derleme işlemi başarısız.", p.Durum);
                Assert.Contains("error CS0103", p.Cikis);

                // değiştirilen proje dosyası yeniden seçilince bellekteki eski hali derlenmemeli
                File.WriteAllText(kod, "class P { static void Main() {} }");
                // Changing OutputPath to cikti lets the next assertion tell a fresh read from a
                // stale one, because only the reloaded project writes there.
                File.WriteAllText(yol, Proje("CSharp", "Program.cs").Replace("<OutputPath>bin", "<OutputPath>cikti"));
                p.Yukle(yol);
                p.Derle();
                Assert.True(File.Exists(Path.Combine(p.Klasor, "cikti", "Merhaba.exe")));
            }
        }

        [Fact]
        public void Solution_CSharpVeVbProjeleriniDerler()
        {
            using (var p = new Pencere())
            {
                p.Dosya("Cs.cs", "class P { static void Main() {} }");
                p.Dosya("Cs.csproj", Proje("CSharp", "Cs.cs"));
                p.Dosya("Vb.vb", "Module M\n Sub Main()\n End Sub\nEnd Module\n");
                p.Dosya("Vb.vbproj", Proje("VisualBasic", "Vb.vb"));
                // The ProjectConfigurationPlatforms lines with Build.0 mark both projects to be
                // built in Debug|Any CPU.
                string sln = p.Dosya("Ikili.sln",
                    "Microsoft Visual Studio Solution File, Format Version 12.00\n" +
                    "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Cs\", \"Cs.csproj\", \"{11111111-1111-1111-1111-111111111111}\"\nEndProject\n" +
                    "Project(\"{F184B08F-C81C-45F6-A57F-5ABD9991F28F}\") = \"Vb\", \"Vb.vbproj\", \"{22222222-2222-2222-2222-222222222222}\"\nEndProject\n" +
                    "Global\n GlobalSection(SolutionConfigurationPlatforms) = preSolution\n  Debug|Any CPU = Debug|Any CPU\n EndGlobalSection\n" +
                    " GlobalSection(ProjectConfigurationPlatforms) = postSolution\n" +
                    "  {11111111-1111-1111-1111-111111111111}.Debug|Any CPU.ActiveCfg = Debug|Any CPU\n  {11111111-1111-1111-1111-111111111111}.Debug|Any CPU.Build.0 = Debug|Any CPU\n" +
                    "  {22222222-2222-2222-2222-222222222222}.Debug|Any CPU.ActiveCfg = Debug|Any CPU\n  {22222222-2222-2222-2222-222222222222}.Debug|Any CPU.Build.0 = Debug|Any CPU\n" +
                    " EndGlobalSection\nEndGlobal\n");
                p.Yukle(sln);
                // Loading a .sln gives its own status, different from a project load.
                Assert.Equal("Solution seçildi.", p.Durum);

                p.Derle();
                Assert.Equal(Basari, p.Durum);
                // Both projects use the bin output path from Proje, so both executables land in
                // the same folder.
                Assert.True(File.Exists(Path.Combine(p.Klasor, "bin", "Cs.exe")));
                Assert.True(File.Exists(Path.Combine(p.Klasor, "bin", "Vb.exe")));
                Assert.Contains("Vb.exe", p.Cikis);
            }
        }

        [Fact]
        public void BozukProje_YuklenmezVeDerleKapanir()
        {
            using (var p = new Pencere())
            {
                // The XML is truncated, so loading must fail, leave error text in the output box
                // and keep compile disabled.
                p.Yukle(p.Dosya("Bozuk.csproj", "<Project><PropertyGroup>"));
                Assert.StartsWith("Projeyi yükleme işlemi başarısız oldu", p.Durum);
                Assert.NotEqual("", p.Cikis);
                Assert.False(p.DerleAktif);
            }
        }

        [Fact]
        public void CSharpKodDosyasi_YanindaExeOlurYaDaHatasiListelenir()
        {
            using (var p = new Pencere())
            {
                string kod = p.Dosya("a.cs", "class A { static void Main() {} }");
                p.Yukle(kod);
                p.Derle();
                Assert.Equal(Basari, p.Durum);
                // A lone source file compiles to an exe beside it, named after the file with the
                // dot turned into an underscore: a.cs becomes a_cs.exe.
                Assert.True(File.Exists(Path.Combine(p.Klasor, "a_cs.exe")));

                File.WriteAllText(kod, "class A { static void Main() { tanimsiz(); } }");
                p.Derle();
                // For a single code file the failure status is matched exactly, while the project
                // case only checks the prefix.
                Assert.Equal("Derleme işlemi başarısız.", p.Durum);
                Assert.Contains("CS0103", p.Cikis);
            }
        }

        [Fact]
        public void VbKodDosyasi_YanindaExeOlur()
        {
            using (var p = new Pencere())
            {
                p.Yukle(p.Dosya("a.vb", "Module M\n Sub Main()\n End Sub\nEnd Module\n"));
                p.Derle();
                Assert.Equal(Basari, p.Durum);
                Assert.True(File.Exists(Path.Combine(p.Klasor, "a_vb.exe")));

                // vbnc yoksa derleyici çağrısı patlar; pencere bunu başarısızlık olarak göstermeli
                string path = Environment.GetEnvironmentVariable("PATH");
                // PATH is narrowed to the temp folder, which holds no compiler, so the launch
                // fails. The finally block restores PATH even if Derle throws, because later tests
                // share the process environment.
                Environment.SetEnvironmentVariable("PATH", p.Klasor);
                try { p.Derle(); }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
                Assert.Equal("Derleme işlemi başarısız.", p.Durum);
                // The failure must still leave some message in the output box.
                Assert.NotEqual("", p.Cikis);
            }
        }
    }
}
