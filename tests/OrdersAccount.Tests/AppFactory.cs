/*
 * Test host around the application's Program, with each instance using its own SQLite file in the
 * temp folder so that tests share no data. Its client keeps cookies between calls and does not
 * follow redirects. Helpers read decoded page text, post form fields and sign in.
 */
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Mvc.Testing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace OrdersAccount.Tests
{
    public class AppFactory : WebApplicationFactory<Program>
    {
        public HttpClient Client { get; }

        public AppFactory()
        {
            Client = CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
        }

        protected override void ConfigureWebHost(IWebHostBuilder builder)
        {
            // A new GUID for each factory gives every test an empty database, which the
            // application creates and seeds when it starts.
            builder.UseSetting("ConnectionStrings:Default", "Data Source=" + Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db"));
        }

        public static async Task<string> Read(HttpResponseMessage response)
        {
            return WebUtility.HtmlDecode(await response.Content.ReadAsStringAsync());
        }

        public async Task<string> Get(string url)
        {
            return await Read(await Client.GetAsync(url));
        }

        public Task<HttpResponseMessage> Post(string url, params string[] fields)
        {
            var form = new List<KeyValuePair<string, string>>();
            // Fields come as name, value pairs; an odd count makes fields[i + 1] go out of range.
            for (int i = 0; i < fields.Length; i += 2)
                form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            return Client.PostAsync(url, new FormUrlEncodedContent(form));
        }

        public async Task<HttpResponseMessage> LogIn(string userName, string password, string url = "/Account/Login")
        {
            // Fetches the form first to copy its hidden verification token into the post; posting
            // back to the same url keeps any returnUrl query.
            string token = Regex.Match(await Get(url), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)").Groups[1].Value;
            return await Post(url, "__RequestVerificationToken", token, "UserName", userName, "Password", password);
        }
    }
}
