/*
 * Reads named settings from ConfigFiles\rules.xml under the application config path, loading and
 * parsing the file anew on every property read. Each property asks GetRule for one rule id and
 * returns either its active flag or its value attribute converted to a number or a date.
 */
using System;
using System.Xml;

namespace PhotoMarathon
{
    static class Rule
    {
        /// <summary>
        /// Defaults are an empty id, a null value and false; attributes missing from a found rule
        /// keep these defaults.
        /// </summary>
        public struct RuleStruct
        {
            public string RuleId;
            public string Value;
            public bool Active;
        }

        public static bool ValidateParticipantXML
        {
            get { return GetRule("ValidateParticipantXML").Active; }
        }

        public static int minPictures
        {
            // A rule without a value attribute gives null, which Convert.ToInt16 turns into 0.
            get { return Convert.ToInt16(GetRule("minPictures").Value); }
        }

        public static int maxPictures
        {
            get { return Convert.ToInt16(GetRule("maxPictures").Value); }
        }
        
        public static bool WarningNumberOfPictures
        {
            get { return GetRule("WarningNumberOfPictures").Active; }
        }

        public static bool SuspiciousDates
        {
            get { return GetRule("SuspiciousDates").Active; }
        }

        public static bool DateRange
        {
            get { return GetRule("DateRange").Active; }
        }

        public static bool SuspiciousSoftware
        {
            get { return GetRule("SuspiciousSoftware").Active; }
        }
     
        public static DateTime startDateTime
        {
            // A null value converts to DateTime.MinValue; text is parsed with the current culture.
            get { return Convert.ToDateTime(GetRule("startDateTime").Value); }
        }

        public static DateTime endDateTime
        {
            get { return Convert.ToDateTime(GetRule("endDateTime").Value); }
        }

        public static bool validateCamera
        {
            get { return GetRule("validateCamera").Active; }
        }

        public static bool sortByDateTime
        {
            get { return GetRule("sortByDateTime").Active; }
        }

        public static bool validateThemeBeforeAfter
        {
            get { return GetRule("validateThemeBeforeAfter").Active; }
        }

        public static bool automaticRotation
        {
            get { return GetRule("automaticRotation").Active; }
        }

        public static bool createWebgallery
        {
            get { return GetRule("createWebgallery").Active; }
        }

        public static bool createThumbs
        {
            get { return GetRule("createThumbs").Active; }
        }

        private static RuleStruct GetRule(string RuleId)
        {
            RuleStruct result;
            result = new RuleStruct();

            XmlDocument xDoc = new XmlDocument();
            // No external resources such as DTDs are resolved while loading.
            xDoc.XmlResolver = null;
            try
            {
                string filename = Shared.ConfigApplicationPath + "ConfigFiles\\rules.xml";
                xDoc.Load(filename);
                
                // Expects a root rules element; the first rule whose id attribute matches is used.
                XmlNode xNode = xDoc.SelectSingleNode("rules/rule[@id='" + RuleId + "']");

                result.RuleId = RuleId;
                if (xNode.Attributes["value"] != null)
                    result.Value = xNode.Attributes["value"].Value;
                if (xNode.Attributes["active"] != null)
                    result.Active = Convert.ToBoolean(xNode.Attributes["active"].Value);
                
            }
            catch (Exception)
            {
                // A missing file, an absent rule (a null node) or an active value other than true
                // or false all end here and reset every field, including a value already read.
                result.RuleId = RuleId;
                result.Value = string.Empty;
                result.Active = false;
            }

            return result;
        }
    }
}
