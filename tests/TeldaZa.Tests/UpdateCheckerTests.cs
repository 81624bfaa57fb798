/*
 * Tests UpdateChecker.CheckAsync against a one-shot HTTP server on 127.0.0.1. The UpdateUrl
 * setting is aimed at that server, which serves a manifest naming a given version. An UpdateInfo
 * is expected only for a version newer than the running assembly.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace TeldaZa.Tests;

public class UpdateCheckerTests
{
    private static int FreePort()
    {
        // Port 0 lets the OS pick a free port, and the probe is stopped at once so that the caller
        // can bind it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    // Points UpdateUrl at a server on 127.0.0.1 that answers one request with the manifest.
    private static async Task<UpdateInfo?> CheckAgainstManifest(string version)
    {
        var port = FreePort();
        using var listener = new HttpListener();
        listener.Prefixes.Add($"http://127.0.0.1:{port}/");
        listener.Start();
        SettingsHelper.SaveSetting("UpdateUrl", $"http://127.0.0.1:{port}/version.json");
        var body = Encoding.UTF8.GetBytes($"{{ \"version\": \"{version}\", \"downloadUrl\": \"http://127.0.0.1:{port}/TeldaZa-{version}.zip\" }}");
        // OnlyOnRanToCompletion skips the reply if no request context arrives.
        _ = listener.GetContextAsync().ContinueWith(t =>
        {
            t.Result.Response.OutputStream.Write(body);
            t.Result.Response.Close();
        }, TaskContinuationOptions.OnlyOnRanToCompletion);
        return await UpdateChecker.CheckAsync();
    }

    [Fact]
    public async Task CheckAsync_OffersOnlyANewerVersion()
    {
        var update = await CheckAgainstManifest("2.0.0");
        Assert.NotNull(update);
        Assert.Equal("2.0.0", update.Version);
        Assert.EndsWith("/TeldaZa-2.0.0.zip", update.DownloadUrl);

        var running = typeof(UpdateChecker).Assembly.GetName().Version!.ToString();
        // A manifest equal to the running assembly version is not newer, so no update is offered.
        Assert.Null(await CheckAgainstManifest(running));
    }

    [Fact]
    public async Task CheckAsync_GivesNullWhereNothingListens()
    {
        // Nothing is bound to this released port, so the request fails and CheckAsync is expected
        // to give null.
        SettingsHelper.SaveSetting("UpdateUrl", $"http://127.0.0.1:{FreePort()}/version.json");
        Assert.Null(await UpdateChecker.CheckAsync());
    }
}
