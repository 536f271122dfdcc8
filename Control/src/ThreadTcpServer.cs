/*
 * Runs a TCP server with one listening thread and one thread per accepted client, passing every
 * complete message to the subclass and to event subscribers. Each client thread reads into a
 * buffer that grows on demand. It asks the subclass's GetMessageLength how long the next message
 * is and dispatches each whole message as a MemoryStream over that buffer. Then it shifts leftover
 * bytes to the front. Live connections sit in the sockets dictionary under an integer id; every
 * access to it locks the server object, and the send methods use it to find a client. RequestStop
 * sets the stopping flag and stops the listener, after which the listen thread closes all client
 * sockets and sets stopped, which IsStopped reports.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using DrsClientLib;
using SyvoVio;
using System.Threading;
using System.IO;
using System.Net;
using System.Net.Sockets;


namespace Applets
{
	/// <summary>
	/// T is built with new() for each accepted client and holds its TcpClient and receive counters.
	/// </summary>
	public abstract class ThreadTcpServer<T> : DrsClientLib.IRequestStop where T : SocketContext, new()
	{
		/// <summary>
		/// Starts at 1 and is incremented before use, so the first connection gets id 2.
		/// </summary>
		private int id_counter = 1;
		/// <summary>
		/// Both flags are 0 until set once with Interlocked.Increment.
		/// </summary>
		int stopping = 0;
		int stopped = 0;

		TcpListener		tcpListener;
		Thread			listenThread;

		public ThreadTcpServer(int port)
		{
			this.tcpListener = new TcpListener(IPAddress.Any, port);
			this.listenThread		= new Thread(new ThreadStart(ListenForClients));
			this.listenThread.Name = "TcpListener";

			this.sockets = new Dictionary<int, T>();

			this.listenThread.Start();
			// Background, so this thread does not keep the process alive on exit.
			this.listenThread.IsBackground = true;
		}


		/// <summary>
		/// Returns the byte length of the message that starts at beginIndex, given data up to
		/// endIndex; zero or less, or more than is buffered, makes the reader wait for more bytes.
		/// </summary>
		public abstract int GetMessageLength( byte[] buffer, int beginIndex, int endIndex );
		public abstract void OnMessage(int id, MemoryStream message);
		public abstract void OnConnectionClose(int id);

		public abstract void OnStopping();

		public delegate void OnNewConnectionDelegate(int id, string peer);
		public event OnNewConnectionDelegate OnNewConnectionEvent;

		public delegate void OnConnectionClosedDelegate(int id);
		public event OnConnectionClosedDelegate OnConnectionClosedEvent;

		public delegate void OnMessageDelegate(int id, MemoryStream message);
		public event OnMessageDelegate OnMessageEvent;

		public delegate void OnLogDelegate(int id, string message);
		public event OnLogDelegate  OnLogEvent;

		public bool RequestStop()
		{
			Logger.I.WriteDebug("ThreadTcpServer.RequestStop stopping={0}", stopping);
			// Only the first call acts; every call returns false.
			if (stopping != 0)
				return false;
			Interlocked.Increment(ref stopping);
			OnStopping();
     		// Stopping the listener makes the blocking AcceptTcpClient throw; the loop sees
     		// stopping set, skips logging and exits.
     		tcpListener.Stop();
			return false;
		}

		public bool IsStopped()
		{
			// If no stop was requested, this call requests one and returns false, so polling
			// IsStopped both starts and then waits for the stop.
			if (stopping == 0) {
				Logger.I.Write("*** Stop TCP server in IsStopped! ***");
				return RequestStop();
			}
			return (stopped != 0);
		}

		private void ListenForClients()
		{
			try { 
				this.tcpListener.Start();
			}
			catch (Exception e) {
				Logger.I.WriteException(1, e, "this.tcpListener.Start()");
				MessageBox.Show("TCP Port 15959 in use!\nClose the other program and restart", "Evredor");
				// Returns before the accept loop, leaving stopped at 0.
				return;
			}

			while (stopping == 0)
			{
				try
				{
					TcpClient tcpClient = this.tcpListener.AcceptTcpClient();

   					tcpClient.NoDelay = true;  

					Thread clientThread = new Thread(new ParameterizedThreadStart(HandleClientComm));
					// Reads the counter before the client thread increments it, so the name
					// matches the id only if no other client thread increments first.
					clientThread.Name = "TCP#" + (id_counter + 1);
					clientThread.Start(tcpClient);
				}
				catch (Exception e)
				{
					if (stopping == 0)
						Logger.I.WriteException(1, e, "ListenForClients");
				}
			}


			Logger.I.Write("Stopping TCP server");
			Log(0, "close down sockets");
			lock (this)
			{
				foreach (KeyValuePair<int, T> pair in sockets)
				{
					Log(0, "close #" + pair.Key);
					// Closing each client makes its thread's blocking Read fail, so that thread
					// leaves its loop and removes its own entry.
					pair.Value.TcpClient.Close();
				}
			}
			Thread.Sleep(100);
			Interlocked.Increment(ref stopped);
		}

		void Log(int id, string msg)
		{
			if (OnLogEvent != null)
				OnLogEvent( id, msg);
		}
		Dictionary<int, T> sockets; 

		private void HandleClientComm(object client)
		{
			int id = Interlocked.Increment(ref id_counter);
			TcpClient tcpClient = (TcpClient) client;
			Logger.I.Write("#{0} Accepted socket {1}", id, tcpClient.Client.RemoteEndPoint);

			T sc;
			lock (this) {
				T newsc = new T(); 
				newsc.TcpClient = tcpClient;
				sc = newsc;
				// Registered before the new-connection event so a handler can already Send to this
				// id.
				sockets[id] = sc;
			}

			if (OnNewConnectionEvent != null)
				OnNewConnectionEvent( id, "tcpclient");

			NetworkStream ns = tcpClient.GetStream();

			// Growth doubles from 64 KiB: 65536, 131072, … 67108864, then the next step is capped
			// at 100000000 instead of 134217728.
			const int maxBlockSize = 100000000;
			byte[] block = new byte[ 65536 ];
  
			int count = 0;		// bytes in the buffer

			int bytesRead;
			while (true)
			{
				bytesRead = 0;
				try
				{
					// grow the receive buffer on demand, up to the maximum block size
					if (count == block.Length && block.Length < maxBlockSize)
					{
						byte[] larger = new byte[ (int) Math.Min( (long) block.Length * 2, maxBlockSize ) ];
						Buffer.BlockCopy( block, 0, larger, 0, count );
						block = larger;
					}

					//blocks until a client sends a message
					bytesRead = ns.Read(block, count, block.Length - count);
					// Counted before parsing, so bytes of an unfinished message are included.
					sc.RxBytes += (ulong) bytesRead;
					count += bytesRead;
					int  index = 0;
	    
					int required = GetMessageLength( block, index, count );
					// With count 10 and messages of 4 and 8 bytes, the first is dispatched, index
					// becomes 4, then 8 exceeds the 6 left, so the loop waits for more data.
					while (required > 0 && required <= count - index)
					{
						try
						{
							sc.RxMessages++;

							// Wraps the receive buffer without copying; the bytes are shifted and
							// overwritten after handlers return, so a handler must copy anything
							// it keeps.
							MemoryStream  msg = new MemoryStream(block, index, required);

							if (OnMessageEvent != null)
								OnMessageEvent( id, msg );

							OnMessage( id, msg );
						}
						catch (Exception e)
						{
							// A failing handler is logged and the message is still skipped, so one
							// bad message does not end the connection.
							Logger.I.WriteException(1, e, "OnMessageEvent total:{0} taken:{1}", index, required );
						}
						index += required;
	            
						required = GetMessageLength( block, index, count );
					}
	    
					int remaining = count - index;

					// move any remaining bytes down to start of block
					if (index > 0)
					{
						for (int i = 0; i < remaining; i++)
						{
							// Moves the unfinished message's bytes to the front so the next Read
							// appends after them.
							block[i] = block[index + i];
						}
					}
	    
					count = remaining;
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					Logger.I.WriteException(1, ex, "SocketException on {0} ({1})", id, ex.ErrorCode);
					break;
				}
				catch (Exception ex)
				{
					// Messages matching these texts are logged as plain lines rather than
					// exceptions; any exception still ends the connection.
					if (ex.Message.Contains("interrupted by a call to WSACancelBlockingCall") ||
						ex.Message.Contains("connection was forcibly closed by the remote host") ||
						ex.Message.Contains("The specified network name is no longer available"))

						Logger.I.Write("#{0}: {1}", id, ex.Message);
					else
						Logger.I.WriteException(1, ex, "Socket error on {0}", id);
					break;
				}

				// A zero-byte read means the peer closed the connection.
				if (bytesRead == 0)
				{
					Logger.I.Write("bytesRead is zero on {0}", id);
					break;
				}
			}

			tcpClient.Close();

			lock (this) {
				// The entry may already be gone, so removal is checked and a missing id is logged
				// as an error.
				if (sockets.ContainsKey( id )) {
					T remove = sockets[id];

					Logger.I.Write("Remove socket #{0} ({1} messages, {2} bytes)", id, remove.RxMessages, remove.RxBytes);

					sockets.Remove( id );
				}
				else
					Logger.I.WriteError("No such id to remove: #{0}", id);
			}


			if (OnConnectionClosedEvent != null)
				OnConnectionClosedEvent( id );

			// Subscribers are told first, then the subclass.
			OnConnectionClose( id );
		}

		private static void InternalAsyncSend( SocketContext context, byte[] bytes, int length )
		{
			// A disconnected client is skipped silently.
			if (!context.TcpClient.Connected)
				return;
			NetworkStream stream = context.TcpClient.GetStream();

			try
			{
				// Only starts the write; errors at start and disposal at completion are logged
				// rather than thrown to the sender.
				stream.BeginWrite(bytes, 0, length, ar =>  
				{
					Stream _stream = (Stream) ar.AsyncState;
					try
					{
						_stream.EndWrite( ar );
					}
					catch (ObjectDisposedException e)
					{
						Logger.I.Write("InternalAsyncSend \"{0}\"", e.Message);
					}
				}, stream);
			}
			catch (Exception ex)
			{
				Logger.I.WriteError("InternalAsyncSend BeginWrite Exception \"{0}\"", ex.Message);
			}
		}

		public void Send( int id, string message )
		{
			Send(id, App.MessageEncoding.GetBytes( message), 0);
		}

		public void Send(int id, byte[] bytes, long len = 0 )
		{
			// A length of 0 means the whole array.
			if (len == 0 )
				len = bytes.Length;

			lock (this) {
				if (sockets.ContainsKey( id)) {
					SocketContext sc = sockets[id];
					// The lock is held only while the asynchronous write is started.
					InternalAsyncSend( sc, bytes, (int) len );
				}
				else
					Log( id, "No such socket id");
			}
		}

		public void Send( int id, MemoryStream stream )
		{
			// GetBuffer can return an array longer than the data, so Length limits what is sent.
			Send(id, stream.GetBuffer(), stream.Length );
		}

		public void SendToAllExcept(int excludeId, string message )
		{
			SendToAllExcept( excludeId, App.MessageEncoding.GetBytes( message ));
		}

		public void SendToAllExcept(int excludeId, byte[] bytes )
		{
			lock (this) {
				foreach (KeyValuePair<int, T> pair in sockets)
				{
					// Passing the sender's id relays a message to everyone else; an id no
					// connection has, such as 0, sends to all.
					if (pair.Key == excludeId)
						continue;
					Logger.I.WriteTrace("send to #{0}", pair.Key);
					SocketContext sc = pair.Value;

					InternalAsyncSend( sc, bytes, bytes.Length );
				}
			}
		}

		public void SendHttpResponse(int id, string text)
		{
			SendHttpResponse( id, "200 OK", text);
		}

        public void SendHttpResponse(int id, string code, string text)
        {
            lock (this) {
                if (sockets.ContainsKey( id)) {
                    SocketContext sc = sockets[id];
                    ASCIIEncoding  enc = new ASCIIEncoding();
                    string headers = "Connection: close\r\nContent-type: text/plain";

                    // Builds an HTTP/1.0 reply with plain-text content and a Connection: close
                    // header.
                    byte[]  bytes = enc.GetBytes( "HTTP/1.0 " + code + "\r\n" + headers + "\r\n\r\n" + text );

                    Stream stream = sc.TcpClient.GetStream();

                    stream.BeginWrite(bytes, 0, bytes.Length, ar =>  
                                       {
                        Logger.I.Write("Send HTTP response to #{0}: \"{1}\"", id, text);

                        SocketContext context = (SocketContext) ar.AsyncState;
                        TcpClient tcpClient = context.TcpClient;

                        if (!tcpClient.Connected)
                            Logger.I.Write("TcpClient #{0} no longer connected \"{1}\"", id, text);

                        try
                        {
                            NetworkStream netStream = tcpClient.GetStream();
                            netStream.EndWrite(ar);
                            // Closing after the write ends the connection, so its reader thread
                            // exits and removes the id.
                            context.TcpClient.Close();
                        }
                        catch (ObjectDisposedException e)
                        {
                            Logger.I.Write("TcpClient #{0}: {1}", id, e.Message);
                        }
                    }, sc);


                }
                else
                    Log( id, "No such socket id");
            }

        }
	}


	/// <summary>
	/// Each value is its position, from None = 0 to Playback.
	/// </summary>
	public enum AppName {
		None,
		Control,
		FwdWin,
		RspWin,
		MfvWin,
		RptMain,
		Survey,
		Friction,
		Recorder,
		Network,
		DMI,
		Speed,
		Temperature,
		IMS,
		GPS,
		Camera,
		HCamera,
		Trigger,
		PELTATIA,
		GPR,
		TELDEVIA,
		FwdCtrl,
		RspSink,
		Texture,
		Monitor,
		Acmain,
		Acme,
		Playback,
	};
 
	/// <summary>
	/// Several names share a value, such as CP15, CP15SHOE and CP15MAIN at 15, so converting one of
	/// these numbers back to a name can give any of them.
	/// </summary>
	public enum ElecIdentity {
		Master = 0,
		CP15 = 15,
		CP15SHOE			= 15,
		CP15MAIN		= 15,
		FDAQ = 8,
		FPIO = 7,
		FPS600 = 9,
		RSP3 = 3,
		RSP3BOOT			= 3,
		RSP3MAIN = 3,
		RSP4 = 4,
		RSP4BOOT			= 4,
		RSP4MAIN = 4,
		PARK = 20,
		AUX = 17,
		RPTDAQ = 6,
		RPTDIO = 22,
		VCU = 21,
	};

	/// <summary>
	/// None at -1 lies below every board; Last equals SIR30 at 23, the highest value, and VCU and
	/// ToVCU share 21.
	/// </summary>
	public enum ElecName {
		None= -1,
		Master =  0,
		CP15 = 15,
		FDAQ = 8,
		FPIO = 7,
		FPS600 = 9,
		NORLAVIK = 18,
		DPU = 3,
		EPU = 4,
		PARK = 20,
		AUX = 17,
		RPTDAQ = 6,
        VCU = 21,
        ToVCU = 21,
		RPTDIO = 22,
		SIR30 = 23,
		Last = 23
	};
}
