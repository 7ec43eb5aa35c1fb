// Stand-in for the ad-config server (not to be had here): on the address given with --urls it
// answers every request, whatever its host name, with ads.json. The game reaches it through the
// http_proxy setting.
using System;
using System.IO;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

WebApplicationBuilder builder = WebApplication.CreateBuilder(args);
builder.Logging.ClearProviders();
WebApplication app = builder.Build();
app.Run(context => context.Response.SendFileAsync(Path.Combine(AppContext.BaseDirectory, "ads.json")));
app.Run();
