namespace Applets
{
using System;
using System.Windows.Forms;
	public partial class NetworkOptions : Form
		{
		/// <summary>
		/// Static, so the last state of the option controls can be read without an instance;
		/// Changed() rewrites all of these fields on every call.
		/// </summary>
		public static OptionMode OptionMode = OptionMode.Preserve;

		public static bool
			MajorFacilityName = false,
			MajorFacilityCode = false,
			MajorClass = false,
			MajorMedian = false,
			MajorState = false,
			MajorDistrict = false,
			MajorCity = false,
			MajorNoOfLanes = false,
			MajorEdge = false,
			MajorSectionName = false,
			MajorSectionCode = false,
			MajorLaneNo = false,
			MajorLane = false,
			MajorComment = false,
			MajorHeading = false;

		private bool
			FormReady = false;

		//==============================================================================

		public NetworkOptions()
			{
				InitializeComponent();
				App.DataBaseText.GetLocalizedForm(this,toolTip1);
			}

		//==============================================================================

		public void LoadControls()
			{
				// FormReady stays false while stored values are loaded, so Option_CheckedChanged
				// neither saves nor reacts to a half-loaded form.
				FormReady=false;
				App.DataBase.LoadControlValues(this);
				FormReady=true;
				// Called directly because the handler skipped every change made during loading.
				Changed();
			}

		//==============================================================================

		void Changed()
			{
				OptionMode=OptionMode.Preserve;
				// The last match wins: ClearAll beats ClearMajor, and Preserve stays when neither
				// is checked.
				if (radioButtonClearMajor.Checked) OptionMode=OptionMode.ClearMajor;
				if (radioButtonClearAll.Checked) OptionMode=OptionMode.ClearAll;
				MajorFacilityName=checkBoxFacilityName.Checked;
				MajorFacilityCode=checkBoxFacilityCode.Checked;
				MajorClass=checkBoxClass.Checked;
				MajorMedian=checkBoxMedian.Checked;
				MajorState=checkBoxState.Checked;
				MajorDistrict=checkBoxDistrict.Checked;
				MajorCity=checkBoxCity.Checked;
				MajorNoOfLanes=checkBoxNoOfLanes.Checked;
				MajorEdge=checkBoxEdge.Checked;
				MajorSectionName=checkBoxSectionName.Checked;
				MajorSectionCode=checkBoxSectionCode.Checked;
				MajorLaneNo=checkBoxLaneNo.Checked;
				MajorLane=checkBoxLane.Checked;
				MajorComment=checkBoxComment.Checked;
				MajorHeading=checkBoxHeading.Checked;
			}

		//==============================================================================

		private void Option_CheckedChanged(object sender, EventArgs e)
			{
				if (!FormReady) return;

				Changed();
				App.DataBase.SaveControlValues(this);
			}

		//==============================================================================

		private void NetworkOptions_Load(object sender, EventArgs e)
			{
				Icon=App.Icon;
				App.DataBase.LoadForm(this);
			}

		//==============================================================================

		private void NetworkOptions_FormClosing(object sender, FormClosingEventArgs e)
			{
				App.DataBase.SaveForm(this);
				// Settings are saved on every close, but only a user close is cancelled and the
				// form hidden so the instance can be shown again.
				if (e.CloseReason!=CloseReason.UserClosing) return;
				e.Cancel=true;
				Hide();
				Messages.ReleaseFocus();
			}

		//==============================================================================
		}
	}
