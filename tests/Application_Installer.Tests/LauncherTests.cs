/*
 * Opens each launcher button's form in turn and checks that the launcher hides while the form is
 * shown and comes back when it closes. It also checks the client chooser's report and that
 * Previous on a wizard's first page opens another launcher.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Application_Installer.Tests
{
    public class LauncherTests
    {
        [Fact]
        public void EachButtonOpensItsFormAndClosingBringsTheLauncherBack()
        {
            Ui.Run(() =>
            {
                Ui.Answer(f =>
                {
                    // The chooser is closed at once so that the btnAdvancedRxClient click returns,
                    // and its result then shows in the message boxes.
                    if (Ui.IsMessageBox(f)) Ui.Press(f, "OK");
                    else if (f is AdvancedRxClientName) f.Close();
                });
                DravidorInstaller launcher = new DravidorInstaller();
                launcher.Show();
                var buttons = new Dictionary<string, Type>
                {
                    { "btnDravidorPOS", typeof(frmeMedzPOS) },
                    { "btnDravidorWH", typeof(frmeMedzWH) },
                    { "btneRetail", typeof(frmeRetail) },
                    { "btnAdvancedRx", typeof(ApplicationInstaller) },
                    { "btnDataMigration", typeof(DataMigration) },
                };
                foreach (var pair in buttons)
                {
                    Ui.Click(launcher, pair.Key);
                    // The form is matched by its exact type, and Single fails if the click opened
                    // none or more than one.
                    Form opened = Application.OpenForms.Cast<Form>().Single(f => f.GetType() == pair.Value);
                    Assert.True(opened.Visible, pair.Key);
                    Assert.False(launcher.Visible, pair.Key);
                    opened.Close();
                    // Lets the close events run so the launcher can be shown again before it is
                    // checked.
                    Application.DoEvents();
                    Assert.True(launcher.Visible, pair.Key);
                }

                Ui.Click(launcher, "btnAdvancedRxClient");
                Assert.True(launcher.Visible);
                Assert.Contains(Ui.Messages, m => m.Contains("Client Name") && m.Contains("Sql Server Name") && m.Contains("Database Name"));

                // A wizard's first-page Previous hides the wizard and shows a launcher.
                Ui.Click(launcher, "btnDravidorPOS");
                frmeMedzPOS wizard = Application.OpenForms.OfType<frmeMedzPOS>().Single();
                // button1 is the wizard's Previous button on the first page.
                Ui.Click(wizard, "button1");
                Assert.False(wizard.Visible);
                // The launcher shown is a new instance, not the one the test created.
                Assert.Contains(Application.OpenForms.OfType<DravidorInstaller>(), l => l != launcher && l.Visible);
            });
        }
    }
}
