/*
 * Fetches a label's settings by POSTing form data to a remote page and maps the reply, split on
 * "__del__", into a LabelConfig by field position. The Backoffice constructor builds the URL and
 * body once; RemoteConfig then calls Request, which retries once on any exception and returns null
 * after a second failure, so an empty string is parsed instead. LabelConfig turns text flags into
 * booleans and dates, using 1900-01-01 to mark a splash time that did not parse.
 */
using Helper;
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
namespace bo {
    public class LabelConfig {
        public string Locale;
        public string Buylink;
        public string Aboutus;
        public string Support;
        public string Linkafterinstall;
        public string Linkafteruninstall;
        public string Buyrenew;
        public string Bannerhometrial;
        public string Bannerhomelinktrial;
        public string Bannerhomepremium;
        public string Bannerhomelinkpremium;
        public string Bannerfix;
        public string Bannerlinkfix;
        public DateTime Splashpopuptime;

        private bool _showSplash = false;
        public bool ShowSplash {
            get {
                // Year 1900 or earlier covers both the fallback set by SplashTimeStr and an unset
                // DateTime (year 1), so the splash only shows with a real time.
                if (Splashpopuptime.Year <= 1900) return false; else return _showSplash;
            }
        }
        public void ShowSplashStr(string show) {
            // Matching is case-insensitive for "yes" only: "YES" and "1" give true, while null,
            // "0" and "true" give false.
            if (show != null && (show.ToLower() == "yes" || show == "1")) {
                _showSplash = true;
            } else {
                _showSplash = false;
            }
        }
        public bool ToBool(string b) {
            if (b != null && (b.ToLower() == "yes" || b == "1")) {
                return true;
            } else {
                return false;
            }
        }
        public void SplashTimeStr(string timeStr) {
            try {
                // Parsing uses the current culture; a null or unreadable string throws and is
                // caught below.
                Splashpopuptime = DateTime.Parse(timeStr);
            } catch {
                Splashpopuptime = new DateTime(1900, 1, 1, 0, 0, 0);
            }
        }
        public Image HomeImage = null;
        public Image AfterImage = null;
        public bool ForceUpdate = false;
        public string PhoneNum;
    }
    public class Backoffice {
        public Backoffice() {
            string lang = Common.MyCultureInfo();
            RemotePage = string.Format(Common.BackofficeLink);
            // The body always carries all=1, newdesign=1 and the label id; lang is appended only
            // when a culture was found.
            PostData = string.Format("all=1&newdesign=1&labelid={0}", Setup.LabelSetup.LabelId);
            if (lang != null) {
                PostData += string.Format("&lang={0}", lang);
            }
        }
        public LabelConfig RemoteConfig() {
            string reply = Request() ?? DefaultConfigString();

            // StringSplitOptions.None keeps empty fields so positions stay aligned:
            // "a__del____del__c" gives ["a", "", "c"], so Support is "c".
            string[] fields = reply.Split(new string[] { "__del__" }, StringSplitOptions.None);

            var lc = new LabelConfig();

            // Each index matches at most one branch, so their order does not matter; a reply with
            // fewer fields leaves the later members at their defaults.
            for (int i = 0; i < fields.Length; i++) {
                string field = fields[i];
                
                if (i == 0) lc.Buylink = field;
                else if (i == 1) lc.Aboutus = field;
                else if (i == 2) lc.Support = field;
                else if (i == 3) lc.Linkafterinstall = field;
                else if (i == 4) lc.Linkafteruninstall = field;
                else if (i == 5) lc.Buyrenew = field;

                else if (i == 16) lc.Bannerhometrial = field;
                else if (i == 17) lc.Bannerhomelinktrial = field;
                else if (i == 18) lc.Bannerhomepremium = field;
                else if (i == 19) lc.Bannerhomelinkpremium = field;
                else if (i == 20) lc.Bannerfix = field;
                else if (i == 21) lc.Bannerlinkfix = field;

                else if (i == 12) lc.SplashTimeStr(field);
                else if (i == 13) lc.ShowSplashStr(field);
                else if (i == 15) lc.ForceUpdate = lc.ToBool(field);

                else if (i == 22) lc.PhoneNum = field;
            }

            // Turns a missing or null phone number into "", so callers always get a non-null
            // value.
            if (String.IsNullOrEmpty(lc.PhoneNum)) lc.PhoneNum = "";

            return lc;
        }

        private string DefaultConfigString() {
            return "";
        }

        private string RemotePage { get; set; }
        private string PostData { get; set; }
        /// <summary>
        /// secondTime is true only on the single retry, which stops the recursion.
        /// </summary>
        private string Request(bool secondTime = false) {
            var request = WebRequest.Create(RemotePage);
            byte[] bytes = Encoding.UTF8.GetBytes(PostData);
            request.Method = "POST";
            // 10000 ms gives each attempt 10 seconds, so two failed attempts can take about 20
            // seconds.
            request.Timeout = 10000;
            request.ContentType = "application/x-www-form-urlencoded";
            request.ContentLength = bytes.Length;
            string result;
            try {
              using ( Stream postStream = request.GetRequestStream() ) {
                postStream.Write(bytes, 0, bytes.Length);
              }
              using ( var response = request.GetResponse() ) {
                using ( Stream responseStream = response.GetResponseStream() ) {
                  using ( var reader = new StreamReader(responseStream) ) {
                    result = reader.ReadToEnd();
                  }
                }
              }
            }
            catch (Exception ex) {
                Console.WriteLine(ex.Message);
                result = null;
                // The first failure retries once; if that also fails, null is returned and
                // RemoteConfig parses an empty reply.
                if (!secondTime) {
                    result = Request(true);
                }
            }

            return result;
        }
    }
}
