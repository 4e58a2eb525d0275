// Stand-in for the products server that the shared library's ApiConnection calls, which cannot be had here: installs, sign-ins, product keys and ownership, kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Configuration;
using SharedLibrary.Models;

var app = WebApplication.CreateBuilder(args).Build();

var catalogue = JsonSerializer.Deserialize<Catalogue>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "products.json")));
// The setting MaxInstallsPerAccount (environment or --MaxInstallsPerAccount=N) replaces the file's value.
var server = new ProductsServer(catalogue, app.Configuration.GetValue<int?>("MaxInstallsPerAccount") ?? catalogue.MaxInstallsPerAccount);

var api = app.MapGroup("/api/products");
api.MapGet("/testConnection", () => "true");
api.MapGet("/NotifyInstall", (string installId, string bundleUri, string deviceOS) => server.NotifyInstall(installId, bundleUri, deviceOS));
api.MapGet("/NotifyLogin", (string installId, HttpRequest request) =>
    server.ForInstall(installId, install => server.NotifyLogin(install, ProductsServer.AccountOfToken(request.Headers.Authorization.ToString()))));
api.MapGet("/NotifyLogOut", (string installId) => server.ForInstall(installId, server.NotifyLogOut));
api.MapGet("/CheckInstallShouldBeLoggedOut", (string installId) => server.ForInstall(installId, server.CheckInstallShouldBeLoggedOut));
api.MapGet("/RegisterProductCodeForInstall", (string productKey, string installId) => server.ForInstall(installId, install => server.RegisterProductCode(productKey, install)));
api.MapGet("/GetProductsForInstall", (string installId) => server.ForInstall(installId, server.GetProducts));

app.Run();

/// <summary>
/// The rules of the server. Ownership is held per owner: "account:NAME" while the install is signed in, else "install:ID".
/// </summary>
class ProductsServer
{
    private readonly object gate = new object();
    private readonly Catalogue catalogue;
    private readonly int maxInstallsPerAccount;
    private readonly Dictionary<string, Install> installs = new Dictionary<string, Install>();
    private readonly Dictionary<string, int> keyUses = new Dictionary<string, int>();
    private readonly HashSet<(string Owner, string ProductUri)> owned = new HashSet<(string, string)>();
    private long signInCount;

    public ProductsServer(Catalogue catalogue, int maxInstallsPerAccount)
    {
        this.catalogue = catalogue;
        this.maxInstallsPerAccount = maxInstallsPerAccount;
    }

    private static IResult Text(bool value) => Results.Text(value ? "true" : "false");
    private static IResult Refused() => Results.StatusCode(StatusCodes.Status403Forbidden);
    private static IResult Error(string name) => Results.Text(name, statusCode: StatusCodes.Status400BadRequest);

    /// <summary>
    /// The answer about a known install, one request at a time; 403 for an install the server does not know.
    /// </summary>
    public IResult ForInstall(string installId, Func<Install, IResult> answer)
    {
        lock (gate)
        {
            return installId != null && installs.TryGetValue(installId, out var install) ? answer(install) : Refused();
        }
    }

    private static string OwnerOf(Install install) => install.Account != null ? "account:" + install.Account : "install:" + install.Id;

    /// <summary>
    /// The account ("sub") of an unsigned bearer JWT, or null when the token is missing, malformed or expired.
    /// </summary>
    public static string AccountOfToken(string authorization)
    {
        try
        {
            string[] parts = authorization.StartsWith("Bearer ") ? authorization.Substring(7).Split('.') : new string[0];
            if (parts.Length != 3)
                return null;

            string payload = parts[1].Replace('-', '+').Replace('_', '/');
            using var claims = JsonDocument.Parse(Convert.FromBase64String(payload.PadRight(payload.Length + (4 - payload.Length % 4) % 4, '=')));
            bool unexpired = claims.RootElement.GetProperty("exp").GetInt64() > DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return unexpired ? claims.RootElement.GetProperty("sub").GetString() : null;
        }
        catch (Exception)
        {
            return null;
        }
    }

    public IResult NotifyInstall(string installId, string bundleUri, string deviceOS)
    {
        if (string.IsNullOrEmpty(installId) || string.IsNullOrEmpty(bundleUri))
            return Error("OtherError");

        lock (gate)
        {
            if (!installs.TryGetValue(installId, out var install))
                installs[installId] = install = new Install { Id = installId };
            install.BundleUri = bundleUri;
            install.DeviceOS = deviceOS;
            return Text(true);
        }
    }

    /// <summary>
    /// Links the install to the account and takes over what the install owned. Installs beyond the allowed number,
    /// oldest sign-in first, are unlinked and must log out; such an install is not linked again until it has logged out.
    /// </summary>
    public IResult NotifyLogin(Install install, string account)
    {
        if (account == null)
            return Refused();
        if (install.MustLogOut)
            return Text(false);

        foreach (var item in owned.Where(item => item.Owner == OwnerOf(install)).ToList())
        {
            owned.Remove(item);
            owned.Add(("account:" + account, item.ProductUri));
        }
        install.Account = account;
        install.SignedInAt = ++signInCount;

        foreach (var pushedOut in installs.Values.Where(i => i.Account == account).OrderByDescending(i => i.SignedInAt).Skip(maxInstallsPerAccount))
        {
            pushedOut.Account = null;
            pushedOut.MustLogOut = true;
        }
        return Text(true);
    }

    public IResult NotifyLogOut(Install install)
    {
        install.Account = null;
        install.MustLogOut = false;
        return Text(true);
    }

    public IResult CheckInstallShouldBeLoggedOut(Install install) => Text(install.MustLogOut);

    public IResult RegisterProductCode(string productKey, Install install)
    {
        var key = catalogue.Keys.FirstOrDefault(k => k.Key == productKey);
        if (key == null)
            return Error("InvalidKey");
        if (keyUses.GetValueOrDefault(key.Key) >= key.UsesAllowed)
            return Error("KeyFullyUsed");
        if (owned.Contains((OwnerOf(install), key.ProductUri)))
            return Error("ProductAlreadyOwned");
        if (!string.Equals(catalogue.Products.First(p => p.ProductUri == key.ProductUri).AppBundleUri, install.BundleUri, StringComparison.OrdinalIgnoreCase))
            return Error("WrongApp");

        owned.Add((OwnerOf(install), key.ProductUri));
        keyUses[key.Key] = keyUses.GetValueOrDefault(key.Key) + 1;
        return Results.Text(key.ProductUri);
    }

    /// <summary>
    /// The products of the install's owner, as the app's ServerProductModel.
    /// </summary>
    public IResult GetProducts(Install install)
    {
        return Results.Json(catalogue.Products.Where(p => owned.Contains((OwnerOf(install), p.ProductUri))).ToList(), new JsonSerializerOptions());
    }
}

class Install
{
    public string Id { get; set; }
    public string BundleUri { get; set; }
    public string DeviceOS { get; set; }
    public string Account { get; set; }
    public long SignedInAt { get; set; }
    public bool MustLogOut { get; set; }
}

/// <summary>
/// The contents of products.json.
/// </summary>
class Catalogue
{
    public int MaxInstallsPerAccount { get; set; }
    public List<ServerProductModel> Products { get; set; }
    public List<KeyEntry> Keys { get; set; }
}

class KeyEntry
{
    public string Key { get; set; }
    public string ProductUri { get; set; }
    public int UsesAllowed { get; set; }
}
