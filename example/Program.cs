/*
 * Builds one demo window with a bordered strip holding a DataBox, a bit chart under it and a list
 * filling the rest. Whenever the box's value changes, the handler logs the whole 64-bit value as
 * 16 hex digits and charts its low 32 bits. The chart is set to show bits 0 to 31 in Intel order.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CYLEBEX.Core.UI.Controls.DataFormatVisualiser;

namespace CYLEBEX.Core.UI.Controls.Example
{
    /// <summary>
    /// Hosts the four controls on one form: typing a byte into the DataBox logs the payload and
    /// charts its low 32 bits.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Form form = new Form();
            form.Text = "CYLEBEX.Core.UI.Controls";
            form.ClientSize = new Size(514, 350);

            CustomBorderControl border = new CustomBorderControl();
            // Only the top and bottom edges get lines, which frame the strip without side borders.
            border.BorderPlacements = AnchorStyles.Top | AnchorStyles.Bottom;
            border.Height = 40;
            border.Dock = DockStyle.Top;

            DataBox box = new DataBox();
            box.Location = new Point(5, 5);
            border.Controls.Add(box);

            DataVisualisation chart = new DataVisualisation();
            chart.Dock = DockStyle.Top;
            chart.BitFormatting = DataVisualisation.BitFormat.Intel;
            chart.StartBit = 0;
            chart.BitLength = 32;

            FlickerFreeListView list = new FlickerFreeListView();
            list.Dock = DockStyle.Fill;
            list.View = View.List;
            list.LimitBuffer = true;
            list.MaxItems = 10;

            box.ValueChanged += delegate(object sender, EventArgs e)
            {
                ulong value = box.Value;
                list.AddItemAndFocus(new ListViewItem(value.ToString("X16")));
                // For 0x0102030405060708 the mask leaves 0x05060708, so the uint cast loses
                // nothing further.
                chart.DataValue = (uint)(value & 0xFFFFFFFF);
            };

            // Docking is laid out from the end of the collection, so border takes the top edge
            // first, chart docks under it and list fills what is left.
            form.Controls.AddRange(new Control[] { list, chart, border });
            Application.Run(form);
        }
    }
}
