/*
 * Starts the web app with Razor Pages and a SQLite NorthwindContext, then maps /api/Suppliers to
 * list, insert and update suppliers. Each endpoint saves through the context injected for that
 * request.
 */
using Microsoft.EntityFrameworkCore;
using NwndSpAPI;
using NwndSpAPI.Models.Base;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddRazorPages();
builder.Services.AddDbContext<NorthwindContext>(options => options.UseSqlite(builder.Configuration.GetConnectionString("Northwind")));
// A null naming policy keeps JSON names as the model declares them, such as SupplierID, rather
// than camel case.
builder.Services.ConfigureHttpJsonOptions(options => options.SerializerOptions.PropertyNamingPolicy = null);

var app = builder.Build();
using (var scope = app.Services.CreateScope())
{
    // The schema is created before the app serves its first request.
    scope.ServiceProvider.GetRequiredService<NorthwindContext>().Database.EnsureCreated();
}

app.UseStaticFiles();
app.MapRazorPages();

app.MapGet("/api/Suppliers", (NorthwindContext db) => db.Suppliers.ToList());
app.MapPost("/api/Suppliers", (NorthwindContext db, SuppliersModelBase supplier) =>
{
    db.Suppliers.Add(supplier);
    db.SaveChanges();
    return supplier;
});
app.MapPut("/api/Suppliers", (NorthwindContext db, SuppliersModelBase supplier) =>
{
    // Update marks every property as modified, so a field the body leaves out is written as null.
    db.Suppliers.Update(supplier);
    db.SaveChanges();
    return supplier;
});

app.Run();
