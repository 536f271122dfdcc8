namespace Applets
{
    /// <summary>
    /// GPS receiver: where its data come from (Source), the TCP address or the baud rate of the
    /// receiver, and where its antenna sits on the vehicle. Connected and Live are run-time state.
    /// </summary>
    public class GpsDevice : BaseDevice
    {
        public bool Connected = false;
        public bool Live = false;
        public string TCPIP = "127.0.0.1";
        /// <summary>
        /// These defaults stand until LoadDefault or ReadDevice finds stored text.
        /// </summary>
        public int ListenPort = 15919;
        public int BaudRateEmbedded = 9600;
        public NumericMeter HeightAboveGround = new NumericMeter(2.0);
        public NumericMeter DistanceToReference = new NumericMeter(0.0);

        public GpsDevice()
        {
            TableName = "Gps";
        }

        /// <summary>
        /// Defaults live in the program's own database under section "Gps". The equipment record
        /// uses the same keys through ReadGps and WriteGps.
        /// </summary>
        public override void LoadDefault()
        {
            base.LoadDefault();
            App.DataBase.LoadPara(TableName, "TCPIP", ref TCPIP);
            App.DataBase.LoadPara(TableName, "ListenPort", ref ListenPort);
            App.DataBase.LoadPara(TableName, "BaudRateEmbedded", ref BaudRateEmbedded);
            App.DataBase.LoadPara(TableName, "HeightAboveGround", HeightAboveGround);
            App.DataBase.LoadPara(TableName, "DistanceToReference", DistanceToReference);
        }

        public override void SaveDefault()
        {
            base.SaveDefault();
            App.DataBase.SavePara(TableName, "TCPIP", TCPIP);
            App.DataBase.SavePara(TableName, "ListenPort", ListenPort);
            App.DataBase.SavePara(TableName, "BaudRateEmbedded", BaudRateEmbedded);
            App.DataBase.SavePara(TableName, "HeightAboveGround", HeightAboveGround);
            App.DataBase.SavePara(TableName, "DistanceToReference", DistanceToReference);
        }

        public override bool ReadDevice()
        {
            // False when the equipment database holds no Gps section; the fields then keep their
            // values. Nothing is logged.
            return App.DataBaseEquipment.ReadGps(this, false);
        }

        public override bool WriteDevice()
        {
            return App.DataBaseEquipment.WriteGps(this);
        }
    }
}
