/*
 * Describes a course provider with contact fields, a deleted byte and related courses and admins;
 * static helpers read providers via StairwayDb.GetContext.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LazyTest.Db
{
    public class CourseProvider
    {
        public Guid UID { get; set; }

        public string Name { get; set; }

        public string Type { get; set; }

        public string Tel { get; set; }

        public string Address { get; set; }

        public byte Deleted { get; set; }    

        public static CourseProvider FindByName(string value)
        {
            var context = StairwayDb.GetContext();

            return (from p in context.CourseProvider where p.Name == value select p).FirstOrDefault();
        }

        public static IEnumerable<CourseProvider> GetAll()
        {
            var context = StairwayDb.GetContext();

            // Nothing here copies the set into a list; the caller enumerates the context's set
            // itself.
            return context.CourseProvider;
        }
    
        public virtual ICollection<Course> Course { get; set; }
        public virtual ICollection<Admin> Admin { get; set; }
    
        /// <summary>
        /// Empty sets let new instances take added courses and admins without null checks.
        /// </summary>
        public CourseProvider()
        {
            this.Course = new HashSet<Course>();
            this.Admin = new HashSet<Admin>();
        }
    }
}
