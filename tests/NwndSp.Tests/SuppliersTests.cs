/*
 * Tests the suppliers page and the /api/Suppliers endpoints over HTTP, against the app that
 * WebApplicationFactory starts in memory. The class fixture shares one factory, and so one
 * database, across all the tests. Each test therefore makes its company names unique with a GUID
 * and looks only for the rows it added. AddAsync posts a supplier and returns the stored copy,
 * whose SupplierID the other tests then search for.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using NwndSpAPI.Models.Base;
using Xunit;

namespace NwndSp.Tests
{
    /// <summary>
    /// The suppliers page and /api/Suppliers, through the program as it starts; the tests share one database file.
    /// </summary>
    public class SuppliersTests : IClassFixture<WebApplicationFactory<Program>>
    {
        /// <summary>Reads and writes JSON by the model's own property names, as the page's script does.</summary>
        private static readonly JsonSerializerOptions ModelNames = new JsonSerializerOptions();

        private readonly HttpClient client;

        public SuppliersTests(WebApplicationFactory<Program> factory)
        {
            // CreateClient sends requests in memory to the app that Program builds, so no network
            // port is opened.
            client = factory.CreateClient();
        }

        [Fact]
        public async Task PageRendersTheDialogWithTheModelsLabels()
        {
            string page = await client.GetStringAsync("/Suppliers_ListCrud");

            Assert.Contains("<h2>List of Suppliers</h2>", page);
            // The for attribute joins Suppliers and the property name with an underscore. The
            // Region1 label shows that the text comes from the Display name.
            Assert.Contains("<label for=\"Suppliers_SupplierID\">Supplier ID</label>", page);
            Assert.Contains("<label for=\"Suppliers_Region1\">Region</label>", page);
            Assert.Contains("id=\"Suppliers_HomePage\"", page);
            Assert.Contains("<script src=\"/Scripts/Views/Suppliers/Suppliers_ListCrud.js\"></script>", page);
        }

        [Fact]
        public async Task EveryScriptAndStylesheetOfThePageIsServed()
        {
            string page = await client.GetStringAsync("/Suppliers_ListCrud");
            // Matches only site-relative paths, those starting with a slash and ending in .js,
            // .css or .gif, in src or href attributes. Absolute external links are not counted.
            var paths = Regex.Matches(page, "(?:src|href)=\"(/[^\"]+\\.(?:js|css|gif))\"").Select(match => match.Groups[1].Value).ToList();

            // The count pins the page's asset list, so adding or removing a script or stylesheet
            // changes this number.
            Assert.Equal(22, paths.Count);
            foreach (string path in paths)
            {
                // The path is the failure message, naming the asset that failed.
                Assert.True((await client.GetAsync(path)).StatusCode == HttpStatusCode.OK, path);
            }
        }

        [Fact]
        public async Task AddedSuppliersAreListedWithTheirOwnIds()
        {
            // Only the first supplier sets Region1, so the list check shows that an optional field
            // survives the round trip.
            var first = await AddAsync(new SuppliersModelBase { CompanyName = "Added " + Guid.NewGuid(), Region1 = "Victoria" });
            var second = await AddAsync(new SuppliersModelBase { CompanyName = "Added " + Guid.NewGuid() });

            var list = await client.GetFromJsonAsync<List<SuppliersModelBase>>("/api/Suppliers", ModelNames);
            // Both suppliers were posted with SupplierID zero, so different returned IDs show that
            // the database assigned them.
            Assert.NotEqual(first.SupplierID, second.SupplierID);
            Assert.Contains(list, supplier => supplier.SupplierID == first.SupplierID && supplier.CompanyName == first.CompanyName && supplier.Region1 == "Victoria");
            Assert.Contains(list, supplier => supplier.SupplierID == second.SupplierID && supplier.CompanyName == second.CompanyName);
        }

        [Fact]
        public async Task UpdatedSupplierIsListedWithTheChange()
        {
            var supplier = await AddAsync(new SuppliersModelBase { CompanyName = "Before " + Guid.NewGuid(), City = "London" });
            // The returned copy carries the assigned SupplierID, so the put targets the same row.
            // City stays London to check that unchanged fields are kept.
            supplier.CompanyName = "After " + Guid.NewGuid();
            (await client.PutAsJsonAsync("/api/Suppliers", supplier, ModelNames)).EnsureSuccessStatusCode();

            var list = await client.GetFromJsonAsync<List<SuppliersModelBase>>("/api/Suppliers", ModelNames);
            // Single fails if no listed row, or more than one, has this ID.
            var listed = Assert.Single(list, row => row.SupplierID == supplier.SupplierID);
            Assert.Equal(supplier.CompanyName, listed.CompanyName);
            Assert.Equal("London", listed.City);
        }

        private async Task<SuppliersModelBase> AddAsync(SuppliersModelBase supplier)
        {
            var response = await client.PostAsJsonAsync("/api/Suppliers", supplier, ModelNames);
            // A failed post stops the test here, before the body is read as a supplier.
            response.EnsureSuccessStatusCode();
            return await response.Content.ReadFromJsonAsync<SuppliersModelBase>(ModelNames);
        }
    }
}
