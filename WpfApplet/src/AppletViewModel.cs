using Applets;
using DrsClientLib;
using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Threading;

namespace WpfApplet
{
    /// <summary>
    /// Base of an applet's WPF view model: its settings (config), its client to the DRS server
    /// and the connection state. Received lines go to OnLineMessage and to the applet messages
    /// (OnMessageReceivedEvent), binary messages to OnDrsMessage; OnTimerTick is called every
    /// 10 ms, OnStateChanged when ConnectState changes.
    /// </summary>
    public abstract class AppletViewModel : INotifyPropertyChanged
    {
        private static Dispatcher dispatcher;
        protected AppletViewModelConfig config;
        protected AsyncAppletClient client;
        private readonly System.Timers.Timer timer = new System.Timers.Timer(10);
        private SyvoVio.ConnectState connectState = SyvoVio.ConnectState.Disconnected;
        private readonly string name;
        private readonly string version;
        private readonly string messages;

        public event PropertyChangedEventHandler PropertyChanged;

        public SyvoVio.ConnectState ConnectState
        {
            get { return connectState; }
            set { if (SetProperty(ref connectState, value)) OnStateChanged(); }
        }

        /// <summary>
        /// Made on the UI thread; name is the applet's IDENTITY and the name of its settings file,
        /// messages its subscription.
        /// </summary>
        protected AppletViewModel(string name, string messages)
        {
            dispatcher = Dispatcher.FromThread(Thread.CurrentThread);
            Directory.CreateDirectory(App.BaseDirectory);
            config = new AppletViewModelConfig(Path.Combine(App.BaseDirectory, name + ".cfg"));
            version = GetType().Assembly.GetName().Version.ToString();
            this.name = name;
            this.messages = messages;
            client = NewClient();
            Messages.MessageReceivedEvent += OnMessageReceivedEvent;
            timer.Elapsed += (sender, e) =>
            {
                ConnectState = client.Connected ? SyvoVio.ConnectState.Connected : SyvoVio.ConnectState.Disconnected;
                OnTimerTick();
            };
            timer.Start();
        }

        private AsyncAppletClient NewClient()
        {
            var newClient = new AsyncAppletClient(name, version, "", true, messages);
            newClient.ProcessLineMessageFunc = line => { if (newClient == client) { OnLineMessage(line); Messages.ParseMessage(line); } };
            newClient.ProcessDrsMessageFunc = message => { if (newClient == client) OnDrsMessage(message); };
            return newClient;
        }

        /// <summary>
        /// Closes the connection; a new client takes its place, and what the old one still
        /// receives is not handled.
        /// </summary>
        protected void Disconnect()
        {
            client.Close();
            client = NewClient();
        }

        /// <summary>Runs the action on the UI thread; at once where there is no UI dispatcher</summary>
        public static void Dispatch(Action action)
        {
            if (dispatcher == null || dispatcher.CheckAccess())
                action();
            else
                dispatcher.Invoke((Delegate)action);
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value))
                return false;
            storage = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        protected virtual void OnLineMessage(string line)
        {
        }

        protected virtual void OnMessageReceivedEvent(MessageKeys key)
        {
        }

        protected virtual void OnDrsMessage(byte[] message)
        {
        }

        protected virtual void OnStateChanged()
        {
        }

        protected virtual void OnTimerTick()
        {
        }
    }
}
