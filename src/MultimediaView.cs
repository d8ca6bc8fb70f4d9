/*
 * Builds the multimedia window as a tool strip of command items on top, a status strip below and
 * the host's nested video control filling the space between. Each panel item carries its
 * ControlCommand in its Tag. Clicks and Offset edits go out through
 * mWrapper.OnControlCommandClicked. UIUpdateRequired works the other way: it reads the commands
 * back from the Tags, lets the wrapper fill one CommandUI per item and applies those states. F1
 * and help requests also end at the wrapper.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vector.CANalyzer;
using Vector.CANoe.Multimedia.Resources;

namespace Vector.CANoe.Multimedia
{
    /// <summary>
    /// The multimedia window: a control panel with one item per control command, the host's video
    /// control nested below it, and a status bar. Commands and UI updates go through the wrapper.
    /// </summary>
    public class MultimediaView : UserControl
    {
        private ComponentWrapper mWrapper;
        private ToolStrip mControlPanel;
        private ToolStripNumericUpDownItem mOffset;
        private ToolStripStatusLabel mStatusLabel;
        private Control mNestedControl;

        public MultimediaView(ComponentWrapper wrapper, IApplication app)
        {
            mWrapper = wrapper;

            mControlPanel = new ToolStrip();
            mControlPanel.GripStyle = ToolStripGripStyle.Hidden;
            mControlPanel.Dock = DockStyle.Top;
            // Enum.GetValues returns the values sorted by their numbers rather than in the order
            // they are declared, so the panel's item order follows the enum's values.
            foreach (ControlCommand command in Enum.GetValues(typeof(ControlCommand)))
            {
                // Undefined gets no item, so no Tag in the panel ever holds it.
                if (command == ControlCommand.Undefined)
                {
                    continue;
                }

                ToolStripItem item;
                if (command == ControlCommand.Offset)
                {
                    mOffset = new ToolStripNumericUpDownItem();
                    mOffset.ValueChanged += new EventHandler<EventArgs>(mOffset_ValueChanged);
                    item = mOffset;
                }
                else
                {
                    // The image comes from GetCommandImage. With DisplayStyle set to Image the
                    // command name is not drawn, so ToolTipText below is where the name shows.
                    item = new ToolStripButton(command.ToString(), GetCommandImage(command), new EventHandler(Item_Click));
                    item.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
                // Item_Click and UIUpdateRequired both cast this Tag back to ControlCommand. Every
                // item added here gets one, so those casts hold for the whole panel.
                item.Tag = command;
                item.ToolTipText = command.ToString();
                mControlPanel.Items.Add(item);
            }

            mStatusLabel = new ToolStripStatusLabel();
            var statusBar = new StatusStrip();
            statusBar.ShowItemToolTips = true;
            statusBar.Items.Add(mStatusLabel);

            Controls.Add(mControlPanel);
            // A StatusStrip docks to the bottom by default, so no Dock is set for it.
            Controls.Add(statusBar);
        }

        /// <summary>
        /// The host's video control fills the area between the control panel and the status bar,
        /// in place of any earlier one.
        /// </summary>
        internal void AdviseNestedControl(Control nestedControl)
        {
            // The earlier control is removed before the swap. A null argument therefore only
            // clears the area.
            if (mNestedControl != null)
            {
                Controls.Remove(mNestedControl);
            }
            mNestedControl = nestedControl;
            if (mNestedControl != null)
            {
                mNestedControl.Dock = DockStyle.Fill;
                Controls.Add(mNestedControl);
                // Docking is laid out from the back of the z-order to the front. Bringing the Fill
                // control to the front makes it take only the space the top panel and the status
                // bar leave.
                mNestedControl.BringToFront();
            }
        }

        /// <summary>
        /// Asks the host for the state of every panel command, one CommandUI per item in the
        /// panel's order, and shows it. The Offset box takes the proxy's offset without raising a
        /// command.
        /// </summary>
        internal void UIUpdateRequired()
        {
            var items = mControlPanel.Items;
            var commands = new ControlCommand[items.Count];
            for (int i = 0; i < items.Count; i++)
            {
                // The commands array lists the panel items in order, Offset included, so index i
                // names item i.
                commands[i] = (ControlCommand)items[i].Tag;
            }

            var args = new UpdateCommandUIArgs(commands);
            mWrapper.OnUpdateUICommand(args);

            // CommandUIs is read by the same index i. It must hold one entry per command passed
            // in, in the same order, or the lookup is off or throws.
            for (int i = 0; i < items.Count; i++)
            {
                items[i].Enabled = args.CommandUIs[i].Enabled;
                // Only buttons have a Checked state. The Offset box gets just Enabled.
                var button = items[i] as ToolStripButton;
                if (button != null)
                {
                    button.Checked = args.CommandUIs[i].Checked;
                }
            }

            // Without a proxy the Offset box keeps whatever value it last had.
            if (mWrapper.MultimediaControlProxy != null)
            {
                mOffset.Value = mWrapper.MultimediaControlProxy.Offset;
            }
        }

        internal void SetStatusText(string text, string tooltip, bool showInfoIcon)
        {
            mStatusLabel.Text = text;
            mStatusLabel.ToolTipText = tooltip;
            mStatusLabel.Image = showInfoIcon ? MultimediaResources.SynchInfo : null;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Item states are filled in once when the view loads, before the host first asks for
            // an update.
            UIUpdateRequired();
        }

        /// <summary>
        /// F1 anywhere inside the view raises HelpRequested on the view itself; Mono raises it only
        /// on the focused control and does not pass it on to the parents.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                OnHelpRequested(new HelpEventArgs(MousePosition));
                // Returning true marks F1 as handled, so it is not processed any further.
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnHelpRequested(HelpEventArgs hevent)
        {
            // base is not called, so HelpRequested subscribers on this view are not raised and the
            // request is not passed up to the parent. Handled tells the caller it was dealt with.
            mWrapper.ShowHelp();
            hevent.Handled = true;
        }

        private void Item_Click(object sender, EventArgs e)
        {
            var command = (ControlCommand)((ToolStripItem)sender).Tag;
            // Buttons send no parameter. Only the Offset command carries a value.
            mWrapper.OnControlCommandClicked(new ControlCommandEventArgs(command, null));
        }

        private void mOffset_ValueChanged(object sender, EventArgs e)
        {
            // The box's current value travels as the command's parameter. MainWindow casts it to
            // int.
            mWrapper.OnControlCommandClicked(new ControlCommandEventArgs(ControlCommand.Offset, mOffset.Value));
        }

        private static Image GetCommandImage(ControlCommand command)
        {
            switch (command)
            {
                case ControlCommand.MultimediaConfiguration:
                    return MultimediaResources.ConfigDialog;
                case ControlCommand.ShowTimeDisplay:
                    return MultimediaResources.TimeDisplay;
                case ControlCommand.FitVideoFrame:
                    return MultimediaResources.FitVideo;
                case ControlCommand.AdaptVideoFrame:
                    return MultimediaResources.AdaptVideo;
                case ControlCommand.PlayVideo:
                    return MultimediaResources.Run;
                case ControlCommand.PreviousFrame:
                    return MultimediaResources.ShiftLeft;
                case ControlCommand.NextFrame:
                    return MultimediaResources.ShiftRight;
                case ControlCommand.StartFrame:
                    return MultimediaResources.GotoStart;
                case ControlCommand.EndFrame:
                    return MultimediaResources.GotoEnd;
                default:
                    // Every command without its own case, ImportFile among them, gets this image.
                    // Offset never reaches this method because it gets no button.
                    return MultimediaResources.ImportVideoFile;
            }
        }
    }
}
