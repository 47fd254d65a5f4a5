/*
 * Holds one report row: a company, its group, the next task date and subject, and three numbered
 * sets of activity date, user, firm contact and activity type.
 */
using System;
using System.ComponentModel;

namespace PELDEBEX.ServerCluster.Client
{
    [Serializable]
    public class TaskWithLatestActivitiesReport
    {
        /// <summary>
        /// The Description texts repeat across the three numbered groups, so Description alone does
        /// not tell the groups apart; only the property names carry the 1, 2, 3 suffix.
        /// </summary>
        [Description("Firm Name")]
        public string CompanyName { get; set; }
        [Description("Group")]
        public string CategoryName { get; set; }
        [Description("Next Task Date")]
        public DateTime TaskDate { get; set; }
        [Description("Next Task")]
        public string TaskSubject { get; set; }
        /// <summary>
        /// The activity dates are non-nullable DateTime, so an activity that was never set reads as
        /// DateTime.MinValue.
        /// </summary>
        [Description("Date")]
        public DateTime ActivityDate1 { get; set; }
        [Description("User")]
        public string UserName1 { get; set; }
        [Description("Firm contact")]
        public string FirmContact1 { get; set; }
        [Description("Activity")]
        public string ActivityType1 { get; set; }
        [Description("Date")]
        public DateTime ActivityDate2 { get; set; }
        [Description("User")]
        public string UserName2 { get; set; }
        [Description("Firm contact")]
        public string FirmContact2 { get; set; }
        [Description("Activity")]
        public string ActivityType2 { get; set; }
        [Description("Date")]
        public DateTime ActivityDate3 { get; set; }
        [Description("User")]
        public string UserName3 { get; set; }
        [Description("Firm contact")]
        public string FirmContact3 { get; set; }
        [Description("Activity")]
        public string ActivityType3 { get; set; }
    }
}
