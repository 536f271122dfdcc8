/*
 * Uploads a local file to one electronics unit as text commands over its socket. It first sends a
 * DFTP header with the file length and destination path, then sends the bytes as hex in numbered
 * DHEX lines. It then waits up to ten seconds for ElecCheckSum to become nonzero and compares it
 * with the plain sum of the file's bytes. Failures are reported through App.Poster and return
 * false.
 */
using System;
using DraleTra;
using System.IO;
using Applib;
using Microsoft.Win32;

namespace Applets
{
    public static class DFTP
    {
        public static int ElecCheckSum = 0;

        // writes a file with DFTP
        // source path+name
        // destination (just the path)
        // returns true if okay
        // writes to App Message TextBox
        public static bool DFTP_Transfer(ElecTarget target, string source, string destination)
        {
            long filelength = 0;
            try
            {
                FileInfo f = new FileInfo(source);
                filelength = f.Length;
            }
            catch
            {
                // do nothing
            }
            // A missing or unreadable source leaves the length at 0, the same as an empty file, so
            // the transfer fails here before anything is sent.
            if (filelength <= 0)
            {
                App.Poster.PosterShow("file read FAILED!\n");
                return false; // failed    
            }
            target.SendMessage("DFTP " + filelength + " " + destination + "\r\n");
            byte[] filebytes = new byte[filelength];
            int last = (int)filelength - 1;
            filebytes = File.ReadAllBytes(source);
            int cksum = 0;
            ElecCheckSum = 0;
            // prepare hex string
            int hexLineCounter = 0;
            int hexThisLine = 0;
            int hexMaxPerLine = 100;
            string hexString = "";
            for (int fileindex = 0; fileindex <= last; fileindex++)
            {
                byte b = filebytes[fileindex];
                cksum += b;
                hexString += b.ToString("X2");
                hexThisLine++;
                // Each line holds up to 100 bytes as 200 hex digits, and the last partial line is
                // sent at the final byte. A 250-byte file gives DHEX 1 and DHEX 2 with 100 bytes
                // each, then DHEX 3 with 50.
                if (hexThisLine >= hexMaxPerLine || fileindex == last)
                {
                    hexLineCounter++;
                    target.SendMessage("DHEX " + hexLineCounter + " " + hexString + "\r\n");
                    hexString = "";
                    hexThisLine = 0;
                }
            }

            // checksum from electronics
            DateTime timeout = System.DateTime.Now.AddSeconds(10);
            // Spins without sleeping until the field changes or the deadline passes. ElecCheckSum
            // is reset to 0 before sending, so a value left from an earlier transfer is not taken
            // as the answer.
            while (ElecCheckSum == 0 && timeout > System.DateTime.Now)
            {
            }
            if (timeout <= System.DateTime.Now)
            {
                App.Poster.PosterShow("TIMEOUT!\n");
                return false;
            }
            if (ElecCheckSum != cksum)
            {
                App.Poster.PosterShow("Checksum FAILED!\n");
                return false; // failed  
            }
            return true;
        }
    }
}
