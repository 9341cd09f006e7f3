/*
 * Shows a borderless dialog that reports a remaining support-day count and closes as soon as the
 * user picks an option. The constructor fills every label from StringResources, colours the count
 * by range and picks a badge image. On Load the form takes a culture-specific background,
 * repositions controls for it and resizes to the image. Every handler here goes through
 * SupportBoxClicked, which stores a ResultAction and then closes the form. Callers construct the
 * form, show it, and call GetResult after it has closed.
 */
using ComponentFactory.Krypton.Toolkit;
using Helper;
using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Borderless dialog that shows the remaining support days and records which option the user
/// picked. The caller reads that choice through GetResult after the form closes.
/// </summary>
public sealed class ResultForm : Form {
	private System.ComponentModel.IContainer components;
	private KryptonWrapLabel krypLabelSupportDayCount;
	private KryptonLabel krypLabelSupportIntro;
	private PictureBox pictureBoxSupport;
	private KryptonWrapLabel krypLabelSummary1;
	private KryptonWrapLabel krypLabelSummary2;
	private KryptonWrapLabel krypLabelSummary3;
	private KryptonWrapLabel krypLabelSummaryTitle;
	private KryptonWrapLabel krypLabelSummaryDays;
	private KryptonWrapLabel krypLabelSummary4;
	private KryptonWrapLabel krypLabelSummary5;
	private LinkLabel linkLabelTroubleshooting;
	private ActionButton buttonPurchaseLifetime;
	private ConfirmButton buttonPurchaseMonthly;
	private KryptonWrapLabel krypLabelSummary;
	/// <summary>
	/// Written only through SetSupportOption and read only by GetResult.
	/// </summary>
	private ResultAction supportOption;
	/// <summary>
	/// InitializeComponent must run first because every statement below writes to controls it
	/// creates. The count drives the texts, colours and badge, and Setup.LabelSetup.LabelName is
	/// formatted into two of the summary strings.
	/// </summary>
	public ResultForm(int SupportDayCount) {
		InitializeComponent();
		buttonPurchaseMonthly.Text = StringResources.GetLocalizedString148();
		buttonPurchaseLifetime.Text = StringResources.GetLocalizedString199();
		krypLabelSummaryTitle.Text = StringResources.GetLocalizedString074();
		linkLabelTroubleshooting.Text = StringResources.GetLocalizedString144();
		krypLabelSupportDayCount.Text = SupportDayCount.ToString();
		// The localized format string receives the count as its only argument.
		krypLabelSupportIntro.Text = string.Format(StringResources.GetLocalizedString142(), SupportDayCount);
		krypLabelSummary.Text = string.Format(StringResources.GetLocalizedString149(), Setup.LabelSetup.LabelName);
		krypLabelSummary5.Text = string.Format(StringResources.GetLocalizedString143(), Setup.LabelSetup.LabelName);
		krypLabelSummary1.Text = StringResources.GetLocalizedString150();
		krypLabelSummary2.Text = StringResources.GetLocalizedString085();
		krypLabelSummary3.Text = StringResources.GetLocalizedString078();
		krypLabelSummary4.Text = StringResources.GetLocalizedString147();
		krypLabelSupportIntro.Anchor = AnchorStyles.None;
		// Anchor is cleared so layout leaves the label where it is placed. With the 500-wide
		// client area and a 194-wide label, it sits at x = 250 - 97 = 153.
		krypLabelSupportIntro.Location = new Point(ClientSize.Width / 2 - krypLabelSupportIntro.Size.Width / 2, krypLabelSupportIntro.Location.Y);
		// Colour bands: below 0 is red and the count is replaced by text; 0-29 is green; 30-59 is
		// orange; 60 and above is red.
		if (SupportDayCount < 0) {
			krypLabelSummaryDays.Text = StringResources.GetLocalizedString071();
			krypLabelSupportDayCount.Text = StringResources.GetLocalizedString072();
			krypLabelSummaryDays.ForeColor = Color.Red;
			krypLabelSupportDayCount.ForeColor = Color.Red;
		} else if (SupportDayCount < 30) {
			krypLabelSummaryDays.Text = StringResources.GetLocalizedString181();
			krypLabelSummaryDays.ForeColor = Color.Green;
			krypLabelSupportDayCount.ForeColor = Color.Green;
		} else if (SupportDayCount < 60) {
			krypLabelSummaryDays.Text = StringResources.GetLocalizedString139();
			krypLabelSummaryDays.ForeColor = Color.Orange;
			krypLabelSupportDayCount.ForeColor = Color.Orange;
		} else {
			krypLabelSummaryDays.Text = StringResources.GetLocalizedString071();
			krypLabelSummaryDays.ForeColor = Color.Red;
			krypLabelSupportDayCount.ForeColor = Color.Red;
		}
		// Runs after texts and colours are set. For example, 45 days gives orange text and
		// selection 2, which is Support3.
		SupportImage(SupportDayCount);
	}

	/// <summary>
	/// The designer container is disposed only on an explicit dispose, and Form then releases the
	/// child controls it owns.
	/// </summary>
	protected override void Dispose(bool disposing) {
		if (disposing && components != null) components.Dispose();
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the 500x414 layout with the designer's placeholder texts, and the constructor
	/// replaces every one of them. Layout stays suspended until all controls are added, and
	/// BeginInit/EndInit bracket the picture box setup. Load, MouseClick, the link and both buttons
	/// are wired here, with the buttons going through AddClickHandler.
	/// </summary>
	private void InitializeComponent() {
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResultForm));
		this.krypLabelSupportIntro = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
		this.krypLabelSummary1 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.pictureBoxSupport = new System.Windows.Forms.PictureBox();
		this.krypLabelSupportDayCount = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.krypLabelSummaryTitle = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.krypLabelSummary2 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.krypLabelSummaryDays = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.krypLabelSummary3 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.krypLabelSummary4 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.krypLabelSummary = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.linkLabelTroubleshooting = new System.Windows.Forms.LinkLabel();
		this.krypLabelSummary5 = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
		this.buttonPurchaseMonthly = new ConfirmButton();
		this.buttonPurchaseLifetime = new ActionButton();
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxSupport)).BeginInit();
		this.SuspendLayout();
		// 
		// krypLabelSupportIntro
		// 
		this.krypLabelSupportIntro.Location = new System.Drawing.Point(32, 6);
		this.krypLabelSupportIntro.Name = "krypLabelSupportIntro";
		this.krypLabelSupportIntro.Size = new System.Drawing.Size(194, 27);
		this.krypLabelSupportIntro.StateCommon.ShortText.Color1 = System.Drawing.Color.Red;
		this.krypLabelSupportIntro.StateCommon.ShortText.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSupportIntro.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Center;
		this.krypLabelSupportIntro.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Far;
		this.krypLabelSupportIntro.TabIndex = 2;
		this.krypLabelSupportIntro.Values.Text = "<SupportDays>";
		// 
		// krypLabelSummary1
		// 
		this.krypLabelSummary1.AutoSize = false;
		this.krypLabelSummary1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary1.ForeColor = System.Drawing.Color.Black;
		this.krypLabelSummary1.Location = new System.Drawing.Point(24, 36);
		this.krypLabelSummary1.Margin = new System.Windows.Forms.Padding(0);
		this.krypLabelSummary1.Name = "krypLabelSummary1";
		this.krypLabelSummary1.Size = new System.Drawing.Size(452, 43);
		this.krypLabelSummary1.StateCommon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary1.StateCommon.TextColor = System.Drawing.Color.Black;
		this.krypLabelSummary1.Text = "1 month of support costs $19.99.";
		// 
		// pictureBoxSupport
		// 
		this.pictureBoxSupport.BackColor = System.Drawing.Color.Transparent;
		this.pictureBoxSupport.Image = ImageResources.Support1();
		this.pictureBoxSupport.Location = new System.Drawing.Point(5, 242);
		this.pictureBoxSupport.Name = "pictureBoxSupport";
		this.pictureBoxSupport.Size = new System.Drawing.Size(139, 33);
		this.pictureBoxSupport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
		this.pictureBoxSupport.TabIndex = 50;
		this.pictureBoxSupport.TabStop = false;
		// 
		// krypLabelSupportDayCount
		// 
		this.krypLabelSupportDayCount.AutoSize = false;
		this.krypLabelSupportDayCount.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSupportDayCount.ForeColor = System.Drawing.Color.Red;
		this.krypLabelSupportDayCount.Location = new System.Drawing.Point(-9, 179);
		this.krypLabelSupportDayCount.Name = "krypLabelSupportDayCount";
		this.krypLabelSupportDayCount.Size = new System.Drawing.Size(156, 23);
		this.krypLabelSupportDayCount.StateCommon.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSupportDayCount.StateCommon.TextColor = System.Drawing.Color.Red;
		this.krypLabelSupportDayCount.Text = "999";
		this.krypLabelSupportDayCount.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// krypLabelSummaryTitle
		// 
		this.krypLabelSummaryTitle.AutoSize = false;
		this.krypLabelSummaryTitle.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummaryTitle.ForeColor = System.Drawing.Color.Black;
		this.krypLabelSummaryTitle.Location = new System.Drawing.Point(0, 222);
		this.krypLabelSummaryTitle.Name = "krypLabelSummaryTitle";
		this.krypLabelSummaryTitle.Size = new System.Drawing.Size(148, 19);
		this.krypLabelSummaryTitle.StateCommon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummaryTitle.StateCommon.TextColor = System.Drawing.Color.Black;
		this.krypLabelSummaryTitle.Text = "Summary:";
		this.krypLabelSummaryTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// krypLabelSummary2
		// 
		this.krypLabelSummary2.AutoSize = false;
		this.krypLabelSummary2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary2.ForeColor = System.Drawing.Color.Black;
		this.krypLabelSummary2.Location = new System.Drawing.Point(-9, 163);
		this.krypLabelSummary2.Name = "krypLabelSummary2";
		this.krypLabelSummary2.Size = new System.Drawing.Size(156, 13);
		this.krypLabelSummary2.StateCommon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary2.StateCommon.TextColor = System.Drawing.Color.Black;
		this.krypLabelSummary2.Text = "Get support online anytime.";
		this.krypLabelSummary2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// krypLabelSummaryDays
		// 
		this.krypLabelSummaryDays.AutoSize = false;
		this.krypLabelSummaryDays.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummaryDays.ForeColor = System.Drawing.Color.Red;
		this.krypLabelSummaryDays.Location = new System.Drawing.Point(-9, 137);
		this.krypLabelSummaryDays.Name = "krypLabelSummaryDays";
		this.krypLabelSummaryDays.Size = new System.Drawing.Size(156, 23);
		this.krypLabelSummaryDays.StateCommon.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummaryDays.StateCommon.TextColor = System.Drawing.Color.Red;
		this.krypLabelSummaryDays.Text = "<Support days remaining>";
		this.krypLabelSummaryDays.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// krypLabelSummary3
		// 
		this.krypLabelSummary3.AutoSize = false;
		this.krypLabelSummary3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.krypLabelSummary3.ForeColor = System.Drawing.Color.Black;
		this.krypLabelSummary3.Location = new System.Drawing.Point(-9, 108);
		this.krypLabelSummary3.Name = "krypLabelSummary3";
		this.krypLabelSummary3.Size = new System.Drawing.Size(156, 26);
		this.krypLabelSummary3.StateCommon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.krypLabelSummary3.StateCommon.TextColor = System.Drawing.Color.Black;
		this.krypLabelSummary3.Text = "Get support by phone or email M-F 9-5EST.";
		this.krypLabelSummary3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// krypLabelSummary4
		// 
		this.krypLabelSummary4.AutoSize = false;
		this.krypLabelSummary4.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary4.ForeColor = System.Drawing.Color.Red;
		this.krypLabelSummary4.Location = new System.Drawing.Point(167, 136);
		this.krypLabelSummary4.Name = "krypLabelSummary4";
		this.krypLabelSummary4.Size = new System.Drawing.Size(315, 40);
		this.krypLabelSummary4.StateCommon.Font = new System.Drawing.Font("Verdana", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary4.StateCommon.TextColor = System.Drawing.Color.Red;
		this.krypLabelSummary4.Text = "Lifetime Support ONLY costs $59.99!";
		this.krypLabelSummary4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// krypLabelSummary
		// 
		this.krypLabelSummary.AutoSize = false;
		this.krypLabelSummary.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary.ForeColor = System.Drawing.Color.Black;
		this.krypLabelSummary.Location = new System.Drawing.Point(167, 179);
		this.krypLabelSummary.Name = "krypLabelSummary";
		this.krypLabelSummary.Size = new System.Drawing.Size(315, 44);
		this.krypLabelSummary.StateCommon.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary.StateCommon.TextColor = System.Drawing.Color.Black;
		this.krypLabelSummary.Text = "Thank you for using <Software>.";
		this.krypLabelSummary.TextAlign = System.Drawing.ContentAlignment.TopCenter;
		// 
		// linkLabelTroubleshooting
		// 
		this.linkLabelTroubleshooting.BackColor = System.Drawing.Color.Transparent;
		this.linkLabelTroubleshooting.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.linkLabelTroubleshooting.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
		this.linkLabelTroubleshooting.Location = new System.Drawing.Point(149, 313);
		this.linkLabelTroubleshooting.Name = "linkLabelTroubleshooting";
		this.linkLabelTroubleshooting.Size = new System.Drawing.Size(350, 17);
		this.linkLabelTroubleshooting.TabIndex = 97;
		this.linkLabelTroubleshooting.TabStop = true;
		this.linkLabelTroubleshooting.Text = "Not Fixed Yet?  Read \'How to Troubleshoot Slow Performance\'";
		this.linkLabelTroubleshooting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		this.linkLabelTroubleshooting.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelTroubleshooting_LinkClicked);
		// 
		// krypLabelSummary5
		// 
		this.krypLabelSummary5.AutoSize = false;
		this.krypLabelSummary5.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary5.ForeColor = System.Drawing.Color.Black;
		this.krypLabelSummary5.Location = new System.Drawing.Point(152, 271);
		this.krypLabelSummary5.Name = "krypLabelSummary5";
		this.krypLabelSummary5.Size = new System.Drawing.Size(347, 35);
		this.krypLabelSummary5.StateCommon.Font = new System.Drawing.Font("Verdana", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
		this.krypLabelSummary5.StateCommon.TextColor = System.Drawing.Color.Black;
		this.krypLabelSummary5.Text = "Get Lifetime Support for <Software> anytime for one payment of $59.99";
		this.krypLabelSummary5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		// 
		// buttonPurchaseMonthly
		// 
		this.buttonPurchaseMonthly.Font = new System.Drawing.Font("Verdana", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.buttonPurchaseMonthly.Location = new System.Drawing.Point(249, 226);
		this.buttonPurchaseMonthly.Name = "buttonPurchaseMonthly";
		this.buttonPurchaseMonthly.Size = new System.Drawing.Size(150, 34);
		this.buttonPurchaseMonthly.TabIndex = 105;
		this.buttonPurchaseMonthly.AddClickHandler(new System.EventHandler(this.buttonPurchaseMonthly_Click));
		// 
		// buttonPurchaseLifetime
		// 
		this.buttonPurchaseLifetime.Font = new System.Drawing.Font("Verdana", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
		this.buttonPurchaseLifetime.Location = new System.Drawing.Point(249, 84);
		this.buttonPurchaseLifetime.Name = "buttonPurchaseLifetime";
		this.buttonPurchaseLifetime.Size = new System.Drawing.Size(150, 34);
		this.buttonPurchaseLifetime.TabIndex = 103;
		this.buttonPurchaseLifetime.AddClickHandler(new System.EventHandler(this.buttonPurchaseLifetime_Click));
		// 
		// ResultForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.BackgroundImage = ImageResources.SupportShow();
		this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
		this.ClientSize = new System.Drawing.Size(500, 414);
		this.Controls.Add(this.buttonPurchaseMonthly);
		this.Controls.Add(this.buttonPurchaseLifetime);
		this.Controls.Add(this.linkLabelTroubleshooting);
		this.Controls.Add(this.krypLabelSummary5);
		this.Controls.Add(this.krypLabelSummary);
		this.Controls.Add(this.krypLabelSummary4);
		this.Controls.Add(this.pictureBoxSupport);
		this.Controls.Add(this.krypLabelSupportDayCount);
		this.Controls.Add(this.krypLabelSummaryTitle);
		this.Controls.Add(this.krypLabelSummary2);
		this.Controls.Add(this.krypLabelSummaryDays);
		this.Controls.Add(this.krypLabelSummary3);
		this.Controls.Add(this.krypLabelSummary1);
		this.Controls.Add(this.krypLabelSupportIntro);
		this.DoubleBuffered = true;
		this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
		this.Name = "ResultForm";
		this.ShowInTaskbar = false;
		this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = "ResultForm";
		this.Load += new System.EventHandler(this.ResultFormLoad);
		this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ResultFormMouseClick);
		((System.ComponentModel.ISupportInitialize)(this.pictureBoxSupport)).EndInit();
		this.ResumeLayout(false);
		this.PerformLayout();

	}
	/// <summary>
	/// Badge bands: 0 uses Support1, 20-39 uses Support2, 40-59 uses Support3, and 60 and above
	/// uses Support4.
	/// </summary>
	private void SupportImage(int SupportDayCount) {
		// Negative counts pass 5, which SetSupportImage has no case for, and counts 1-19 match no
		// branch. In both cases the badge stays the Support1 image assigned in
		// InitializeComponent. For example, 25 gives selection 1, which is Support2.
		if (SupportDayCount < 0) {
			SetSupportImage(5);
		} else if (SupportDayCount == 0) {
			SetSupportImage(0);
		} else if (SupportDayCount >= 20 && SupportDayCount < 40) {
			SetSupportImage(1);
		} else if (SupportDayCount >= 40 && SupportDayCount < 60) {
			SetSupportImage(2);
		} else if (SupportDayCount >= 60) {
			SetSupportImage(3);
		}
	}
	/// <summary>
	/// A selection with no matching case leaves the current image unchanged.
	/// </summary>
	private void SetSupportImage(int SupportSelection) {
		// Selections 0 to 3 map in order to Support1 through Support4.
		switch (SupportSelection) {
			case 0:
				pictureBoxSupport.Image = ImageResources.Support1();
				break;
			case 1:
				pictureBoxSupport.Image = ImageResources.Support2();
				break;
			case 2:
				pictureBoxSupport.Image = ImageResources.Support3();
				break;
			case 3:
				pictureBoxSupport.Image = ImageResources.Support4();
				break;
		}
	}
	/// <summary>
	/// If the form closes without any of the handlers below running, this returns
	/// ButtonPurchaseLifetime, the enum's default value.
	/// </summary>
	public ResultAction GetResult() {
		return supportOption;
	}
	private void SetSupportOption(ResultAction supportOption) {
		this.supportOption = supportOption;
	}

	private void ResultFormMouseClick(object sender, MouseEventArgs e) {
		// The first argument is the current outer Size, and the second is the reference size that
		// the hit box below is measured in.
		Setup.LabelSetup labelSetup = new Setup.LabelSetup(Size, new Size(480, 378));
		// The close-X hit box is given in a 480x378 reference layout. The bounds are scaled by
		// labelSetup's RelativeX and RelativeY so the box follows the actual form size.
		if (e.Button == MouseButtons.Left && e.Y > labelSetup.RelativeY * 10 && e.Y < labelSetup.RelativeY * 26 &&
			e.X > labelSetup.RelativeX * 452 && e.X < labelSetup.RelativeX * 470) {
			// If both factors are 1, only a left click at x 453-469 and y 11-25 closes the form.
			// Other clicks leave it open.
			SupportBoxClicked(ResultAction.ButtonCloseX);
		}
	}

	/// <summary>
	/// Load runs after the constructor, so any position set here replaces the constructor's
	/// centring.
	/// </summary>
	private void ResultFormLoad(object sender, EventArgs e) {
		// Australian users get their own background image, and every control is moved to fit it.
		if (Common.MyCultureInfo() == "en-AU") {
			this.BackgroundImage = ImageResources.SupportShow_AUS();
			krypLabelSummary.Location = new Point(162, 164);
			krypLabelSummary.Size = new Size(284, 44);
			buttonPurchaseMonthly.Location = new Point(229, 211);
			krypLabelSummary5.Location = new Point(142, 256);
			krypLabelSummary5.Size = new Size(324, 35);
			linkLabelTroubleshooting.Location = new Point(142, 295);
			linkLabelTroubleshooting.Size = new Size(324, 17);
			krypLabelSummary4.Location = new Point(142, 136);
			krypLabelSummary4.Size = new Size(324, 25);
			buttonPurchaseLifetime.Location = new Point(229, 83);
			krypLabelSummary1.Location = new Point(20, 41);
			krypLabelSummary1.Size = new Size(426, 30);
			krypLabelSupportIntro.Location = new Point(32, 23);
			krypLabelSupportIntro.Size = new Size(180, 27);
			krypLabelSummary3.Location = new Point(0, 111);
			krypLabelSummary3.Size = new Size(139, 26);
			krypLabelSummaryDays.Location = new Point(0, 141);
			krypLabelSummaryDays.Size = new Size(139, 23);
			krypLabelSummary2.Location = new Point(0, 174);
			krypLabelSummary2.Size = new Size(139, 23);
			krypLabelSupportDayCount.Location = new Point(0, 191);
			krypLabelSupportDayCount.Size = new Size(139, 23);
			krypLabelSummaryTitle.Location = new Point(0, 226);
			krypLabelSummaryTitle.Size = new Size(139, 23);
			pictureBoxSupport.Location = new Point(0, 248);
			pictureBoxSupport.Size = new Size(139, 33);
			krypLabelSupportIntro.Anchor = AnchorStyles.None;
			// The label is centred again because its width is now 180. This uses the ClientSize
			// that exists before the resize below, so with a width of 500 it lands at x = 250 - 90
			// = 160.
			krypLabelSupportIntro.Location = new Point(ClientSize.Width / 2 - krypLabelSupportIntro.Size.Width / 2, krypLabelSupportIntro.Location.Y);
		} else {
			// Other cultures keep the designer layout. The image is assigned again so the resize
			// below reads the chosen background.
			this.BackgroundImage = ImageResources.SupportShow();
		}
		// The form always takes the size of the chosen background image.
		this.Size = this.BackgroundImage.Size;
	}
	/// <summary>
	/// Each of these three handlers maps its control to exactly one ResultAction.
	/// </summary>
	private void buttonPurchaseLifetime_Click(object sender, EventArgs e) {
		SupportBoxClicked(ResultAction.ButtonPurchaseLifetime);
	}
	private void buttonPurchaseMonthly_Click(object sender, EventArgs e) {
		SupportBoxClicked(ResultAction.ButtonPurchaseMonthly);
	}
	private void linkLabelTroubleshooting_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
		SupportBoxClicked(ResultAction.ButtonTroubleshooting);
	}

	/// <summary>
	/// The choice is stored before Close so it is already set when the caller reads GetResult.
	/// </summary>
	private void SupportBoxClicked(ResultAction supportOption) {
		SetSupportOption(supportOption);
		this.Close();
	}

	/// <summary>
	/// The order sets the underlying values, with ButtonPurchaseLifetime as 0. No code in this
	/// class records ButtonOther.
	/// </summary>
	public enum ResultAction {
		ButtonPurchaseLifetime,
		ButtonPurchaseMonthly,
		ButtonOther,
		ButtonTroubleshooting,
		ButtonCloseX
	}
}
