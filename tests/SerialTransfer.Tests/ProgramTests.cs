/*
 * Runs the program's entry point and records each window as it shows: the setup dialog must come
 * first, with a 16-pixel icon, then the main window, with images on both buttons.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace SerialTransfer.Tests
{
    public class ProgramTests : Harness
    {
        [Fact]
        public void J0_MainShowsTheSetupDialogThenTheMainWindowWithTheirImages()
        {
            List<string> shown = new List<string>();
            Answer(() => typeof(MainForm).Assembly.EntryPoint.Invoke(null, null), form =>
            {
                shown.Add(form.Text);
                if (form is Entrance)
                    Assert.Equal(16, form.Icon.Width);
                else
                {
                    Assert.NotNull(Field<Button>(form, "bOpen").Image);
                    Assert.NotNull(Field<Button>(form, "bFlush").Image);
                }
                // Closing each window lets Main move on and finally return.
                form.Close();
            });
            Assert.Equal(new[] { "WelveNix", "SerialTransfer" }, shown);
        }
    }
}
