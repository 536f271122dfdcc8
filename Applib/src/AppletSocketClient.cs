using System;
using System.Net.Sockets;
using System.Threading;

namespace Applets {
  public class AppletSocketClient : SocketClient {

    System.Text.Decoder decoder = System.Text.Encoding.GetEncoding(865).GetDecoder();

    //======================================================================
    /// <summary>
    /// Message-based Socket Client
    /// </summary>
    /// <param name="protocol"></param>
    public AppletSocketClient(ProtocolType protocol, int BufferSize) : base(protocol, BufferSize) {
    }

    //======================================================================
    // SocketClient Extension
    //======================================================================

    protected override void OnConnect(int Port, string userId) {
      if (userId != "") {
        // Short pause before the first send after connecting.
        Thread.Sleep(100);
        SendMessage(userId);
      }
      // Only the 15959 connection announces identity and window handle; any other port gets just
      // the optional user id.
      if (Port == App.ControlPort) {
        this.SendIdentity();
        System.IntPtr dwh = Messages.DisplayWindowHandle;
        if (dwh != System.IntPtr.Zero) this.SendMessage("HWND " + App.Identity + " " + dwh.ToString());
        else SyvoVio.Logger.I.WriteError("Messages.DisplayWindowHandle is null");
      }
    }

    protected override void OnConnectError(Exception ex) {
      SyvoVio.Logger.I.WriteError("AppletSocketClient.OnConnectError: {0}", ex.Message);
      // Every failed connect schedules another attempt, so errors repeat until a connection
      // succeeds.
      AsyncReConnect();
    }

    /// <summary>
    /// Returns the byte count up to and including the first newline, or zero while no full line has
    /// arrived. Example: "OK\r\n" at index 10 gives 4.
    /// </summary>
    protected override int GetMessageLength(byte[] buffer, int BeginIndex, int EndIndex) {
      for (int n = BeginIndex; n < EndIndex; n++)
        if (buffer[n] == '\n') return n + 1 - BeginIndex;
      return 0;
    }

    protected override void ProcessMessage(byte[] buffer, int beginIndex, int length) {
      // complete the message by stripping off any trailing carriage-return
      // or line-feed characters that may be at the end.  Then we decode
      // the buffer into our character array.
      int len = length;
      while (len > 0) {
        if (buffer[beginIndex + len - 1] == '\n' || buffer[beginIndex + len - 1] == '\r') {
          len--;
        } else {
          break;
        }
      }
      // Lines holding only CR or LF characters are dropped without parsing.
      if (len == 0) return;
      char[] charBuffer = new char[len];
      // Decoding uses App.MessageEncoding, not the decoder field.
      charBuffer = App.MessageEncoding.GetChars(buffer, beginIndex, len);
      string s = new string(charBuffer);
      // Each link receives on its own thread; the lines of all links are handled one at a time.
      lock (Messages.MessageData) Messages.ParseMessage(s);
    }
  }
}
