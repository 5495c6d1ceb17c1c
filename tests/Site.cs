// A browser stand-in for the tests: talks HTTP to the site that test.sh starts, keeping its cookies.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Site
{
    public static readonly string MailDir = Path.Combine(FindRoot(), "src", "App_Data", "mail", "new");
    static readonly byte[] Png = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8DwHwAFBQIAX8jx0gAAAABJRU5ErkJggg==");
    readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer(), AllowAutoRedirect = false })
    {
        BaseAddress = new Uri("http://127.0.0.1:8080/"),
    };

    static string FindRoot()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "run.sh")))
            dir = dir.Parent;
        return dir.FullName;
    }

    public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 10);

    public HttpResponseMessage Get(string path) => http.GetAsync(path).Result;

    public string Text(string path)
    {
        var response = Get(path);
        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        return response.Content.ReadAsStringAsync().Result;
    }

    public HttpResponseMessage Post(string path, params string[] fields)
    {
        var pairs = new List<KeyValuePair<string, string>>();
        for (int i = 0; i < fields.Length; i += 2)
            pairs.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
        return http.PostAsync(path, new FormUrlEncodedContent(pairs)).Result;
    }

    public string PostText(string path, params string[] fields) => Post(path, fields).Content.ReadAsStringAsync().Result;

    // A multipart form with a one-pixel picture named picture.
    public HttpResponseMessage Upload(string path, string picture, params string[] fields)
    {
        var form = new MultipartFormDataContent { { new ByteArrayContent(Png), "file", picture } };
        for (int i = 0; i < fields.Length; i += 2)
            form.Add(new StringContent(fields[i + 1]), fields[i]);
        return http.PostAsync(path, form).Result;
    }

    public static string Location(HttpResponseMessage response)
    {
        Assert.Equal(HttpStatusCode.Found, response.StatusCode);
        return response.Headers.Location.ToString();
    }

    public static Site User(out string username)
    {
        var site = new Site();
        username = Unique("user") + "@shop.example";
        site.Post("Home/Addaccount", "fname", "Ann", "lname", "Lee", "email1", username, "pass1", "secret");
        Assert.Equal("/", Location(site.Post("Home/login", "user", username, "pass", "secret")));
        return site;
    }

    public static Site Admin()
    {
        var site = new Site();
        Assert.EndsWith("/adminn/adminview1", Location(site.Post("adminn/login", "user", "admin@store.example", "pass", "shopadmin")));
        return site;
    }

    // A new user with two new items of a category (its name alike in the forms and the listing) in the cart.
    public static Site UserWithTwoItems(string cat, out string first, out string second)
    {
        var admin = Admin();
        first = admin.AddItem(cat);
        second = admin.AddItem(cat);
        string listing = admin.Text("adminn/catagory1?cat=" + cat);
        var user = User(out _);
        user.Post("Home/" + cat + "cart", "textname", IdOf(listing, first) + ",1");
        user.Post("Home/" + cat + "cart", "textname", IdOf(listing, second) + ",1");
        return user;
    }

    // Adds an item through the admin's form (tablename as the form names it) and returns its picture's file name.
    public string AddItem(string tablename, string price = "12.5", string action = "adminn/check")
    {
        string picture = Unique("pic") + ".png";
        var response = Upload(action, picture, "tablename", tablename, "catagory", tablename, "company", Unique("co"),
            "description", Unique("desc"), "price", price, "model", Unique("model"));
        Assert.EndsWith("/adminn/adminview1", Location(response));
        return picture;
    }

    // The Id that a listing gives the item with this picture: the first number after the picture and before.
    public static int IdOf(string listing, string picture, string before = "value='")
    {
        var match = Regex.Match(listing, "/images/" + Regex.Escape(picture) + "['\"].*?" + Regex.Escape(before) + "(\\d+)", RegexOptions.Singleline);
        Assert.True(match.Success, picture + " not listed");
        return int.Parse(match.Groups[1].Value);
    }

    public static int Count(string text, string part) => text.Split(part).Length - 1;

    // The body of the one mail that holds marker, waiting a little for the mail server.
    public static string Mail(string marker)
    {
        for (int i = 0; i < 50; i++)
        {
            if (Directory.Exists(MailDir))
            {
                var found = Directory.GetFiles(MailDir).Select(File.ReadAllText).Where(m => m.Contains(marker)).ToList();
                if (found.Count > 0)
                    return Assert.Single(found);
            }
            Thread.Sleep(100);
        }
        throw new Xunit.Sdk.XunitException("no mail holds " + marker);
    }
}
