/*
 * Records an OEM serial-number application with order, course, amount, applicant and review data,
 * and derives display Status text from its flags.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;


namespace LazyTest.Db
{
    public class OEMSNApplyForm
    {
        /// <summary>
        /// NotMapped keeps this computed text out of the entity mapping, so it has no column.
        /// </summary>
        [NotMapped]
        public string Status
        {
            get
            {
                // Checked in order waiting, generating, finished, so the first true flag wins;
                // with IsGenerating and IsFinished both true the generating text is returned.
                // IsReviewed and IsRejected are ignored.
                if (IsWaitingForReview)
                {
                    return "审核中";
                }
                else if (IsGenerating)
                {
                    return "已审核——正在生成序列号";
                }
                else if (IsFinished)
                {
                    return "已完成";
                }
                else
                    return "";
            }
        }
        public System.Guid UID { get; set; }
        public string OrderNo { get; set; }
        public System.Guid OEMUID { get; set; }
        public string OEMName { get; set; }
        public System.Guid OEMCourseUID { get; set; }
        public string OEMCourseName { get; set; }
        public int Amount { get; set; }
        public string Applicant { get; set; }
        public string Phone { get; set; }
        public bool IsWaitingForReview { get; set; }
        public bool IsReviewed { get; set; }
        public bool IsGenerating { get; set; }
        public bool IsFinished { get; set; }
        public System.DateTime CreationTime { get; set; }
        public Nullable<System.DateTime> ReviewedTime { get; set; }
        public Nullable<System.DateTime> FinishedTime { get; set; }
        public string UserName { get; set; }
        public string ReviewedBy { get; set; }
        public Nullable<decimal> Price { get; set; }
        public string Memo { get; set; }
        public Nullable<bool> IsRejected { get; set; }
        public string RejectReason { get; set; }
    }
}
