/*
 * Reads files bundled in the app package: text assets come back whole as strings, and any other
 * file is copied byte for byte to a given cache path.
 */
namespace SukhmaniSahib.Shared;

public enum Languages
{
    Punjabi,
    Hindi
}

public static class Utilities
{
    public static async Task<string> LoadBaniAsset(string baniFile)
    {
        // The name is passed without its extension, since ".txt" is appended here.
        using var stream =
            await FileSystem.OpenAppPackageFileAsync($"{baniFile}.txt");
        using var reader = new StreamReader(stream);
        return reader.ReadToEnd();
    }

    public static async Task CopyImageAssetToCache(string imageFile, string cacheFilePath)
    {
        using var stream =
            await FileSystem.OpenAppPackageFileAsync(imageFile);
        // File.Create overwrites any existing file at this path.
        using var outfile = File.Create(cacheFilePath);
        stream.CopyTo(outfile);
    }
}
