/*
 * Describes one supplier, both as a stored row and as the fields of a form. The Key attribute
 * marks SupplierID as the entity key. The Display names give the labels shown to users, and a
 * property without one is labelled by its own name.
 */
using System.ComponentModel.DataAnnotations;

namespace NwndSpAPI.Models.Base
{
    /// <summary>
    /// A supplier: a row of the Suppliers table, and the fields of the suppliers page's dialog.
    /// </summary>
    public class SuppliersModelBase
    {
        /// <summary>
        /// SupplierID is an int key, so a supplier posted with zero gets its value from the
        /// database, as the tests' added suppliers show.
        /// </summary>
        [Key]
        [Display(Name = "Supplier ID")]
        public int SupplierID { get; set; }

        [Display(Name = "Company Name")]
        public string CompanyName { get; set; }

        [Display(Name = "Contact Name")]
        public string ContactName { get; set; }

        [Display(Name = "Contact Title")]
        public string ContactTitle { get; set; }

        public string Address { get; set; }

        public string City { get; set; }

        /// <summary>
        /// Only the label reads Region; JSON and the form's ids keep the name Region1.
        /// </summary>
        [Display(Name = "Region")]
        public string Region1 { get; set; }

        [Display(Name = "Postal Code")]
        public string PostalCode { get; set; }

        public string Country { get; set; }

        public string Phone { get; set; }

        public string Fax { get; set; }

        [Display(Name = "Home Page")]
        public string HomePage { get; set; }
    }
}
