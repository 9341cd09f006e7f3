/*
 * Checks that LabelSetup derives its scale ratios by dividing the first size by the second, and
 * that its hit-region points follow from the size it is given. It also checks the label and
 * company names with spaces removed.
 */
using System.Drawing;
using Setup;
using Xunit;

public class LabelSetupTests
{
    [Fact]
    public void HitRegionsScaleFromTheReferenceSizeToTheCurrentOne()
    {
        // As the dialogs use it: their own reference size, the form's size now.
        var dialog = new LabelSetup(new Size(960, 567), new Size(480, 378));
        // 960 / 480 gives 2 and 567 / 378 gives 1.5, so each ratio is the first size over the
        // second.
        Assert.Equal(2f, dialog.RelativeX);
        Assert.Equal(1.5f, dialog.RelativeY);

        // With no second size the ratios come from the main window size, and the points below are
        // checked at that size.
        var main = new LabelSetup(new Size(1600, 1134), null);
        Assert.Equal(new Point(1500, 8), main.MinimizeButtonPosTl);
        Assert.Equal(new Point(1582, 46), main.CloseButtonPosBr);
        Assert.Equal(new Point(2, 156), main.MainTabHomeTl);
        Assert.Equal(new Point(258, 1048), main.MainTabRegisterBr);

        var splash = new LabelSetup(new Size(532, 320), null);
        Assert.Equal(new Point(490, 10), splash.SplashCloseButtonPosTl);
        Assert.Equal(new Point(520, 34), splash.SplashCloseButtonPosBr);
    }

    [Fact]
    public void NoReferenceSizeRestoresTheMainWindowSize()
    {
        // Built first, so any value this call left behind would show up in the unit-ratio checks
        // that follow.
        new LabelSetup(new Size(480, 378), new Size(480, 378));
        var main = new LabelSetup(new Size(800, 567), null);
        Assert.Equal(1f, main.RelativeX);
        Assert.Equal(1f, main.RelativeY);
    }

    [Fact]
    public void NamesWithoutSpacesKeepOnlyLettersAndDigits()
    {
        // Spaces and any other characters that are not letters or digits are removed.
        Assert.Equal("FastFix", LabelSetup.LabelNameNoSpace);
        Assert.Equal("NorthwindLabs", LabelSetup.CompanyNameNoSpace);
    }
}
