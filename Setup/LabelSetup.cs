/*
 * Maps screen regions, laid out against fixed reference sizes, onto a window of a given current
 * size. The constructor stores the current size per instance and the reference size in static
 * fields. Each scaled Tl/Br property pair multiplies reference coordinates by the
 * current-to-reference ratio and rounds to whole pixels. Splash regions use their own fixed
 * reference size. The settings-tab points, ids, names and colours are constants that ignore any
 * size.
 */
using System;
using System.Text;
using SD = System.Drawing;

namespace Setup
{
    public class LabelSetup
    {
        private float _sizeX, _sizeY;
        

        /// <summary>
        /// The reference size lives in static fields, so each construction also changes RelativeX
        /// and RelativeY for every existing instance; a null originalSize resets it to 800 by 567.
        /// </summary>
        public LabelSetup(SD.Size currentSize, SD.Size? originalSize)
        {
            _sizeX = currentSize.Width;
            _sizeY = currentSize.Height;

            if (originalSize.HasValue)
            {
                _originalSizeX = originalSize.Value.Width;
                _originalSizeY = originalSize.Value.Height;
            }
            else
            {
                _originalSizeX = 800;
                _originalSizeY = 567;
            }
        }

        public static string LabelName
        {
            get { return "Fast Fix"; }
        }

        public static string CompanyName
        {
            get { return "Northwind Labs"; }
        }

        public static string LabelNameNoSpace
        {
            get { return RemoveSpace(LabelName); }
        }

        public static string CompanyNameNoSpace
        {
            get { return RemoveSpace(CompanyName); }
        }

        /// <summary>
        /// Keeps only letters and digits, so spaces and punctuation are dropped; an empty input
        /// gives an empty string.
        /// </summary>
        private static string RemoveSpace(string fromWhat)
        {
            var sb = new StringBuilder();
            foreach (var c in fromWhat)
            {
                if (char.IsLetter(c) || char.IsNumber(c)) sb.Append(c);
            }

            return sb.ToString();
        }

        /// <summary>
        /// The splash regions scale against this fixed reference size, and neither constructor
        /// argument affects it.
        /// </summary>
        private const float SplashOriginalSizeX = 266;
        private const float SplashOriginalSizeY = 160;

        private static float _originalSizeX = 800;
        private static float _originalSizeY = 567;

        /// <summary>
        /// Example: current 1600 by 1134 with the default 800 by 567 gives 2 and 2. A zero
        /// reference width makes the ratio infinite, or NaN if the current width is also zero, and
        /// Convert.ToInt32 then throws OverflowException.
        /// </summary>
        public float RelativeX { get { return _sizeX / _originalSizeX; } }
        public float RelativeY { get { return _sizeY / _originalSizeY; } }
        public float SplashRelativeX { get { return _sizeX / SplashOriginalSizeX; } }
        public float SplashRelativeY { get { return _sizeY / SplashOriginalSizeY; } }

        /// <summary>
        /// With ratio 2 this gives (1500, 8). Convert.ToInt32 rounds halves to even, so a width of
        /// 1000 gives 1.25 * 750 = 937.5, which becomes 938.
        /// </summary>
        public SD.Point MinimizeButtonPosTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 750), Convert.ToInt32(RelativeY * 4)); } }
        public SD.Point MinimizeButtonPosBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 766), Convert.ToInt32(RelativeY * 23)); } }

        public SD.Point CloseButtonPosTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 773), Convert.ToInt32(RelativeY * 4)); } }
        public SD.Point CloseButtonPosBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 791), Convert.ToInt32(RelativeY * 23)); } }

        /// <summary>
        /// Same approach, scaled by the splash ratios. For example, a 532 by 320 splash gives (490,
        /// 10).
        /// </summary>
        public SD.Point SplashCloseButtonPosTl { get { return new SD.Point(Convert.ToInt32(SplashRelativeX * 245), Convert.ToInt32(SplashRelativeY * 5)); } }
        public SD.Point SplashCloseButtonPosBr { get { return new SD.Point(Convert.ToInt32(SplashRelativeX * 260), Convert.ToInt32(SplashRelativeY * 17)); } }

        /// <summary>
        /// The six main tabs share the x range 1 to 129 and stack vertically, each starting one
        /// reference pixel below the previous one's bottom edge.
        /// </summary>
        public SD.Point MainTabHomeTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 1), Convert.ToInt32(RelativeY * 78)); } }
        public SD.Point MainTabHomeBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 129), Convert.ToInt32(RelativeY * 152)); } }

        public SD.Point MainTabScanTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 1), Convert.ToInt32(RelativeY * 153)); } }
        public SD.Point MainTabScanBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 129), Convert.ToInt32(RelativeY * 227)); } }

        public SD.Point MainTabDefragTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 1), Convert.ToInt32(RelativeY * 228)); } }
        public SD.Point MainTabDefragBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 129), Convert.ToInt32(RelativeY * 300)); } }

        public SD.Point MainTabBackupTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 1), Convert.ToInt32(RelativeY * 301)); } }
        public SD.Point MainTabBackupBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 129), Convert.ToInt32(RelativeY * 375)); } }

        public SD.Point MainTabSettingsTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 1), Convert.ToInt32(RelativeY * 376)); } }
        public SD.Point MainTabSettingsBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 129), Convert.ToInt32(RelativeY * 450)); } }

        public SD.Point MainTabRegisterTl { get { return new SD.Point(Convert.ToInt32(RelativeX * 1), Convert.ToInt32(RelativeY * 451)); } }
        public SD.Point MainTabRegisterBr { get { return new SD.Point(Convert.ToInt32(RelativeX * 129), Convert.ToInt32(RelativeY * 524)); } }

        /// <summary>
        /// These settings-tab points are fixed pixels that are never scaled, so they match only at
        /// the reference layout.
        /// </summary>
        public static SD.Point SettingsTabGeneralTl { get { return new SD.Point(18, 155); } }
        public static SD.Point SettingsTabGeneralBr { get { return new SD.Point(176, 187); } }

        public static SD.Point SettingsTabLogTl { get { return new SD.Point(184, 155); } }
        public static SD.Point SettingsTabLogBr { get { return new SD.Point(343, 187); } }

        public static SD.Point SettingsTabSchedulerTl { get { return new SD.Point(350, 155); } }
        public static SD.Point SettingsTabSchedulerBr { get { return new SD.Point(508, 187); } }

        public static int LabelId { get { return 1; } }
        public static int MasterId { get { return 1; } }

        /// <summary>
        /// The selected and unselected colours here hold the same values as the settings-tab pair
        /// below.
        /// </summary>
        public static SD.Color MidTabsColorSelected { get { return SD.Color.FromArgb(49, 102, 152); } }
        public static SD.Color MidTabsColor { get { return SD.Color.FromArgb(118, 165, 211); } }

        public static SD.Color SettingsTabsColorSelected { get { return SD.Color.FromArgb(49, 102, 152); } }
        public static SD.Color SettingsTabsColor { get { return SD.Color.FromArgb(118, 165, 211); } }
    }
}
