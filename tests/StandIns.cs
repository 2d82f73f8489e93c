using System;
using System.Diagnostics;
using System.IO;

/// <summary>Starts the stand-ins in stubs/ the way the README starts them (each start script returns once it answers, and does nothing when it already runs).</summary>
public static class StandIns
{
    public static readonly string Root = FindRoot();
    public const string WebRoot = "/tmp/zvt-web";
    static bool s_bSql, s_bWeb;

    static string FindRoot()
    {
        string strDir = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(strDir, "ZenviTraSuite.slnx")))
            strDir = Path.GetDirectoryName(strDir.TrimEnd('/'));
        return strDir;
    }

    public static void StartSql() { if (!s_bSql) { Run("stubs/SqlServer/start.sh"); s_bSql = true; } }

    public static void StartWeb() { if (!s_bWeb) { Directory.CreateDirectory(WebRoot); Run("stubs/Web/start.sh"); s_bWeb = true; } }

    static void Run(string strScript)
    {
        ProcessStartInfo psi = new ProcessStartInfo("bash", Path.Combine(Root, strScript)) { UseShellExecute = false, WorkingDirectory = Root };
        using (Process p = Process.Start(psi))
        {
            p.WaitForExit();
            if (p.ExitCode != 0) throw new Exception(strScript + " exited with " + p.ExitCode);
        }
    }
}
