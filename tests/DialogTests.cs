/*
 * Drives ResultForm and ScoreResultForm through their private members by reflection. Field reads a
 * named private control, Raise calls a protected On handler to simulate input, and ShowAndDo runs
 * an action once the modal dialog is on screen. The tests check label text and colour for each
 * value band. They also check which result each button, link or corner click reports, and whether
 * that click closed the form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The dialogs share one X display, and the Logger's files are shared too: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class DialogTests
{
    private static T Field<T>(object form, string name)
    {
        // GetField with NonPublic finds only fields declared on the form's own class, not private
        // fields of a base class. A wrong or renamed name returns null and this line throws; a
        // field whose type is not T fails the cast.
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    private static void Raise(Control control, string method, EventArgs e)
    {
        // NonPublic plus Instance also finds protected handlers inherited from Control. Calling
        // one runs the control's own handling and raises its event without any window message.
        control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    private static void LeftClickAt(Form form, float x, float y)
    {
        // The float position is truncated toward zero by the int casts, and the click count is 1
        // with no wheel delta.
        Raise(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, (int)x, (int)y, 0));
    }

    // Shows the form modally, as the example does, and acts once it is on screen; true when the
    // action closed the form. A form that the action left open is closed afterwards, so a failing
    // test ends instead of hanging.
    private static bool ShowAndDo(Form form, Action act)
    {
        bool closed = false, closedByAct = false;
        form.FormClosed += (s, e) => closed = true;
        // Shown fires inside ShowDialog's message loop after the form first appears, so the action
        // runs against a live modal form.
        form.Shown += (s, e) =>
        {
            act();
            // Read before the cleanup Close below, so a close done here for cleanup never counts
            // as the action's doing.
            closedByAct = closed;
            // Closing from inside Shown ends ShowDialog; without it an action that left the form
            // open would block the test.
            if (!closed) form.Close();
        };
        form.ShowDialog();
        return closedByAct;
    }

    [Fact]
    public void SupportDaysDialogShowsTheCountAndReportsTheMonthlyButton()
    {
        using (var form = new ResultForm(45))
        {
            Assert.True(ShowAndDo(form, () =>
            {
                Assert.Equal("45", Field<Label>(form, "krypLabelSupportDayCount").Text);
                Assert.Equal(Color.Orange, Field<Label>(form, "krypLabelSupportDayCount").ForeColor);
                Assert.Equal("Fair", Field<Label>(form, "krypLabelSummaryDays").Text);
                Assert.Equal("Thank you for using Fast Fix.", Field<Label>(form, "krypLabelSummary").Text);
                Assert.Equal("Monthly support", Field<ConfirmButton>(form, "buttonPurchaseMonthly").Text);
                Field<ConfirmButton>(form, "buttonPurchaseMonthly").PerformClick();
            }));
            // Read after ShowDialog has returned but before the using block disposes the form.
            Assert.Equal(ResultForm.ResultAction.ButtonPurchaseMonthly, form.GetResult());
        }
    }

    [Fact]
    public void ScoreDialogShowsTheScoreAndOpensTheWebPage()
    {
        using (var form = new ScoreResultForm(30, true, "http://127.0.0.1:9/score-page"))
        {
            Assert.True(ShowAndDo(form, () =>
            {
                Assert.Equal("30", Field<Label>(form, "scoreLabel").Text);
                Assert.Equal(Color.Orange, Field<Label>(form, "scoreLabel").ForeColor);
                Assert.Equal("Fair", Field<Label>(form, "statusLabel").Text);
                Assert.Equal("Fast Fix result", Field<Label>(form, "titleLabel").Text);
                Field<ConfirmButton>(form, "webButton").PerformClick();
            }));
            // The flag is set although no browser opens, as the log check below shows.
            Assert.True(form.IsWebOpened());
            Assert.False(form.IsDismissed());
        }
        // Mono never hands a URL to a browser: the failure is logged with the URL.
        Assert.Contains("http://127.0.0.1:9/score-page", File.ReadAllText(LoggerTests.ErrorLogPath));
    }

    [Theory]
    [InlineData(-1, "Red", "Expired")]
    [InlineData(29, "Green", null)]
    [InlineData(59, "Orange", null)]
    [InlineData(60, "Red", null)]
    public void SupportDaysColourBands(int days, string colour, string countText)
    {
        // The form is never shown, so colours and text must be set by the constructor alone.
        using (var form = new ResultForm(days))
        {
            Label count = Field<Label>(form, "krypLabelSupportDayCount");
            Assert.Equal(Color.FromName(colour), count.ForeColor);
            Assert.Equal(Color.FromName(colour), Field<Label>(form, "krypLabelSummaryDays").ForeColor);
            Assert.Equal(countText ?? days.ToString(), count.Text);
        }
    }

    [Theory]
    [InlineData(-1, "Red")]
    [InlineData(10, "Green")]
    [InlineData(50, "Orange")]
    [InlineData(51, "Red")]
    public void ScoreColourBands(int score, string colour)
    {
        using (var form = new ScoreResultForm(score, true, "http://127.0.0.1:9/"))
        {
            Assert.Equal(Color.FromName(colour), Field<Label>(form, "scoreLabel").ForeColor);
            Assert.Equal(Color.FromName(colour), Field<Label>(form, "statusLabel").ForeColor);
        }
    }

    [Theory]
    [InlineData(false, ResultForm.ResultAction.ButtonPurchaseLifetime)]
    [InlineData(true, ResultForm.ResultAction.ButtonTroubleshooting)]
    public void SupportDaysDialogReportsTheLifetimeButtonAndTheLink(bool link, ResultForm.ResultAction expected)
    {
        using (var form = new ResultForm(10))
        {
            Assert.True(ShowAndDo(form, () =>
            {
                if (link)
                {
                    var troubleshooting = Field<LinkLabel>(form, "linkLabelTroubleshooting");
                    // LinkLabel has no PerformClick, so the handler is called with the first link,
                    // as a click on it would be.
                    Raise(troubleshooting, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(troubleshooting.Links[0]));
                }
                else
                    Field<ActionButton>(form, "buttonPurchaseLifetime").PerformClick();
            }));
            Assert.Equal(expected, form.GetResult());
        }
    }

    [Fact]
    public void ScoreDialogDismissAndCornerAreToldApart()
    {
        using (var form = new ScoreResultForm(5, true, "http://127.0.0.1:9/"))
        {
            Assert.True(ShowAndDo(form, () => Field<ActionButton>(form, "dismissButton").PerformClick()));
            Assert.True(form.IsDismissed());
            Assert.False(form.IsWebOpened());
        }
        using (var form = new ScoreResultForm(5, true, "http://127.0.0.1:9/"))
        {
            // The corner spot (461, 18) is given on a 480 by 360 grid and scaled to the form's
            // real size. The click must close the dialog yet set neither the dismissed nor the web
            // flag.
            Assert.True(ShowAndDo(form, () => LeftClickAt(form, form.Width * 461f / 480, form.Height * 18f / 360)));
            Assert.False(form.IsDismissed());
            Assert.False(form.IsWebOpened());
        }
    }

    [Fact]
    public void ScoreDialogWithoutDismissButtonShowsTheOtherTitle()
    {
        using (var form = new ScoreResultForm(70, false, "http://127.0.0.1:9/"))
        {
            Assert.Equal("Fast Fix recommendation", Field<Label>(form, "titleLabel").Text);
            Assert.False(Field<ActionButton>(form, "dismissButton").Visible);
        }
    }

    [Fact]
    public void CornerZoneClosesOnlyForALeftClickInsideIt()
    {
        using (var form = new ResultForm(10))
        {
            bool closed = false;
            form.FormClosed += (s, e) => closed = true;
            Assert.True(ShowAndDo(form, () =>
            {
                // ResultForm's grid is 480 by 378, so each grid point is multiplied by these
                // ratios to land on the same spot at whatever size the form has.
                float rx = form.Width / 480f, ry = form.Height / 378f;
                // This point and the next lie outside the corner zone, and the right click below
                // hits the exact spot. None of the three may close the form, which the closed
                // check confirms before the final left click.
                LeftClickAt(form, 451 * rx, 18 * ry);
                LeftClickAt(form, 461 * rx, 27 * ry);
                Raise(form, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, (int)(461 * rx), (int)(18 * ry), 0));
                Assert.False(closed);
                LeftClickAt(form, 461 * rx, 18 * ry);
            }));
            // A close through the corner zone is reported as ButtonCloseX.
            Assert.Equal(ResultForm.ResultAction.ButtonCloseX, form.GetResult());
        }
    }
}
