using System;
using System.Diagnostics;
using System.Text;

namespace ch.norlavik.edi.tra.v40
    {
    /// <summary>
    /// NORLAVIK TRANSLATION v4.0.0 API.
    /// <para>
    /// This package provides the necessary resources to obtain
    /// EDI formated messages from a drive, that are more module
    /// and communication independent, or to setup such messages.
    /// This may be used to create human readable output of any
    /// parameter in a drive. This can happen at run time, but
    /// also at compile time.
    /// </para><para>
    /// The package does NOT provide any ETHERNET(TM), ETHERCAT(TM)
    /// or any other industrial bus support. Therefore, it may
    /// be a good base to build on, if you whish to integrate
    /// into a larger industrial automation set up, but you'll have
    /// to provide all the missing parts too.
    /// </para><para>
    /// See embedded package documentation for a short overview.
    /// </para>
    /// </summary>
    public class Tra
        {
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_USE_ALIASES = 0x00000001;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_UNCOMMENT_DOC_HIDDEN = 0x00000002;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_REMOVE_DEFAULT = 0x00000004;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_REMOVE_AXIS = 0x00000008;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_GROUP_SUBINDEXES = 0x00000010;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_CONVERT_TO_ISO = 0x00000020;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_SORT_REGISTERS = 0x00000040;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_NO_EMPTY_LINES = 0x00000100;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_RECEIVE_REWRITE = 0x00000200;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_RELAX_DRV_CHECK = 0x00000800;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_RELAX_EXT_CHECK = 0x00001000;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_DISABLE_CHECKS = 0x00002000;

        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_COMMENT_NONE = 0x00010000;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_COMMENT_VERBOSE = 0x00020000;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_COMMENT_LINE = 0x00040000;

        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_USE_TAB_4 = 0x00100000;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_USE_TAB_8 = 0x00200000;
        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_USE_TAB_SINGLE = 0x00400000;

        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_ALL_SUBINDEXES = 0x01000000;

        /// <summary>
        /// Translation flags
        /// </summary>
        public const int FLAG_RESTRICT_DEST_CHECK = 0x02000000;

        /// <summary>
        /// Direct translation key dest to explicit
        /// </summary>
        public const int TRA_DEST_EXPLICIT = 0x0;
        /// <summary>
        /// Direct translation key dest to drive MASK
        /// </summary>
        public const int TRA_DEST_MSK = 0x1;

        /// <summary>
        /// Direct command skip when in system mode
        /// </summary>
        public const int TRA_SKIP_SYSTEM = 0x1;
        /// <summary>
        /// Direct command skip when not in system mode
        /// </summary>
        public const int TRA_SKIP_NON_SYSTEM = 0x2;

        /// <summary>
        /// Check for an error code, and encode the call backtrace, if needed.
        /// </summary>
        /// <param name="err">the native method called</param>
        /// <exception cref="TraException">Wraps the return code</exception>
        internal static void checkError(int err)
            {
            // Native calls report success as zero; any other value is taken as a failure code and
            // turned into an exception, so a native function returning a positive count would also
            // throw here.
            if (err != 0)
                {
                // Frame 1 is the caller of checkError, so the trace names the wrapper method that
                // made the failing native call rather than this helper.
                StackFrame sf = new StackFrame(1, true);
                // The trace is pushed into the native library before throwing so the native error
                // text read later by diag and sdiag includes the managed method that failed; line
                // is passed as 0 because only the method is known here.
                TraCIface.lib_add_error_trace(sf.GetMethod().Module.ToString() + "[" + sf.GetMethod().ReflectedType.ToString() + "]", 0, sf.GetMethod().ToString(), null);
                // The exception carries the raw code; its message comes from translateError, not
                // from the native trace.
                throw new TraException(err);
                }
            }

        /// <summary>
        /// Read the compile time value of the TRANSLATION main version.
        /// This value should be equal to TRAMAJOR.
        /// </summary>
        /// <returns>the value of TRAMAJOR when this package was build</returns>
        public static uint getEdiVersion()
            {
            // Plain pass-through of the value compiled into the native library; no error code is
            // involved, so checkError is not used.
            return TraCIface.tra_get_edi_version();
            }

        /// <summary>
        /// Read the compile time value of the TRANSLATION [95.97.98.99].[00-99] version.
        /// This value should be equal to TRAVERSION.
        /// Version has XXYYZZRR format with:
        /// <list type="bullet">
        /// <item>
        /// TRAVERSION=0xXXYYZZRR, complete version
        /// </item>
        /// <item>
        /// TRAMAJOR=0xXX000000, major version
        /// </item>
        /// <item>
        /// TRAMINOR=0x00YY0000, minor version.
        /// </item>
        /// <item>
        /// TRASUB=0x0000ZZ00, sub version, medium rc number.
        /// </item>
        /// <item>
        /// TRABUILD=0x000000RR, build number, finest rc number.
        /// </item>
        /// </list>
        /// </summary>
        /// <returns>the value of TRAVERSION when this package was build</returns>
        public static uint getVersion()
            {
            // The result packs four byte fields; for example 0x04010203 reads as major 4, minor 1,
            // sub 2, build 3.
            return TraCIface.tra_get_version();
            }

        /// <summary>
        ///  Read the compile time value of the TRANSLATION build time.
        /// </summary>
        /// <returns>a UTC time value</returns>
        public static uint getBuildTime()
            {
            // Returned unconverted as the native unsigned value; no DateTime conversion is done
            // here.
            return TraCIface.tra_get_build_time();
            }

        /// <summary>
        /// Provide a version to string syntax.
        /// Syntax: [n]n.nnc, with vr=(5=ce, 6=pocket, 7=tft or 8=ppc) translating
        /// to letter ([c]: a=5, b=6, c=7, d=8) if vr is less than 5, or the major
        /// version if larger.
        /// </summary>
        /// <param name="version">the version to convert</param>
        /// <returns>a version string in the format described above</returns>
        public static string versionToString(uint version)
            {
            // FLAG_RECEIVE_REWRITE (0x200, 512) is reused only as a buffer size: the builder
            // starts with 512 characters of capacity and can never grow beyond that.
            StringBuilder buffer = new StringBuilder(Tra.FLAG_RECEIVE_REWRITE, Tra.FLAG_RECEIVE_REWRITE);
            // The same 512 is passed as the size limit, so the native side writes into exactly the
            // capacity the builder holds.
            TraCIface.tra_version_to_string(buffer, Tra.FLAG_RECEIVE_REWRITE, version);
            return buffer.ToString();
            }

        /// <summary>
        /// Convert a version string in simple "[n]n.nn[a-d]" format to a version value
        /// </summary>
        /// <param name="version">A version with [n]n.nn[a-d] syntax</param>
        /// <returns>the version value</returns>
        /// <exception cref="TraException">when the conversion fails</exception>
        public static uint stringToVersion(String version)
            {
            // The input text seeds the builder, with 512 as its maximum capacity; a version string
            // longer than 512 characters makes the constructor throw before any native call.
            StringBuilder buffer = new StringBuilder(version, Tra.FLAG_RECEIVE_REWRITE);
            uint v = 0;
            // A string that does not parse raises TraException, and v is not returned in that
            // case.
            checkError(TraCIface.tra_string_to_version(buffer, ref v));
            return v;
            }
        }
    }
