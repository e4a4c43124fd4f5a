/*
 * Backs a Razor page holding one supplier record bound from request data; GET does no work, so the
 * page renders with that record unset.
 */
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.EntityFrameworkCore;
using Newtonsoft.Json;
using NwndSpAPI;
using NwndSpAPI.Models.Base;

namespace NwndSp.Pages
{
    public class Suppliers_ListCrudModel : PageModel
    {
        /// <summary>
        /// Model binding fills this only on non-GET requests by default, so it stays null during
        /// OnGet.
        /// </summary>
        [BindProperty]
        public SuppliersModelBase Suppliers { get; set; }

        public void OnGet()
        {
        }
    }
}
