using System.Windows.Forms;
using Xunit;
using static TEMPerLive.Tests.Program;

namespace TEMPerLive.Tests
{
    public class StartTests
    {
        [Fact]
        public void ProgramStartsWithOneDeviceWindow()
        {
            FormMain formMain;
            FormParent parent = Start(out formMain);
            try
            {
                Assert.True(formMain.Visible);
                TabControl tabs = Find<TabControl>(formMain, "tabMain");
                Assert.Equal(9, tabs.TabCount);
                Assert.Equal("Upload", tabs.TabPages[1].Text);
                Assert.Equal("NO:", Find<Label>(formMain, "lblTemperNO").Text);
                Assert.True(Find<Button>(formMain, "btnConnect").Enabled);
                Assert.Equal(ComboBoxStyle.DropDown, Find<ComboBox>(formMain, "cboPortName").DropDownStyle);
            }
            finally
            {
                parent.Close();
            }
        }
    }
}
