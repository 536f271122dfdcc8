using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using RptMain;
using RptMain.Controls;
using Xunit;
using static RptTests.DeviceFixture;
using static RptTests.RptFixture;

namespace RptTests
{
    [Collection("Rpt")]
    public class EuclidTests
    {
        [Fact]
        public void EuclidSensorsAreDiscoveredGivenAnAddressAndTheirLaserSwitchedOnAndOff()
        {
            WriteConfig();
            // The simulated sensors outlive the form and are disposed only after the form is
            // closed.
            using (var sensors = new Euclid.Sensors(Rpt.ElecNetwork))
            {
                var form = Form();
                try
                {
                    form.Show();
                    Get<TabControl>(form, "tabControl1").SelectedTab = Get<TabPage>(form, "euclidTabPage");
                    var control = Get<EuclidControl>(form, "euclidControl1");
                    var list = Get<ListView>(control, "euclidListView");
                    Func<string, ListViewItem> row = serial => list.Items.Cast<ListViewItem>().First(p => p.Text == serial);
                    Call(control, "discoverButton_Click", control, EventArgs.Empty);
                    // Discovery answers arrive asynchronously. The wait ends once four rows exist,
                    // each with image 0 and a Monitor state.
                    Pump(() => list.Items.Count == 4 && list.Items.Cast<ListViewItem>().All(p => p.ImageIndex == 0 && p.SubItems[6].Text.StartsWith("Monitor")));
                    Assert.Equal(new[] { "C002", "C004", "C005", "C006" }, list.Items.Cast<ListViewItem>().Select(p => p.Text).OrderBy(p => p));
                    Assert.Equal(new[] { Rpt.ElecNetwork + "42", "DHCP" }, new[] { row("C005").SubItems[2].Text, row("C005").SubItems[3].Text });
                    Assert.Equal("Monitor(M)", row("C004").SubItems[6].Text);

                    row("C005").Selected = true;
                    // The handler is registered before the click that opens the dialog modally.
                    OnDialog<EucludEdit>(dialog =>
                    {
                        Get<TextBox>(dialog, "ipAddressTextBox").Text = Rpt.ElecNetwork + "52";
                        dialog.DialogResult = DialogResult.OK;
                    });
                    Call(control, "changeIpButton_Click", control, EventArgs.Empty);
                    Pump(() => row("C005").SubItems[2].Text == Rpt.ElecNetwork + "52" && row("C005").SubItems[3].Text == "Static");
                    // The assert requires the C005 row to be sensors.All[1].
                    Assert.Equal(IPAddress.Parse(Rpt.ElecNetwork + "52"), sensors.All[1].Address);
                    // still answering at its new address
                    int received = int.Parse(row("C005").SubItems[4].Text);
                    // At least two more packets are needed, not one, before the sensor counts as
                    // answering at the new address.
                    Pump(() => int.Parse(row("C005").SubItems[4].Text) > received + 1);

                    var laser = Get<CheckBox>(control, "laserCheckBox");
                    // a setup answered before the command came unchecks the box again, as a user would see
                    Pump(() => (laser.Checked = true) && sensors.All[0].Laser && row("C004").SubItems[6].Text == "Monitor(M)(L)");
                    // The assignment sits inside the condition, so every poll reapplies the state
                    // until the sensor and the row agree. !(false) keeps the condition able to
                    // pass.
                    Pump(() => !(laser.Checked = false) && !sensors.All[0].Laser && row("C004").SubItems[6].Text == "Monitor(M)");
                }
                finally
                {
                    Close(form);
                }
            }
        }
    }
}
