using System.Linq;
using System.Windows.Forms;
using Splice_Data_Explorer2;
using Xunit;

namespace SpliceDataExplorer2.Tests
{
    public class StartTests
    {
        [Fact]
        public void Start_ShowsMenuChildFormsAndOffline()
        {
            Form_Main main = App.Main;
            string[] names = App.Field<string[]>("buttonName");
            Assert.Equal(new[] { "Monitor", "Fusion", "Heater", "Splice", "Arc Check", "Capture", "Error", "Update" }, names);
            Assert.Equal("Monitor", App.Ui(() => App.Field<Button>("button1").Text));
            string[] children = App.Ui(() => main.MdiChildren.Where(f => f.Visible).Select(f => f.GetType().Name).OrderBy(n => n).ToArray());
            Assert.Equal(new[] { "Form_Capture", "Form_Info_Arc", "Form_Info_Error", "Form_Info_Splice", "Form_Info_Splice2",
                "Form_Monitor", "Form_SData_Fusion", "Form_SData_Heater", "Form_SData_System", "Form_Update" }, children);
            Assert.Equal("OFFLINE", App.Ui(() => App.Field<ToolStripStatusLabel>("toolStripStatusLabel1").Text));
        }
    }
}
