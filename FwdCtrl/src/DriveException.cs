/*
 * Wraps another exception, keeping its message and inner exception, and adds a diagnostic string
 * in Sdiag.
 */
using System;
using System.Windows.Forms;
using SyvoVio;

namespace Applets
{
    public class DriveException : Exception
    {
        public DriveException(Exception ex, String sdiag) : base(ex.Message, ex)
        {
            this.Sdiag = sdiag;
        }

        public String Sdiag { get; set; }
    }
}
