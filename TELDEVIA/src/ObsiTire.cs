using System;
using System.Drawing;
using System.Windows.Forms;

namespace Applets
{
public partial class ObsiTire : Form
   {
   /// <summary>
   /// Static, so these flags are shared by all instances of the form.
   /// </summary>
   static bool FormReady = false;  // set to true in PrepareShow
   static bool TireChanged = false;  // back to false in PrepareShow

   // String globals used to get values from and set values to the DataBase

   string TireModel = "";
   string DateCode = "0000";

   // Numeric class objects are used to specify units of measure

   NumericPressure Pressure = new NumericPressure();
   NumericMilliMeter ThreadDepth = new NumericMilliMeter();

   // Date class objects are used to keep track of date last changed

   Date PressureDate = new Date();
   Date HardnessDate = new Date();
   Date ThreadDepthDate = new Date();
   Date BalanceAlignmentDate = new Date();

   // Integer globals are used to get and set values to the DataBase

   int Hardness = 70;

   // Tire Info

   string BalanceAlignment = "";
    
   public ObsiTire() 
      {
      InitializeComponent();
      // FormReady is static and shared by every instance. Resetting it here keeps LoadControls in
      // this constructor from flagging changes when an earlier instance left it true.
      FormReady = false;  // No software changed flags yet
      App.DataBaseText.GetLocalizedForm(this, toolTip1);
      LoadControls();
      }
   private void ObsiTire_Load(object sender, EventArgs e)
      {
      this.Text = "OBSI Tire";
      Icon = App.Icon;
      App.DataBase.LoadForm(this);
      Util.CheckFormSize(this, buttonCancel);
      }
   //-----------------------------------------
   // Loads the individual parameter values from the DataBase
   // and sets the controls accordingly.
   //
   void LoadControls()
      {
      TireModel = App.DataBase.LoadString(Name, "TireModel", textBoxTireModel.Text);
      App.DataBase.LoadPara(Name, "Pressure", Pressure);
      App.DataBase.LoadPara(Name, "Hardness", ref Hardness);
      App.DataBase.LoadPara(Name, "ThreadDepth", ThreadDepth);
      App.DataBase.LoadPara(Name, "BalanceAlignment", ref BalanceAlignment);
      App.DataBase.LoadPara(Name, "DateCode", ref DateCode);
      App.DataBase.LoadPara(Name, "PressureDate", ref PressureDate);
      App.DataBase.LoadPara(Name, "HardnessDate", ref HardnessDate);
      App.DataBase.LoadPara(Name, "ThreadDepthDate", ref ThreadDepthDate);
      App.DataBase.LoadPara(Name, "BalanceAlignmentDate", ref BalanceAlignmentDate);
          
      textBoxTireModel.Text = TireModel;
      textBoxPressure.Text = Pressure.UserText;
      textBoxHardness.Text = Hardness.ToString();
      textBoxThreadDepth.Text = ThreadDepth.UserText;
      textBoxBalanceAlignment.Text = BalanceAlignment;
      textBoxDateCode.Text = DateCode;

      datePressure.Value = PressureDate.Default;
      dateHardness.Value = HardnessDate.Default;
      dateThreadDepth.Value = ThreadDepthDate.Default;
      dateBalanceAlignment.Value = BalanceAlignmentDate.Default;
      
      // Once FormReady is true, filling the controls above raises TextChanged/ValueChanged and
      // AnyChange marks the form changed. This call resets the buttons and the flag afterwards, so
      // a reload (Cancel, or reopening) always ends with no pending changes.
      ChangesApplied();  // Enable buttonOk, 
                  // disable buttonCancel, 
                  // disable buttonApply, 
                  // clear TireChanged flag
      }
   //----------------------------------------------------
   // Called when OK or Apply clicked to save changes to the DataBase
   //
   void SaveControls()
      {
      App.DataBase.SavePara(Name, "TireModel", textBoxTireModel.Text);
      App.DataBase.SavePara(Name, "Pressure", textBoxPressure.Text);
      App.DataBase.SavePara(Name, "Hardness", textBoxHardness.Text);
      App.DataBase.SavePara(Name, "ThreadDepth", textBoxThreadDepth.Text);
      App.DataBase.SavePara(Name, "BalanceAlignment", textBoxBalanceAlignment.Text);
      App.DataBase.SavePara(Name, "DateCode", textBoxDateCode.Text);
      
      PressureDate.Default = datePressure.Value;
      HardnessDate.Default = dateHardness.Value;
      ThreadDepthDate.Default = dateThreadDepth.Value;
      BalanceAlignmentDate.Default = dateBalanceAlignment.Value;
      App.DataBase.SavePara(Name, "PressureDate", PressureDate);
      App.DataBase.SavePara(Name, "HardnessDate", HardnessDate);
      App.DataBase.SavePara(Name, "ThreadDepthDate", ThreadDepthDate);
      App.DataBase.SavePara(Name, "BalanceAlignmentDate", BalanceAlignmentDate);

      buttonOk.Enabled = true;  // No unsaved changes, so only buttonOk is available.
      buttonCancel.Enabled = false;
      buttonApply.Enabled = false;
      TireChanged = false;  // Clear the TireChanged flag
      }
   public void Terminate()
      {
      }
   //---------------------------------------------------------
   // Called when the form becomes visible. It gets the settings from the 
   // DataBase, sets the controls accordingly, clears the TireChanged flag 
   // and marks FormReady as true.
   //
   void PrepareShow()
      {
      LoadControls();
      buttonOk.Enabled = true;
      buttonCancel.Enabled = false;
      buttonApply.Enabled = false;
      TireChanged = false;  // Clear the changed flag.
      FormReady = true;
      }
   //---------------------------------------------------------
   // Called when any text box or date changes state to enable
   // buttonOk, buttonCancel and buttonApply, and sets the TireChanged flag.
   // It is ignored until the FormReady flag is true so it doesn't get called 
   // spuriously as the form is set up for the first time.
   //
   void AnyChange()
      {
      // Changes made while the controls are first being filled must not enable Cancel or Apply.
      if(FormReady == false)
         {
         return;
         }
      TireChanged = true;
      buttonOk.Enabled = true;
      buttonCancel.Enabled = true;
      buttonApply.Enabled = true;
      }
   //-----------------------------------------------------------
   // Called when the changes are discarded or saved.  We set
   // the TireChanged flag to false.
   //
   void ChangesApplied()
      {
      buttonOk.Enabled = true;
      buttonCancel.Enabled = false;
      buttonApply.Enabled = false;
      TireChanged = false;
      }
   //-------------------------
   // Cancel (X) button was clicked
   //
   // Can't just close the window, since the class is still alive and will
   // simply pop back up when the form is referenced again.  So the close
   // event is cancelled and the form is hidden instead.
   private void ObsiTire_FormClosing(object sender, FormClosingEventArgs e)
      {
      // Only a user close (the X button) is turned into a hide. Other close reasons, such as
      // application shutdown, fall through and let the form close.
      if(e.CloseReason == CloseReason.UserClosing)
         {
         e.Cancel = true;
         // buttonApply is enabled only while there are unsaved edits. In that case the close is
         // cancelled and the form stays visible until the user picks Ok, Apply or Cancel.
         if(buttonApply.Enabled == false)  // Can't close if all changes not applied
            {
            App.DataBase.SaveForm(this);  // from FormBasic
            Hide();
            Messages.ReleaseFocus();
            }
         return;
         }
      }
   //-------------------------
   // Buttons click handlers
   //
   void buttonCancel_Click(object sender, EventArgs e)
      {
      // Discards edits by reloading the stored values. LoadControls ends in ChangesApplied, which
      // disables Cancel and Apply again.
      LoadControls();
      }
   void buttonOk_Click(object sender, EventArgs e)
      {
      // Ok writes to the DataBase only when something was edited. Either way the form is hidden,
      // not closed.
      if(TireChanged == true)
         {
         SaveControls();
         }
      App.DataBase.SaveForm(this);  // from FormBasic
      Hide();
      Messages.ReleaseFocus();
      }
   void buttonApply_Click(object sender, EventArgs e)
      {
      SaveControls();
      }
   //---------------------------------
   // Event handlers, TextBox and Date value changed  (Delegates)
   //
   void AnyTextChanged(object sender, EventArgs e)
      {
      AnyChange();
      }
   void AnyDateChanged(object sender, EventArgs e)
      {
      AnyChange();
      }
   //--------------------------------------------------------------
   // Sets up the window when the window becomes visible
   //
   private void ObsiTire_VisibleChanged(object sender, EventArgs e)
      {
      // VisibleChanged also fires on Hide, so the values are reloaded only when the form is being
      // shown.
      if (Visible) PrepareShow();
      }
   //-----------
   // Struct
   //
  
   public struct TireData
      {
      public string Tire;
      public string TireDate;
      public string Pressure;
      public string PressureDate;
      public string Hardness;
      public string HardnessDate;
      public string ThreadDepth;
      public string TreadDepthDate;
      public string BalanceAlingment;
      public string BalanceAlingmentDate;
      }
   }
}
