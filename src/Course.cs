/*
 * Entity with only a Guid UID, saved through a provider's Course collection.
 */
using System;

namespace LazyTest.Db
{
    public class Course
    {
        public Guid UID { get; set; }
    }
}
