/*
 * Opens the main form and checks how it starts. It expects five visible tab captions in order and
 * a production tab that is hidden and disabled. It also checks the automatic entry in the port
 * list, the release notes loaded from the file beside the program, and the load sensor group
 * caption.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Xunit;

namespace PellaTro.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_opens_the_tabs_with_ports_release_notes_load_caption_and_help()
        {
            Ui.WithForm(form =>
            {
                var tabs = Ui.Get<XtraTabControl>(form, "xtraTabControl1");
                Assert.Equal(new[] { "Realtime", "Configuration", "Log", "Update", "Help" }, tabs.TabPages.Cast<TabPage>().Select(page => page.Text));
                var production = Ui.Get<XtraTabPage>(form, "tab_Production");
                Assert.False(production.PageVisible);
                Assert.False(production.PageEnabled);

                Assert.Contains("Auto COM PORT", Ui.Get<ComboBox>(form, "cb_com_ports").Items.Cast<string>());
                // The text box must hold the notes file exactly as read, with no trimming or
                // reformatting.
                string notes = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Release Notes.txt"));
                Assert.Equal(notes, Ui.Get<TextBox>(form, "tb_firmware_release_notes").Text);
                Assert.Equal("Load % / Volts", Ui.Get<Control>(form, "groupControl_load_sensor").Text);

                // Mono's browser has no engine here and keeps no address: offline, Form1_Load sends it
                // to the manual in the Help folder beside the program.
                Assert.False((bool)Ui.Call(form, "IsOnline"));
                // The manual file is read from disk here, next to the program, and must contain
                // the manual's title text.
                string manual = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Help", "Knock_Monitor_Instructions_Manual_V2.0.html");
                Assert.Contains("Instructions Manual", File.ReadAllText(manual));
            });
        }
    }
}
