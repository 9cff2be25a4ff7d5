/*
 * Records an OEM serial-number sales order whose RelatedSNs holds comma-separated serials;
 * unmapped properties derive Status text from the flags and load a LazyTestSN per serial.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;


namespace LazyTest.Db
{
    public class OEMSNSalesOrder
    {
        public System.Guid UID
        {
            get;
            set;
        }

        public System.Guid OEMUID
        {
            get;
            set;
        }

        public string OrderNo
        {
            get;
            set;
        }

        public int Amount
        {
            get;
            set;
        }

        public string Usage
        {
            get;
            set;
        }

        public System.Guid CourseUID
        {
            get;
            set;
        }

        public System.DateTime CreationTime
        {
            get;
            set;
        }

        public string RelatedSNs
        {
            get;
            set;
        }

        public bool IsGenerating
        {
            get;
            set;
        }

        public bool IsFinished
        {
            get;
            set;
        }

        public string OEMName
        {
            get;
            set;
        }

        /// <summary>
        /// Unmapped; IsGenerating is checked before IsFinished, so if both are true the generating
        /// text wins, and neither set gives an empty string.
        /// </summary>
        [NotMapped]
        public string Status
        {
            get
            {
                if (IsGenerating) return "生成中";
                else if (IsFinished) return "完成";
                else return "";
            }
        }

        public string CourseName
        {
            get;
            set;
        }

        public string UserName
        {
            get;
            set;
        }

        [NotMapped]
        public List<LazyTestSN> SNs
        {
            get
            {
                // Empty pieces are dropped, so "A,,B," yields A and B; entries are not trimmed, so
                // " B" is looked up with its space.
                var snStringArr = this.RelatedSNs.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);

                var result = new List<LazyTestSN>();

                // Each read of SNs opens a new StairwayEntities, disposed when the getter returns,
                // so every access queries again.
                using var stairwayEntities = new StairwayEntities();

                foreach (var snString in snStringArr)
                {
                    // One query per serial; unmatched serials add null, keeping one entry per
                    // piece in order, duplicates included.
                    result.Add((from p in stairwayEntities.LazyTestSN where p.SN == snString select p).FirstOrDefault());
                }

                return result;
            }
        }

        public Guid? ProxyUID { get; set; }

        public bool? IsRejected { get; set; }

        public string RejectReason { get; set; }
    }
}
