/*
 * Plain property bag with no logic: a UID, organization, school and publisher names, a site,
 * certificate number and URL, and applicant name, phone, ID and ID URL.
 */
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace LazyTest.Db
{
    public class ERPOrg
    {
        public Guid UID
        {
            get;
            set;
        }

        public string OrgName { get; set; }

        public string SchoolName { get; set; }

        public string PublisherName { get; set; }

        public string Site
        {
            get;
            set;
        }

        public string CertificateUrl { get; set; }

        public string CertificateNo { get; set; }

        public string Applicant { get; set; }

        public string ApplicantPhone { get; set; }

        public string ApplicantID { get; set; }

        public string ApplicantIDUrl { get; set; }
    }
}
