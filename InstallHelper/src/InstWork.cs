/*
 * An installer run by the .NET install framework: Install registers two datafeed assemblies from
 * the installer's own folder with regasm /codebase, and Uninstall unregisters them before the base
 * uninstall runs. After install, OnAfterInstall puts staged ".ark" copies of dictionary and
 * symbol-mapping files in place in both program-data folders. InstallFolder gives the folder,
 * RegAsm finds and runs the tool, and CheckDelete swaps the files.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace InstallHelper {
    [System.ComponentModel.RunInstaller(true)]
    public class InstWork : Installer {

        private System.ComponentModel.IContainer components;

        public InstWork() {
            InitializeComponent();
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand)]
        protected override void OnAfterInstall(IDictionary stateSaver) {
            string Path = @"C:\ProgramData\TS Support\Tallalio MultiCharts64\Databases\Dictionary.ucs2.csv";
            CheckDelete(Path);

            Path = @"C:\ProgramData\TS Support\Tallalio MultiCharts\Databases\Dictionary.ucs2.csv";
            CheckDelete(Path);

            Path = @"C:\ProgramData\TS Support\Tallalio MultiCharts64\SymbMapping.txt";
            CheckDelete(Path);

            Path = @"C:\ProgramData\TS Support\Tallalio MultiCharts\SymbMapping.txt";
            CheckDelete(Path);
        }


        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand)]
        public override void Install(IDictionary stateSaver) {
            base.Install(stateSaver);
            // Each DLL goes to every regasm that exists, so a machine with both Framework and
            // Framework64 registers it in both places.
            RegAsm(InstallFolder() + @"\Datafeed.TallaLioV2.dll", "/codebase");
            RegAsm(InstallFolder() + @"\Datafeed.TallaLio64V2.dll", "/codebase");
        }

        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand)]
        public override void Uninstall(IDictionary savedState) {
            // Unregistering comes before base.Uninstall, the reverse of the order in Install.
            RegAsm(InstallFolder() + @"\Datafeed.TallaLioV2.dll", "/unregister");
            RegAsm(InstallFolder() + @"\Datafeed.TallaLio64V2.dll", "/unregister");
            base.Uninstall(savedState);
        }

        private static String InstallFolder() {
            // The DLLs are expected beside the running installer assembly.
            return Path.GetDirectoryName(typeof(InstWork).Assembly.Location);
        }

        private static void RegAsm(string filename, string parameters) {
            // The runtime directory, such as ...\Microsoft.NET\Framework64\v4.0.30319\, goes up
            // two levels to ...\Microsoft.NET. Both tool paths are then built from there with the
            // same version folder.
            string NETFolder = Path.GetFullPath(Path.Combine(RuntimeEnvironment.GetRuntimeDirectory(), @"..\.."));
            var regAsmFiles = new[] {
                    string.Concat(NETFolder, @"\Framework\", RuntimeEnvironment.GetSystemVersion(), "\\regasm.exe"),
                    string.Concat(NETFolder, @"\Framework64\", RuntimeEnvironment.GetSystemVersion(), "\\regasm.exe")
                };

            foreach (var REGASMfilepath in regAsmFiles) {
                // A tool path that does not exist is skipped without error.
                if (File.Exists(REGASMfilepath)) {
                    using (var proc = new Process()) {
                        proc.StartInfo.CreateNoWindow = true;
                        proc.StartInfo.ErrorDialog = false;
                        proc.StartInfo.UseShellExecute = false;
                        proc.StartInfo.FileName = REGASMfilepath;
                        // The DLL path is quoted because the install folder may contain spaces.
                        proc.StartInfo.Arguments = string.Format("\"{0}\" {1}", filename, parameters);
                        proc.Start();
                        // Waiting makes each registration finish before the next one starts.
                        proc.WaitForExit();
                    }
                }
            }
        }

        private static void CheckDelete(string Path) {
            // Nothing changes unless a staged ".ark" file exists. With X.ark and X both present,
            // an old X.bak is deleted so the move does not hit an existing file, X becomes X.bak,
            // and X.ark becomes X.
            if (File.Exists(Path + ".ark")) {
                if (File.Exists(Path)) {
                    File.Delete(Path + ".bak");
                    File.Move(Path, Path + ".bak");
                }
                File.Move(Path + ".ark", Path);
            }
        }


        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
        }

    }
}
