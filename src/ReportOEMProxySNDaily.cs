/*
 * Plain data holder for per-date figures tied to an OEM proxy by OEMProxyUID: a required Count,
 * nullable related user and serial counts that keep unknown apart from zero, and related user and
 * serial text.
 */
using System;

namespace LazyTest.Db
{
    public class ReportOEMProxySNDaily
    {
        public Guid UID
        {
            get;
            set;
        }

        public Guid OEMProxyUID
        {
            get;
            set;
        }

        public int Count
        {
            get;
            set;
        }

        public int? RelatedUserCount
        {
            get;
            set;
        }

        public int? RelatedSNCount
        {
            get;
            set;
        }

        public DateTime Date
        {
            get;
            set;
        }

        public string RelatedUsers
        {
            get;
            set;
        }

        public string RelatedSNs
        {
            get;
            set;
        }
    }
}
