using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Runs the built example in a child process, so that no test shares GameConfigs2018's statics:
// its arguments, its input lines, and the servers' data (the shipped data, or a changed copy).
public static class ExampleRun
{
    public static readonly string Root = FindRoot(AppContext.BaseDirectory);

    static string FindRoot(string dir) => File.Exists(Path.Combine(dir, "GameConfigs2018.slnx")) ? dir : FindRoot(Path.GetDirectoryName(dir));

    public static string Run(string input, string[] args = null, string wwwRoot = "stubs/www", string playfabRoot = "stubs/playfab")
    {
        var start = new ProcessStartInfo("dotnet") { WorkingDirectory = Root, RedirectStandardInput = true, RedirectStandardOutput = true };
        start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
        foreach (string arg in args ?? new string[0])
            start.ArgumentList.Add(arg);
        start.Environment["WWW_ROOT"] = wwwRoot;
        start.Environment["PLAYFAB_ROOT"] = playfabRoot;
        using var process = Process.Start(start);
        process.StandardInput.Write(input);
        process.StandardInput.Close();
        string output = process.StandardOutput.ReadToEnd();
        process.WaitForExit();
        return output;
    }

    // Each part stands in the output, after the one before it.
    public static void InOrder(string output, params string[] parts)
    {
        int at = 0;
        foreach (string part in parts)
        {
            int found = output.IndexOf(part, at, StringComparison.Ordinal);
            Assert.True(found >= 0, "missing, or out of order: " + part + "\n" + output);
            at = found + part.Length;
        }
    }

    // A copy of a shipped data folder, with one text replaced in one of its files.
    public static string ChangedData(string folder, string file, string from, string to)
    {
        string copy = Directory.CreateTempSubdirectory().FullName;
        string source = Path.Combine(Root, folder);
        foreach (string path in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
        {
            string target = Path.Combine(copy, Path.GetRelativePath(source, path));
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            File.Copy(path, target);
        }
        string changed = Path.Combine(copy, file);
        string text = File.ReadAllText(changed);
        Assert.Contains(from, text);
        File.WriteAllText(changed, text.Replace(from, to));
        return copy;
    }
}
