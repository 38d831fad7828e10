// Stand-in for the packaged program, which is not had here: writes the folder it was started in to cwd.txt there.
using System.IO;

internal static class Stub
{
    private static void Main()
    {
        File.WriteAllText("cwd.txt", Directory.GetCurrentDirectory());
    }
}
