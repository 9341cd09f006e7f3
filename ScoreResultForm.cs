/*
 * Shows one score in a borderless dialog. The constructor fills in localized texts, picks a
 * verdict and colour from the score, and picks a level picture using a separate set of score
 * ranges. The form closes in three ways: the web button opens the stored url and sets webOpened,
 * the dismiss button sets dismissed, and a left click in the top-right corner zone leaves both
 * flags false. The caller reads IsWebOpened and IsDismissed once the form has closed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Helper;
using Setup;

/// <summary>
/// Borderless result dialog for one score. After it closes, the caller tells the outcomes apart
/// with IsWebOpened and IsDismissed.
/// </summary>
public sealed class ScoreResultForm : Form
{
    private IContainer components;

    private KryptonWrapLabel titleLabel;

    private KryptonWrapLabel descriptionLabel;

    private KryptonWrapLabel statusLabel;

    private KryptonWrapLabel scoreCaptionLabel;

    private KryptonWrapLabel levelCaptionLabel;

    private KryptonWrapLabel scoreLabel;

    private PictureBox levelPictureBox;

    private KryptonWrapLabel recommendationLabel;

    private KryptonWrapLabel secondBenefitLabel;

    private KryptonWrapLabel firstBenefitLabel;

    private PictureBox firstBulletPictureBox;

    private PictureBox secondBulletPictureBox;

    private KryptonWrapLabel statusCaptionLabel;

    private ActionButton dismissButton;

    private ConfirmButton webButton;

    private string url;

    private bool accepted;

    private bool dismissed;

    private bool webOpened;

    public ScoreResultForm(int score, bool showDismissButton, string url)
    {
        // The url is stored here and read only by WebButton_Click.
        this.url = url;
        // InitializeComponent must run before the assignments below, because every control field
        // is null until it creates them. The texts set afterwards replace the designer
        // placeholders.
        this.InitializeComponent();
        this.webButton.Text = StringResources.GetLocalizedString080();
        this.dismissButton.Text = StringResources.GetLocalizedString081();
        this.titleLabel.Text = string.Format(StringResources.GetLocalizedString073(), LabelSetup.LabelName);
        this.descriptionLabel.Text = string.Format(StringResources.GetLocalizedString079(), LabelSetup.LabelName);
        this.statusCaptionLabel.Text = StringResources.GetLocalizedString078();
        this.scoreCaptionLabel.Text = StringResources.GetLocalizedString085();
        this.levelCaptionLabel.Text = StringResources.GetLocalizedString074();
        // Sets the verdict text and also the colour of scoreLabel, so the score is shown in the
        // same colour as the verdict.
        this.UpdateStatus(score);
        // For example, a score of 25 shows "25" in orange, the colour UpdateStatus picked.
        this.scoreLabel.Text = score.ToString();
        this.firstBenefitLabel.Text = StringResources.GetLocalizedString082();
        this.secondBenefitLabel.Text = StringResources.GetLocalizedString077();
        this.webButton.Text = StringResources.GetLocalizedString080();
        this.recommendationLabel.Text = StringResources.GetLocalizedString084();
        // Without the dismiss button, the title switches to a different localized string, and the
        // web button or the corner zone are the only ways out.
        if (!showDismissButton)
        {
            this.titleLabel.Text = string.Format(StringResources.GetLocalizedString070(), LabelSetup.LabelName);
            this.dismissButton.Visible = false;
        }
        // The flags are set explicitly here, while dismissed keeps its field default of false.
        this.SetAccepted(false);
        this.SetWebOpened(false);
        // This call comes last so it replaces the designer picture. For example, a score of 45
        // selects level 2.
        this.UpdateLevelImage(score);
    }

    protected override void Dispose(bool disposing)
    {
        // InitializeComponent never assigns components, so the null check is needed. Controls
        // added to Controls are released by base.Dispose.
        if (disposing && this.components != null)
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// The form has no border, so it has no system close box. ScoreResultForm_MouseClick supplies
    /// the corner close area instead.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScoreResultForm));
        this.titleLabel = new KryptonWrapLabel();
        this.descriptionLabel = new KryptonWrapLabel();
        this.statusLabel = new KryptonWrapLabel();
        this.scoreCaptionLabel = new KryptonWrapLabel();
        this.levelCaptionLabel = new KryptonWrapLabel();
        this.scoreLabel = new KryptonWrapLabel();
        this.levelPictureBox = new PictureBox();
        this.recommendationLabel = new KryptonWrapLabel();
        this.secondBenefitLabel = new KryptonWrapLabel();
        this.firstBenefitLabel = new KryptonWrapLabel();
        this.firstBulletPictureBox = new PictureBox();
        this.secondBulletPictureBox = new PictureBox();
        this.statusCaptionLabel = new KryptonWrapLabel();
        this.webButton = new ConfirmButton();
        this.dismissButton = new ActionButton();
        ((System.ComponentModel.ISupportInitialize)this.levelPictureBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.firstBulletPictureBox).BeginInit();
        ((System.ComponentModel.ISupportInitialize)this.secondBulletPictureBox).BeginInit();
        base.SuspendLayout();
        this.titleLabel.Anchor = AnchorStyles.None;
        this.titleLabel.AutoSize = false;
        this.titleLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 11.75f, System.Drawing.FontStyle.Bold);
        this.titleLabel.ForeColor = System.Drawing.Color.FromArgb(255, 100, 30);
        this.titleLabel.Location = new System.Drawing.Point(0, 21);
        this.titleLabel.Name = ResourceStrings.vl(521852746);
        this.titleLabel.Size = new System.Drawing.Size(466, 32);
        this.titleLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 11.75f, System.Drawing.FontStyle.Bold);
        this.titleLabel.StateCommon.TextColor = System.Drawing.Color.FromArgb(255, 100, 30);
        this.titleLabel.Text = ResourceStrings.vl(521849979);
        this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.descriptionLabel.AutoSize = false;
        this.descriptionLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        this.descriptionLabel.ForeColor = System.Drawing.Color.Black;
        this.descriptionLabel.Location = new System.Drawing.Point(22, 56);
        this.descriptionLabel.Name = ResourceStrings.vl(521849943);
        this.descriptionLabel.Size = new System.Drawing.Size(410, 46);
        this.descriptionLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
        this.descriptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        this.descriptionLabel.Text = ResourceStrings.vl(521849924);
        this.descriptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.statusLabel.AutoSize = false;
        this.statusLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.statusLabel.ForeColor = System.Drawing.Color.Red;
        this.statusLabel.Location = new System.Drawing.Point(0, 141);
        this.statusLabel.Name = ResourceStrings.vl(521850051);
        this.statusLabel.Size = new System.Drawing.Size(139, 23);
        this.statusLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.statusLabel.StateCommon.TextColor = System.Drawing.Color.Red;
        this.statusLabel.Text = ResourceStrings.vl(521850673);
        this.statusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.scoreCaptionLabel.AutoSize = false;
        this.scoreCaptionLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.scoreCaptionLabel.ForeColor = System.Drawing.Color.Black;
        this.scoreCaptionLabel.Location = new System.Drawing.Point(0, 174);
        this.scoreCaptionLabel.Name = ResourceStrings.vl(521850658);
        this.scoreCaptionLabel.Size = new System.Drawing.Size(139, 13);
        this.scoreCaptionLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.scoreCaptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        this.scoreCaptionLabel.Text = ResourceStrings.vl(521850642);
        this.scoreCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.levelCaptionLabel.AutoSize = false;
        this.levelCaptionLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.levelCaptionLabel.ForeColor = System.Drawing.Color.Black;
        this.levelCaptionLabel.Location = new System.Drawing.Point(0, 223);
        this.levelCaptionLabel.Name = ResourceStrings.vl(521850625);
        this.levelCaptionLabel.Size = new System.Drawing.Size(139, 13);
        this.levelCaptionLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.levelCaptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        this.levelCaptionLabel.Text = ResourceStrings.vl(521850739);
        this.levelCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.scoreLabel.AutoSize = false;
        this.scoreLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.scoreLabel.ForeColor = System.Drawing.Color.Red;
        this.scoreLabel.Location = new System.Drawing.Point(0, 191);
        this.scoreLabel.Name = ResourceStrings.vl(521850726);
        this.scoreLabel.Size = new System.Drawing.Size(139, 23);
        this.scoreLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 14.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.scoreLabel.StateCommon.TextColor = System.Drawing.Color.Red;
        this.scoreLabel.Text = ResourceStrings.vl(521850673);
        this.scoreLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.levelPictureBox.BackColor = System.Drawing.Color.Transparent;
        this.levelPictureBox.Image = ImageResources.anm();
        this.levelPictureBox.Location = new System.Drawing.Point(2, 243);
        this.levelPictureBox.Name = ResourceStrings.vl(521850709);
        this.levelPictureBox.Size = new System.Drawing.Size(139, 33);
        this.levelPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.levelPictureBox.TabIndex = 44;
        this.levelPictureBox.TabStop = false;
        this.recommendationLabel.AutoSize = false;
        this.recommendationLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.recommendationLabel.ForeColor = System.Drawing.Color.Green;
        this.recommendationLabel.Location = new System.Drawing.Point(154, 111);
        this.recommendationLabel.Name = ResourceStrings.vl(521850699);
        this.recommendationLabel.Size = new System.Drawing.Size(274, 26);
        this.recommendationLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.recommendationLabel.StateCommon.TextColor = System.Drawing.Color.Green;
        this.recommendationLabel.Text = ResourceStrings.vl(521850809);
        this.secondBenefitLabel.AutoSize = false;
        this.secondBenefitLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.secondBenefitLabel.ForeColor = System.Drawing.Color.Black;
        this.secondBenefitLabel.Location = new System.Drawing.Point(172, 184);
        this.secondBenefitLabel.Name = ResourceStrings.vl(521850756);
        this.secondBenefitLabel.Size = new System.Drawing.Size(267, 28);
        this.secondBenefitLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.secondBenefitLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        this.secondBenefitLabel.Text = ResourceStrings.vl(521850868);
        this.firstBenefitLabel.AutoSize = false;
        this.firstBenefitLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.firstBenefitLabel.ForeColor = System.Drawing.Color.Black;
        this.firstBenefitLabel.Location = new System.Drawing.Point(172, 151);
        this.firstBenefitLabel.Name = ResourceStrings.vl(521850846);
        this.firstBenefitLabel.Size = new System.Drawing.Size(267, 28);
        this.firstBenefitLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.firstBenefitLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        this.firstBenefitLabel.Text = ResourceStrings.vl(521850830);
        this.firstBulletPictureBox.BackColor = System.Drawing.Color.Transparent;
        this.firstBulletPictureBox.Image = ImageResources.ami();
        this.firstBulletPictureBox.Location = new System.Drawing.Point(154, 152);
        this.firstBulletPictureBox.Name = ResourceStrings.vl(521851058);
        this.firstBulletPictureBox.Size = new System.Drawing.Size(12, 11);
        this.firstBulletPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.firstBulletPictureBox.TabIndex = 52;
        this.firstBulletPictureBox.TabStop = false;
        this.secondBulletPictureBox.BackColor = System.Drawing.Color.Transparent;
        this.secondBulletPictureBox.Image = ImageResources.ami();
        this.secondBulletPictureBox.Location = new System.Drawing.Point(154, 184);
        this.secondBulletPictureBox.Name = ResourceStrings.vl(521851030);
        this.secondBulletPictureBox.Size = new System.Drawing.Size(12, 11);
        this.secondBulletPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
        this.secondBulletPictureBox.TabIndex = 54;
        this.secondBulletPictureBox.TabStop = false;
        this.statusCaptionLabel.Anchor = AnchorStyles.None;
        this.statusCaptionLabel.AutoSize = false;
        this.statusCaptionLabel.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.statusCaptionLabel.ForeColor = System.Drawing.Color.Black;
        this.statusCaptionLabel.Location = new System.Drawing.Point(0, 111);
        this.statusCaptionLabel.Name = ResourceStrings.vl(521850372);
        this.statusCaptionLabel.Size = new System.Drawing.Size(139, 26);
        this.statusCaptionLabel.StateCommon.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 8.25f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.statusCaptionLabel.StateCommon.TextColor = System.Drawing.Color.Black;
        this.statusCaptionLabel.Text = ResourceStrings.vl(521850487);
        this.statusCaptionLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
        this.webButton.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
        this.webButton.Location = new System.Drawing.Point(314, 239);
        this.webButton.Name = ResourceStrings.vl(521850462);
        this.webButton.Size = new System.Drawing.Size(130, 30);
        this.webButton.TabIndex = 64;
        this.webButton.AddClickHandler(new System.EventHandler(WebButton_Click));
        this.dismissButton.Font = new System.Drawing.Font(ResourceStrings.vl(521853328), 11f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
        this.dismissButton.Location = new System.Drawing.Point(160, 239);
        this.dismissButton.Name = ResourceStrings.vl(521850447);
        this.dismissButton.Size = new System.Drawing.Size(130, 30);
        this.dismissButton.TabIndex = 63;
        this.dismissButton.AddClickHandler(new System.EventHandler(DismissButton_Click));
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.AutoScaleMode = AutoScaleMode.Font;
        this.BackgroundImage = ImageResources.amy();
        this.BackgroundImageLayout = ImageLayout.Stretch;
        base.ClientSize = new System.Drawing.Size(466, 386);
        base.Controls.Add(this.webButton);
        base.Controls.Add(this.dismissButton);
        base.Controls.Add(this.secondBulletPictureBox);
        base.Controls.Add(this.firstBulletPictureBox);
        base.Controls.Add(this.firstBenefitLabel);
        base.Controls.Add(this.secondBenefitLabel);
        base.Controls.Add(this.recommendationLabel);
        base.Controls.Add(this.levelPictureBox);
        base.Controls.Add(this.scoreLabel);
        base.Controls.Add(this.levelCaptionLabel);
        base.Controls.Add(this.scoreCaptionLabel);
        base.Controls.Add(this.statusLabel);
        base.Controls.Add(this.statusCaptionLabel);
        base.Controls.Add(this.descriptionLabel);
        base.Controls.Add(this.titleLabel);
        base.DoubleBuffered = true;
        base.FormBorderStyle = FormBorderStyle.None;
        base.Icon = (System.Drawing.Icon)resources.GetObject(ResourceStrings.vl(521853036));
        base.Name = ResourceStrings.vl(521850552);
        base.ShowInTaskbar = false;
        base.StartPosition = FormStartPosition.CenterParent;
        this.Text = ResourceStrings.vl(521850552);
        base.Load += new EventHandler(ScoreResultForm_Load);
        base.MouseClick += new MouseEventHandler(ScoreResultForm_MouseClick);
        ((System.ComponentModel.ISupportInitialize)this.levelPictureBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.firstBulletPictureBox).EndInit();
        ((System.ComponentModel.ISupportInitialize)this.secondBulletPictureBox).EndInit();
        base.ResumeLayout(false);
    }

    /// <summary>
    /// Below 0 and above 50 get the same red verdict. 0–10 is green, and 11–50 is orange.
    /// </summary>
    private void UpdateStatus(int score)
    {
        // Traced cases: -3 hits this branch (red), 10 is green, 11 is orange, and 51 falls through
        // to the final red block.
        if (score < 0)
        {
            this.statusLabel.Text = StringResources.GetLocalizedString071();
            this.statusLabel.ForeColor = System.Drawing.Color.Red;
            this.scoreLabel.ForeColor = System.Drawing.Color.Red;
            return;
        }
        if (score <= 10)
        {
            this.statusLabel.Text = StringResources.GetLocalizedString181();
            this.statusLabel.ForeColor = System.Drawing.Color.Green;
            this.scoreLabel.ForeColor = System.Drawing.Color.Green;
            return;
        }
        if (score <= 50)
        {
            this.statusLabel.Text = StringResources.GetLocalizedString139();
            this.statusLabel.ForeColor = System.Drawing.Color.Orange;
            this.scoreLabel.ForeColor = System.Drawing.Color.Orange;
            return;
        }
        this.statusLabel.Text = StringResources.GetLocalizedString071();
        this.statusLabel.ForeColor = System.Drawing.Color.Red;
        this.scoreLabel.ForeColor = System.Drawing.Color.Red;
    }

    public bool IsAccepted()
    {
        return this.accepted;
    }

    private void SetAccepted(bool value)
    {
        this.accepted = value;
    }

    /// <summary>
    /// Scores 1–19 match no branch, so the picture set in InitializeComponent stays. A negative
    /// score passes 5, which SetLevelImage ignores.
    /// </summary>
    private void UpdateLevelImage(int score)
    {
        // These ranges differ from UpdateStatus. A score of 25 gets an orange verdict but the
        // level 1 picture, and a score of 0 loads the same picture the designer already set.
        if (score < 0)
        {
            this.SetLevelImage(5);
            return;
        }
        if (score == 0)
        {
            this.SetLevelImage(0);
            return;
        }
        if (score >= 20 && score < 40)
        {
            this.SetLevelImage(1);
            return;
        }
        if (score >= 40 && score < 60)
        {
            this.SetLevelImage(2);
            return;
        }
        // The last range has no upper bound, so 60 and every higher score get level 3.
        if (score >= 60)
        {
            this.SetLevelImage(3);
        }
    }

    /// <summary>
    /// Levels outside 0–3 leave the current picture unchanged.
    /// </summary>
    private void SetLevelImage(int level)
    {
        // The default label is listed first but still matches only values not named by a case.
        switch (level)
        {
            default:
                return;
            case 0:
                this.levelPictureBox.Image = ImageResources.anm();
                return;
            case 1:
                this.levelPictureBox.Image = ImageResources.ann();
                return;
            case 2:
                this.levelPictureBox.Image = ImageResources.ano();
                return;
            case 3:
                this.levelPictureBox.Image = ImageResources.anp();
                return;
        }
    }

    public bool IsDismissed()
    {
        return this.dismissed;
    }

    private void SetDismissed(bool value)
    {
        this.dismissed = value;
    }

    public bool IsWebOpened()
    {
        return this.webOpened;
    }

    private void SetWebOpened(bool value)
    {
        this.webOpened = value;
    }

    private void WebButton_Click(object sender, EventArgs e)
    {
        // The link is opened before the flag is set. If this call throws, webOpened stays false
        // and Close is not reached.
        Common.GotoWebConditional(this.url, false);
        this.SetWebOpened(true);
        base.Close();
    }

    private void DismissButton_Click(object sender, EventArgs e)
    {
        // Close does not end this method, so the flag is still set on the closed form before the
        // caller can read it.
        base.Close();
        this.SetDismissed(true);
    }

    /// <summary>
    /// Clicks on child controls do not raise the form's MouseClick, so only bare form area counts.
    /// The zone is measured against a 480x360 reference. At RelativeX = RelativeY = 1 it spans x
    /// 452–470 and y 10–26, with the edges excluded.
    /// </summary>
    private void ScoreResultForm_MouseClick(object sender, MouseEventArgs e)
    {
        // The layout is rebuilt on each click from the form's current Size, so the zone follows
        // any resize. If RelativeX were 0.5, the x range would become 226–235.
        LabelSetup layout = new LabelSetup(base.Size, new System.Drawing.Size(480, 360));
        // Right and middle clicks are ignored, even inside the zone.
        if (e.Button == MouseButtons.Left)
        {
            if (e.Y > layout.RelativeY * 10f && e.Y < layout.RelativeY * 26f &&
                e.X > layout.RelativeX * 452f && e.X < layout.RelativeX * 470f)
            {
                base.Close();
                // A corner close leaves both dismissed and webOpened false, which lets the caller
                // tell it apart from the dismiss button.
                this.SetDismissed(false);
            }
        }
    }

    /// <summary>
    /// This handler is wired to Load in InitializeComponent and does nothing.
    /// </summary>
    private void ScoreResultForm_Load(object sender, EventArgs e)
    {
    }
}
