/*
 * Runs the firmware update against the simulated unit, whose boot loader answers each Intel HEX
 * line with a pass or fail byte, and checks the status label's history and the release notes box.
 * Update records every status text the label takes and waits until the update button is usable
 * again.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PellaTro.Tests
{
    public class FirmwareTests
    {
        static readonly string[] firmware =
        {
            ":020000040000FA",
            ":10000000000102030405060708090A0B0C0D0E0F78",
            ":10001000101112131415161718191A1B1C1D1E1F68",
            ":040020002021222356",
            ":00000001FF",
        };

        /// <summary>
        /// Writes the lines to a temporary file, answers the open file dialog with it, and returns
        /// the notes box text once the update has finished.
        /// </summary>
        static string Update(string[] lines, List<string> statuses)
        {
            string path = Path.GetTempFileName();
            File.WriteAllLines(path, lines);
            string notes = null;
            Ui.WithForm(form =>
            {
                var status = Ui.Get<Label>(form, "lb_update_status");
                status.TextChanged += (s, e) => statuses.Add(status.Text);
                Ui.AnswerFile(path);
                Ui.Click(form, "bt_update_firmware");
                // Finished means the button is enabled again and the status has moved past
                // searching; 10 s bounds the wait.
                Assert.True(Ui.WaitFor(() => Ui.Get<Control>(form, "bt_update_firmware").Enabled && !status.Text.StartsWith("Searching"), 10000));
                Ui.Pump(100);
                notes = Ui.Text(form, "tb_firmware_release_notes");
            });
            File.Delete(path);
            return notes;
        }

        [Fact]
        public void The_boot_loader_takes_the_file_line_by_line_with_progress()
        {
            var statuses = new List<string>();
            string notes;
            using (new Unit())
                notes = Update(firmware, statuses);
            Assert.Contains(statuses, status => status.StartsWith("Programming ") && status.EndsWith("%"));
            Assert.Equal("Updated:5 out of:5", statuses[statuses.Count - 1]);
            Assert.Contains("Firmware update LOG.", notes);
            Assert.Contains("Firmware update complete.", notes);
        }

        [Fact]
        public void A_corrupt_line_ends_one_short()
        {
            var lines = (string[])firmware.Clone();
            // Changing one data byte without its checksum leaves that record's byte sum nonzero,
            // so the boot loader rejects this one line and four of five pass.
            lines[2] = lines[2].Replace("1A1B", "1A1C");
            var statuses = new List<string>();
            using (new Unit())
                Update(lines, statuses);
            Assert.Equal("Updated:4 out of:5", statuses[statuses.Count - 1]);
        }

        [Fact]
        public void Without_a_unit_the_log_says_so_and_the_button_stays_usable()
        {
            var statuses = new List<string>();
            string notes = Update(firmware, statuses);
            Assert.Equal("Device not found.", statuses[statuses.Count - 1]);
            Assert.Contains("Device not found.", notes);
        }
    }
}
