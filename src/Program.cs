using System;
using System.IO;
using System.Net;
using System.IO.Compression;

namespace rnxupdater
{
    class Program
    {
        static void Main(string[] args)
        {
            // tl;dr:
            // Скачиваем zip архив, который содержит последнюю версию RNX,
            // потом удаляем старые файлы RNX,
            // разархивируем его, удаляем архив и запускаем новый.

            Console.WriteLine("Main() called!");
            Console.WriteLine("RussellNX Updater to V1.3.1");

            string cwd = AppDomain.CurrentDomain.BaseDirectory;
            Console.WriteLine("\n\nDownloading latest.zip...");
            if (File.Exists(cwd + "latest.zip"))
                File.Delete(cwd + "latest.zip");
            var wc = new WebClient();
            wc.DownloadFile(args.Length > 0 ? args[0] : "https://updates.example/rnxupddata/master/latest.zip", cwd + "latest.zip");
            Console.WriteLine("Removing old RussellNX...");
            try
            {
                File.Delete(cwd + "RussellNX.exe");
                File.Delete(cwd + "README.txt");
                File.Delete(cwd + "INIFileParser.dll");
                File.Delete(cwd + "PwnieCastle.Crypto.dll");
            }
            catch (Exception e)
            {
                Console.WriteLine("ERROR!!: " + e.ToString() + "\n\nPlease quit RussellNX and re-run updater.exe");
                Console.ReadKey();
                Environment.Exit(-1);
                return;
            }
            Console.WriteLine("Extracting...");
            ZipFile.ExtractToDirectory(cwd + "latest.zip", cwd);
            Console.WriteLine("Done! Launching RNX...");
            System.Diagnostics.Process.Start(cwd + "RussellNX.exe");
            // done. remove temp files.
            try
            {
                File.Delete(cwd + "latest.zip");
                File.Delete(cwd + "latest");
            }
            catch
            {
            }
            Console.WriteLine("Update OK!");
            return;
        }
    }
}
