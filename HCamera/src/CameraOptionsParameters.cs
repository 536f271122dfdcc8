/*
 * Holds the capture options and loads and saves them in the "Options" section of the parameter
 * store. The options are a trigger choice, offset and height meters, image-saving flags, and the
 * file extension and quality as text. The constructor is private, so I, created here, is the
 * instance the shown code provides.
 */
namespace Applets
{
    public class CameraOptionsParameters
    {
        public int Trigger = 1;
        public NumericMeter Offset;
        public NumericMeter Height;
        public bool SaveImages = true;
        public bool SaveGpsTags = false;
        public bool AddSessionID = true;
        public string Extension = "JPG";
        /// <summary>
        /// Quality is kept as text, like Extension, and is both saved and loaded as a string.
        /// </summary>
        public string Quality = "90";

        /// <summary>
        /// Gives each meter its Default before any Load runs: 0 for Offset and 2.0 for Height.
        /// </summary>
        private CameraOptionsParameters()
        {
            this.Offset = new NumericMeter();
            this.Offset.Default = 0;
            this.Height = new NumericMeter();
            this.Height.Default = 2.0;
        }

        public static CameraOptionsParameters I = new CameraOptionsParameters();

        public void Load()
        {
            App.DataBase.LoadPara("Options", "Trigger", ref this.Trigger);
            // The meters are passed as object references without ref. LoadPara can therefore
            // change the existing NumericMeter but cannot swap in a different instance.
            App.DataBase.LoadPara("Options", "Offset", this.Offset);
            App.DataBase.LoadPara("Options", "Height", this.Height);
            App.DataBase.LoadPara("Options", "SaveImages", ref this.SaveImages);
            App.DataBase.LoadPara("Options", "SaveGpsTags", ref this.SaveGpsTags);
            App.DataBase.LoadPara("Options", "AddSessionID", ref this.AddSessionID);
            App.DataBase.LoadPara("Options", "Extension", ref this.Extension);
            App.DataBase.LoadPara("Options", "Quality", ref this.Quality);
        }

        public void Save()
        {
            App.DataBase.SavePara("Options", "Trigger", this.Trigger);
            App.DataBase.SavePara("Options", "Offset", this.Offset);
            App.DataBase.SavePara("Options", "Height", this.Height);
            App.DataBase.SavePara("Options", "SaveImages", this.SaveImages);
            App.DataBase.SavePara("Options", "SaveGpsTags", this.SaveGpsTags);
            App.DataBase.SavePara("Options", "AddSessionID", this.AddSessionID);
            App.DataBase.SavePara("Options", "Extension", this.Extension);
            App.DataBase.SavePara("Options", "Quality", this.Quality);
        }
    }
}
