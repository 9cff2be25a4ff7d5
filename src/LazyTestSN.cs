/*
 * Serial-number record keyed by UID; a sales order's SNs matches these by their SN text.
 */
using System;

namespace LazyTest.Db
{
    public class LazyTestSN
    {
        public Guid UID { get; set; }

        public string SN { get; set; }
    }
}
