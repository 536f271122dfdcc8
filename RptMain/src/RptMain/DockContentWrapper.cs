/*
 * Wraps WinForms controls as DockPanel Suite dock contents and builds a docking panel from them.
 * SetupDockPanelSuite either restores a saved XML layout, handing the controls to the loader
 * strictly in collection order, or places them in a fixed arrangement when no layout file exists.
 * GetPersistString adds the wrapped control's type name and text to what the layout saves.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WeifenLuo.WinFormsUI.Docking;
using SyvoVio;
using System.Windows.Forms;

namespace RptMain
{
    public class DockContentWrapper : DockContent
    {
        /// <summary>
        /// Closing hides the content instead of disposing it, and the close button is turned off. A
        /// GroupBox is titled by its own text alone; any other control gets its type name plus its
        /// text, e.g. "Label | Speed".
        /// </summary>
        public DockContentWrapper(Control control)
        {
            this.HideOnClose = true;
            this.CloseButtonVisible = false;
            this.CloseButton = false;
            this.Text = control.GetType().Name + " | " + control.Text;
            var gb = control as GroupBox;
            if ( gb != null )
            {
                this.Text = gb.Text;
            }
            control.Dock = DockStyle.Fill;
            this.Controls.Add(control);
        }
        protected override string GetPersistString()
        {
            // Controls[0] is the control the constructor added, the only child this class adds.
            var ctrl = this.Controls[0];
            return base.GetPersistString() + "," + ctrl.GetType().Name + "," + ctrl.Text;
        }


        /// <summary>
        /// Wraps the given controls in dock contents and arranges them in a new dock panel.
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="controls"></param>
        public static DockPanel SetupDockPanelSuite(string filename, TableLayoutControlCollection controls)
        {
            int index;
            List<Control> newControls = new List<Control>();
            Logger.I.WriteDebug("SetupDockPanelSuite {0}", controls.Count);
            foreach ( var ctrl in controls )
            {
                newControls.Add(ctrl as Control);
            }
            var dp = new DockPanel();
            dp.Theme = new PlainTheme();
            dp.DocumentStyle = DocumentStyle.DockingSdi;
            dp.Dock = DockStyle.Fill;
            if ( File.Exists(filename) )
            {
                index = 0;
                // The saved persist strings are only logged, not matched: the n-th saved content
                // receives the n-th control, so reordering the controls moves them into other
                // saved positions.
                dp.LoadFromXml(filename, persist =>
                {
                    // Once the controls run out, null is returned for every remaining saved entry.
                    if ( index >= newControls.Count )
                    {
                        return null;
                    }
                    var content = new DockContentWrapper(newControls[index++]);
                    Logger.I.WriteDebug("GetDockContent " + content.Text + " \"" + persist + "\"");
                    return content;
                }
                );

                // Example: five controls and a layout saved with three contents leave index at 3,
                // so controls 3 and 4 open as plain documents below.
                if ( index < newControls.Count )
                {
                    Logger.I.Write(String.Format("NEW controls added {0} {1}", index, newControls.Count));
                    for ( int ii = index; ii < newControls.Count; ii++ )
                    {
                        // Saved layout file did not have these controls!
                        new DockContentWrapper(newControls[ii]).Show(dp, DockState.Document);
                    }
                }
            }
            else
            {
                // These statements have a hard-wired layout, which should really be defined outside.
                int ii = 0;
                DockContentWrapper lastcontent = null;
                foreach ( var sourceControl in newControls )
                {
                    var content = new DockContentWrapper(sourceControl);
                    content.Text = content.Text + " #" + ii;
                    // Each position follows the previous content's pane. #1 tabs into #0's pane
                    // and #2 takes the bottom half of #1's pane. #3 and #4 each take the right
                    // half of the pane before them, and any later control opens as a document.
                    if ( ii == 0 )
                    {
                        content.Show(dp, DockState.Document);
                    }
                    else if ( ii == 1 )
                    {
                        content.Show(lastcontent.Pane, null);
                    }
                    else if ( ii == 2 )
                    {
                        content.Show(lastcontent.Pane, DockAlignment.Bottom, 0.5);
                    }
                    else if ( ii == 3 )
                    {
                        content.Show(lastcontent.Pane, DockAlignment.Right, 0.5);
                    }
                    else if ( ii == 4 )
                    {
                        content.Show(lastcontent.Pane, DockAlignment.Right, 0.5);
                    }
                    else
                    {
                        content.Show(dp, DockState.Document);
                    }
                    lastcontent = content;
                    Logger.I.WriteDebug("sourceControl {0}", sourceControl);
                    ii++;
                }
            }
            return dp;

        }
    }
}
