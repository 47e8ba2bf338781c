// Stand-in for the native LZMA/7z plugin's `lzma` class: 7z archives are extracted with the SharpCompress package.
using System;
using System.IO;
using SharpCompress.Archives;
using SharpCompress.Archives.SevenZip;
using SharpCompress.Common;
using SharpCompress.Readers;

public static class lzma
{
    /// <summary>
    /// Extracts a 7z archive, read from _filePath or, when _fileBuffer is given, from memory, into
    /// _extractionPath. _fullPaths keeps the archive's folders; otherwise every file lands directly
    /// in _extractionPath. _entry, when given, extracts only that entry. Existing files are
    /// overwritten.
    /// Returns 1 on success, -1 when the input can't be read, -2 when it is not a valid 7z archive
    /// and -3 when an output file can't be written.
    /// </summary>
    public static int doDecompress7zip(string _filePath, string _extractionPath, bool _largeFiles, bool _fullPaths, string _entry, byte[] _fileBuffer)
    {
        Stream input;
        try
        {
            input = null != _fileBuffer ? new MemoryStream(_fileBuffer, false) : (Stream)File.OpenRead(_filePath);
        }
        catch (Exception)
        {
            return -1;
        }

        using (input)
        {
            IArchive archive;
            try
            {
                archive = SevenZipArchive.OpenArchive(input, new ReaderOptions());
            }
            catch (Exception)
            {
                return -2;
            }

            using (archive)
            {
                try
                {
                    Directory.CreateDirectory(_extractionPath);
                    var options = new ExtractionOptions { ExtractFullPath = _fullPaths, Overwrite = true };
                    foreach (IArchiveEntry e in archive.Entries)
                    {
                        if (e.IsDirectory)
                            continue;
                        if (null != _entry && !string.Equals(e.Key, _entry, StringComparison.Ordinal))
                            continue;
                        e.WriteToDirectory(_extractionPath, options);
                    }
                }
                catch (IOException)
                {
                    return -3;
                }
                catch (UnauthorizedAccessException)
                {
                    return -3;
                }
                catch (Exception)
                {
                    return -2;
                }
            }
        }
        return 1;
    }
}
