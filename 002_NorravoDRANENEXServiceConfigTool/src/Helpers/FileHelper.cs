/*
 * Thin static wrappers over System.IO for copying streams, checking whether a file exists, and
 * writing, appending, reading or deleting a whole file; nothing is kept between calls.
 */
using System;
using System.IO;


namespace Norravo.DRANENEX.ServiceConfigTool.Helpers {
  class FileHelper {
    public static long CopyStream(Stream input, Stream output) {
      // Copies in 8192-byte chunks until Read returns 0 and returns the byte count, e.g. 20000
      // bytes take reads of 8192, 8192 and 3616; neither stream is rewound or closed here.
      byte[] buffer = new byte[8192];
      long total = 0;
      int bytesRead = input.Read(buffer, 0, buffer.Length);
      while (bytesRead > 0) {
        total += bytesRead;
        output.Write(buffer, 0, bytesRead);
        bytesRead = input.Read(buffer, 0, buffer.Length);
      }
      return total;
    }


    public static bool FileExists(string path) {
      // A null or empty path throws ArgumentNullException instead of returning false.
      if (string.IsNullOrEmpty(path)) {
        throw new ArgumentNullException("path");
      }
      FileInfo fi = new FileInfo(path);
      return fi.Exists;
    }

    public static void WriteToExistingFile(string filePath, string content) {
      File.AppendAllText(filePath, content);
    }


    public static void CreateAndWriteToFile(string filePath, string content) {
      // FileMode.Create truncates an existing file before writing.
      using (FileStream fs = File.Open(filePath, FileMode.Create)) {
        using (StreamWriter writer = new StreamWriter(fs)) {
          writer.Write(content);
        }
      }
    }

    public static string ReadFromFile(string filePath) {
      using (StreamReader sr = new StreamReader(filePath)) {
        return sr.ReadToEnd();
      }
    }

    public static void Delete(string path) {
      try { File.Delete(path); }
      catch { }
    }
  }
}
