// Stand-in for the platform's cloud save service: the save is the file cloud.sav in the working
// directory.
using System.IO;

public static class CloudSave
{
    const string path = "cloud.sav";

    public static byte[] Read()
    {
        return File.Exists(path) ? File.ReadAllBytes(path) : null;
    }

    public static void Write(byte[] data)
    {
        File.WriteAllBytes(path, data);
    }
}
