/*
 * Entity with only a Guid UID, which StairwayEntities sets as its primary key.
 */
using System;

namespace LazyTest.Db
{
    public class Admin
    {
        public Guid UID { get; set; }
    }
}
